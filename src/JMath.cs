//------------------------------------------------------------
//	角度の定数 (ラジアン)
//------------------------------------------------------------
public static class JMath
{
	/// <summary>
	/// A right angle in radians, taken from JTools so both use one value.
	/// </summary>
	public const float Deg90 = JTools.PI_DIV_2;
	public const float Deg270 = JTools.PI_3_DIV_2;
	/// <summary>
	/// A full turn, 2π radians.
	/// </summary>
	public const float Deg360 = JTools.PI_2;
}
