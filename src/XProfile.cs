//------------------------------------------------------------
//	エピソード番号
//------------------------------------------------------------
public static class XProfile
{
	/// <summary>
	/// Episode numbers start at 0, so EPISODE_1 is index 0.
	/// </summary>
	public const int EPISODE_1 = 0;
	public const int EPISODE_2 = 1;
	public const int EPISODE_3 = 2;
	public const int EPISODE_4 = 3;
	public const int EPISODE_5 = 4;
	/// <summary>
	/// The count comes from XGlobal.NUM_EPISODES, not from the five constants above.
	/// </summary>
	public const int EPISODE_COUNT = XGlobal.NUM_EPISODES;
}
