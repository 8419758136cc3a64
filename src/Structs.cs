//------------------------------------------------------------
//	int 型の Vector2 構造体のようなもの
//------------------------------------------------------------
public struct JIntVector2
{
	public JIntVector2( int x, int y )
	{ this.x = x; this.y = y; }
	
	/// <summary>
	/// Each access builds a new value, so changing the result never affects later calls.
	/// </summary>
	public static JIntVector2 one { get { return new JIntVector2( 1, 1 ); } }
	public static JIntVector2 zero { get { return new JIntVector2( 0, 0 ); } }
	
	public override string ToString()
	{
		return string.Format( "({0},{1})", x, y );
	}

	public int x;
	public int y;
}

//------------------------------------------------------------
//	線分の構造体っぽいもの
//------------------------------------------------------------
public struct JSegment2
{
	public JSegment2( UnityEngine.Vector2 pos0, UnityEngine.Vector2 pos1 )
	{
		this.pos0 = pos0;
		this.pos1 = pos1;
	}

	/// <summary>
	/// Any index other than 0, including negative ones, returns pos1.
	/// </summary>
	public UnityEngine.Vector2 GetPos( int index )
	{
		if ( index == 0 ) return pos0;
		return pos1;
	}

	/// <summary>
	/// Any index other than 0 writes pos1. Because this is a struct, the change only reaches the
	/// caller's variable, not a copy.
	/// </summary>
	public void SetPos( int index, UnityEngine.Vector2 pos )
	{
		if ( index == 0 ) pos0 = pos;
		else pos1 = pos;
	}

	public static JSegment2 zero { get { return new JSegment2( UnityEngine.Vector2.zero, UnityEngine.Vector2.zero ); } }
	
	public UnityEngine.Vector2 pos0;
	public UnityEngine.Vector2 pos1;
}

//------------------------------------------------------------
//	箱の構造体っぽいもの
//------------------------------------------------------------
public struct JBox2
{
	public JBox2( UnityEngine.Vector2 pos0, UnityEngine.Vector2 pos1, UnityEngine.Vector2 pos2, UnityEngine.Vector2 pos3 )
	{
		this.pos0 = pos0;
		this.pos1 = pos1;
		this.pos2 = pos2;
		this.pos3 = pos3;
	}
	
	/// <summary>
	/// Edges follow corner order, and Seg3 closes the loop from pos3 back to pos0, so the corners
	/// are expected in walk order around the box.
	/// </summary>
	public JSegment2 Seg0 { get { return new JSegment2( pos0, pos1 ); } }
	public JSegment2 Seg1 { get { return new JSegment2( pos1, pos2 ); } }
	public JSegment2 Seg2 { get { return new JSegment2( pos2, pos3 ); } }
	public JSegment2 Seg3 { get { return new JSegment2( pos3, pos0 ); } }
	
	/// <summary>
	/// Indexes outside 0..2 all return pos3.
	/// </summary>
	public UnityEngine.Vector2 GetPos( int index )
	{
		if ( index == 0 ) return pos0;
		if ( index == 1 ) return pos1;
		if ( index == 2 ) return pos2;
		return pos3;
	}

	/// <summary>
	/// Indexes outside 0..2 all write pos3.
	/// </summary>
	public void SetPos( int index, UnityEngine.Vector2 pos )
	{
		if ( index == 0 ) pos0 = pos;
		else if ( index == 1 ) pos1 = pos;
		else if ( index == 2 ) pos2 = pos;
		else pos3 = pos;
	}

	public static JBox2 zero { get { return new JBox2( UnityEngine.Vector2.zero, UnityEngine.Vector2.zero, UnityEngine.Vector2.zero, UnityEngine.Vector2.zero ); } }

	public UnityEngine.Vector2 pos0;
	public UnityEngine.Vector2 pos1;
	public UnityEngine.Vector2 pos2;
	public UnityEngine.Vector2 pos3;
}

//------------------------------------------------------------
//	円の構造体っぽいもの
//------------------------------------------------------------
public struct JCircle
{
	public JCircle( UnityEngine.Vector2 pos, float radius )
	{
		this.pos	= pos;
		this.radius	= radius;
		// Area is computed only here, so assigning radius later leaves area at its old value.
		this.area	= radius * radius * 3.1415927f;
	}
	
	public UnityEngine.Vector2 pos;
	public float radius;
	public float area;
}
