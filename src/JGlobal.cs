//------------------------------------------------------------
//	ライブラリ共通のフラグと定数
//	(Release values: every debug display off, the log on)
//------------------------------------------------------------
public static class JGlobal
{
	/// <summary>
	/// 24 × 60 × 60 seconds.
	/// </summary>
	public const float SECONDS_IN_DAY = 86400.0f;

	public static bool DISPLAY_OUTPUT = false;

	/// <summary>
	/// Read when each collision object is built, so changing it later does not affect existing
	/// ones.
	/// </summary>
	public static bool DISPLAY_COLLIDEOBJ = false;

	/// <summary>
	/// Read in JDebugCircleManager.Create, so changing it later leaves an existing cap unchanged.
	/// </summary>
	public static bool DISPLAY_DEBUGCIRCLE = false;

	public static bool DISPLAY_FPS = false;

	public static bool DISPLAY_DEBUGBUTTON = false;

	public static bool ENABLE_DEBUGKEY = false;

	public static bool ENABLE_LOG = true;
}
