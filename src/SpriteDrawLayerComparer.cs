/// <summary>
/// Orders Sprite objects by ascending drawLayer, returning 0 when layers match.
/// </summary>
public class SpriteDrawLayerComparer : System.Collections.IComparer
{
	int System.Collections.IComparer.Compare(object a, object b)
	{
		s1=(Sprite)a; s2=(Sprite)b;
		if( s1.drawLayer > s2.drawLayer ) return 1;
		if( s1.drawLayer < s2.drawLayer ) return -1;
		return 0;
	}
	private static Sprite s1, s2;
}
