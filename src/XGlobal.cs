/*
 * Holds the game's constants, the current player's progress and settings as static fields, and the
 * code that moves them to and from PlayerPrefs. Initialize sets frame timing and language,
 * prepares the database and leaderboard, then runs LoadSettings before LoadProgress, because
 * LoadSettings chooses m_saveSlot and every progress key carries the "Slot{n}_" prefix. Settings
 * keys start with an underscore and are shared by all slots. LoadProgress first restores defaults,
 * checks each stored value against its range, and resets everything again if any single value is
 * out of range.
 */
using UnityEngine;


public static class XGlobal
{
	/// <summary>
	/// IsRPGMode, IsScoreAttackMode and IsTimeAttackMode compare m_gameMode against these values as
	/// 0, 1 and 2.
	/// </summary>
	public enum GAMEMODE
	{
		RPG_MODE,
		SCOREATTACK_MODE,
		TIMEATTACK_MODE
	}

	public static class DRAW_LAYER
	{
		public const int HUD_TITLE_HERO = 100;
		public const int HUD_TITLE_WINGS = 101;
		public const int HUD_TITLE = 102;
		public const int HUD_TITLE_SUBTITLE = 103;
		public const int HUD_TITLE_FREE = 104;
		public const int HUD_TITLE_BUTTONS = 106;
		public const int HUD_PROMO_SCREENSHOT = 100;
		public const int HUD_PROMO_WANTMORE = 110;
		public const int HUD_PROMO_FULLVERSION = 111;
		public const int EVENT_LEVELUP_HUD = 601;
	}

	/// <summary>
	/// The four entries before MAX match the length of m_statusRang and the loops over it that run
	/// to 4.
	/// </summary>
	public enum RANGSTATUS
	{
		SIZE,
		SPEED,
		POWER,
		DISTANCE,
		MAX
	}

	public enum LANGUAGE
	{
		ENGLISH,
		JAPANESE,
		CHINESE,
		RESERVED,
		MAX
	}

	public const int VERSION_MAJOR = 1;

	public const int VERSION_MINOR = 1;

	public const int VERSION_MINI = 0;

	public const string URL_WEBSITE = "http://www.gamestudio.example/";

	public const string URL_FACEBOOK = "fb://profile/YOUR_FACEBOOK_PROFILE_ID";

	public const string URL_MOREGAMES_IPHONE = "itms://itunes.apple.com/us/artist/game-studio/idYOUR_ARTIST_ID";

	public const string URL_MOREGAMES_ANDROID = "https://play.google.com/store/apps/developer?id=Game+Studio";

	public const string URL_APPSTORE_IPHONE = "itms://itunes.apple.com/us/app/puppy-wings/idYOUR_APP_ID?mt=8";

	public const string URL_APPSTORE_ANDROID = "https://play.google.com/store/apps/details?id=com.example.puppywings";

	public const string SPRITEMANAGER_DEBUGLETTERBOX = "SpriteManager_DebugLetterBox";

	public const string SPRITEMANAGER_DEBUGGRID = "SpriteManager_DebugGrid";

	public const int MAX_EXP = 999999999;

	public const int MAX_SCORE = 999999999;

	/// <summary>
	/// XGameHUDPopupManager gives each pop-up as many digits as this value has, five here.
	/// </summary>
	public const int MAX_POPUP_VALUE = 99999;

	public const int MAX_LEVEL = 10;

	public const int MIN_BOOMERANGS = 2;

	public const int MAX_BOOMERANGS = 8;

	public const int MAX_STONES = 40;

	public const int MAX_STATPOINTS = 3;

	public const int NUM_STAGES = 12;

	public const int NUM_EPISODES = 5;

	public const int MAX_MEDALS = 10;

	public const int MAX_LIFE = 3;

	public const int NUM_RANGSTATUSLEVEL = 5;

	public const int NUM_SAVESLOTS = 4;

	public const float BACKGROUND_TILE_SPEED = 12f;

	public const float ENEMY_GAP = 88f;

	public static bool DISPLAY_DEGUB_LETTERBOX = false;

	public static bool DISPLAY_DEBUG_GRID = false;

	public static bool FREE_VERSION = false;

	/// <summary>
	/// Computed once during static initialization; assigning FREE_VERSION afterwards does not
	/// change it.
	/// </summary>
	public static bool FULL_VERSION = !FREE_VERSION;

	public static Color COLOR_WHITE = new Color(1f, 1f, 1f);

	public static Color COLOR_BLACK = new Color(0f, 0f, 0f);

	public static Color COLOR_FADE = new Color(0.5f, 0.5f, 0.5f);

	public static Color COLOR_HUD = new Color(1f, 0.8f, 0.3f);

	public static Color COLOR_POPUP = new Color(1f, 0.9f, 0.6f);

	public static Color COLOR_BONUS = new Color(1f, 0.66f, 0.51f);

	public static Color COLOR_YELLOW = new Color(1f, 1f, 0.65f);

	public static Color COLOR_YELLOW_DARK = new Color(0.6f, 0.6f, 0f);

	/// <summary>
	/// Becomes true only at the very end of Initialize.
	/// </summary>
	public static bool m_bInitialized = false;

	public static LANGUAGE m_language = LANGUAGE.ENGLISH;

	private static XLeaderboard m_leaderboard = new XLeaderboard();

	public static bool m_bHasLeaderboards = true;

	public static bool m_bShowStageSelect = false;

	public static int m_stage = 0;

	public static int m_life = 0;

	/// <summary>
	/// Holds a GAMEMODE value as an int.
	/// </summary>
	public static int m_gameMode = 0;

	public static bool m_bSoundOn = true;

	public static bool m_bMusicOn = true;

	public static int m_saveSlot = 0;

	public static int m_episode = 0;

	public static int m_statusExp = 0;

	public static int m_statusLevel = 1;

	public static int m_statPoints = 0;

	public static bool m_bShowTutorial = true;

	public static int[] m_statusRang = new int[4];

	/// <summary>
	/// Ownership is stored as 0 or 1 ints so each flag maps directly onto PlayerPrefs.GetInt and
	/// SetInt.
	/// </summary>
	public static int[] m_bHasBoomerang = new int[MAX_BOOMERANGS];

	/// <summary>
	/// Per episode; LoadProgress accepts 0 through 11.
	/// </summary>
	public static int[] m_stageUnlocked = new int[NUM_EPISODES];

	public static int[] m_bEpisodeUnlocked = new int[NUM_EPISODES];

	public static int[] m_bEpisodeCleared = new int[NUM_EPISODES];

	public static int[] m_bScoreAttackCleared = new int[NUM_EPISODES];

	public static int[] m_bTimeAttackCleared = new int[NUM_EPISODES];

	/// <summary>
	/// Here and in the two arrays below, -1 means nothing has been recorded yet; ResetProgress sets
	/// -1 and LoadProgress accepts -1 as the lower bound.
	/// </summary>
	public static int[] m_episodeClearExp = new int[NUM_EPISODES];

	public static int[] m_scoreAttackClearExp = new int[NUM_EPISODES];

	public static int[] m_timeAttackClearExp = new int[NUM_EPISODES];

	public static int[] m_highScore = new int[NUM_EPISODES];

	/// <summary>
	/// Saved as text with ToString and read back with double.TryParse.
	/// </summary>
	public static double[] m_bestTime = new double[NUM_EPISODES];

	public static XLeaderboard Leaderboard
	{
		get
		{
			return m_leaderboard;
		}
	}

	public static void Initialize()
	{
		Application.targetFrameRate = 60;
		// Caps the frame delta Unity reports at 0.04 seconds, so a stall cannot produce one
		// oversized animation step.
		Time.maximumDeltaTime = 0.04f;
		JTools.Initialize();
		SystemLanguage systemLanguage = Application.systemLanguage;
		// Only Japanese and Chinese select another language; every other system language falls
		// through to ENGLISH.
		if (systemLanguage == SystemLanguage.Japanese)
		{
			m_language = LANGUAGE.JAPANESE;
		}
		else if (systemLanguage == SystemLanguage.Chinese)
		{
			m_language = LANGUAGE.CHINESE;
		}
		else
		{
			m_language = LANGUAGE.ENGLISH;
		}

		// Leaderboards are enabled only on the iPhone player and in the Windows editor.
		m_bHasLeaderboards = Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.WindowsEditor;
		m_bSoundOn = true;
		m_bMusicOn = true;
		m_saveSlot = 0;
		XDatabaseEntryPath.Initialize();
		XDatabase.Initialize();
		m_leaderboard.Initialize();
		// Must come before LoadProgress because it sets m_saveSlot, which LoadProgress uses in
		// every key.
		LoadSettings();
		LoadProgress();
		m_bInitialized = true;
	}

	public static void ResetProgress()
	{
		m_episode = 0;
		m_statusExp = 0;
		m_statusLevel = 1;
		m_statPoints = 0;
		m_bShowTutorial = true;
		for (int i = 0; i < 4; i++)
		{
			m_statusRang[i] = 0;
		}
		for (int i = 0; i < MAX_BOOMERANGS; i++)
		{
			// Only the first MIN_BOOMERANGS entries, indices 0 and 1, start owned.
			m_bHasBoomerang[i] = ((i < MIN_BOOMERANGS) ? 1 : 0);
		}
		for (int i = 0; i < NUM_EPISODES; i++)
		{
			m_stageUnlocked[i] = 0;
			m_bEpisodeUnlocked[i] = 0;
			m_bEpisodeCleared[i] = 0;
			m_bScoreAttackCleared[i] = 0;
			m_bTimeAttackCleared[i] = 0;
			m_episodeClearExp[i] = -1;
			m_scoreAttackClearExp[i] = -1;
			m_timeAttackClearExp[i] = -1;
			m_highScore[i] = 0;
			m_bestTime[i] = 0.0;
		}
		// The first episode is always unlocked after a reset.
		m_bEpisodeUnlocked[0] = 1;
	}

	/// <summary>
	/// Reads a slot's level, experience and boomerang count without changing any static field.
	/// Unlike LoadProgress it clamps bad values instead of rejecting them: a stored level of 15
	/// becomes 10, and missing keys give level 1 and experience 0.
	/// </summary>
	public static void LoadProgressSummary(int saveSlot, out int level, out int exp, out int numRangs)
	{
		JTools.Log("LoadProgressSummary at Slot" + saveSlot);
		level = 1;
		string levelKey = string.Format("Slot{0}_StatusLevel", saveSlot);
		if (PlayerPrefs.HasKey(levelKey))
		{
			level = PlayerPrefs.GetInt(levelKey, 1);
			level = JTools.ClampI(level, 1, MAX_LEVEL);
		}
		exp = 0;
		string expKey = string.Format("Slot{0}_StatusExp", saveSlot);
		if (PlayerPrefs.HasKey(expKey))
		{
			exp = PlayerPrefs.GetInt(expKey, 0);
			exp = JTools.ClampI(exp, 0, MAX_EXP);
		}
		numRangs = 0;
		for (int i = 0; i < MAX_BOOMERANGS; i++)
		{
			string hasRangKey = string.Format("Slot{0}_bHasBoomerang[{1}]", saveSlot, i);
			if (PlayerPrefs.HasKey(hasRangKey))
			{
				int hasRang = PlayerPrefs.GetInt(hasRangKey, 0);
				if (hasRang != 0)
				{
					numRangs++;
				}
			}
		}
		// Example: with no boomerang keys stored the count is 0 and is raised to 2, the two a
		// fresh reset grants.
		numRangs = JTools.ClampI(numRangs, MIN_BOOMERANGS, MAX_BOOMERANGS);
	}

	public static void LoadProgress()
	{
		JTools.Log("LoadProgress at Slot" + m_saveSlot);
		// Resetting first means every key missing from storage keeps its default value.
		ResetProgress();
		// Collects failures across every field; one bad value discards the whole slot.
		bool bOutOfLimit = false;
		string episodeKey = string.Format("Slot{0}_Episode", m_saveSlot);
		if (PlayerPrefs.HasKey(episodeKey))
		{
			m_episode = PlayerPrefs.GetInt(episodeKey, 0);
			// Valid episodes are 0 through 4, one fewer than NUM_EPISODES.
			bOutOfLimit |= OutOfLimit(m_episode, 0, 4);
		}
		string expKey = string.Format("Slot{0}_StatusExp", m_saveSlot);
		if (PlayerPrefs.HasKey(expKey))
		{
			m_statusExp = PlayerPrefs.GetInt(expKey, 0);
			bOutOfLimit |= OutOfLimit(m_statusExp, 0, MAX_EXP);
		}
		string levelKey = string.Format("Slot{0}_StatusLevel", m_saveSlot);
		if (PlayerPrefs.HasKey(levelKey))
		{
			m_statusLevel = PlayerPrefs.GetInt(levelKey, 1);
			bOutOfLimit |= OutOfLimit(m_statusLevel, 1, MAX_LEVEL);
		}
		string statPointsKey = string.Format("Slot{0}_StatPoints", m_saveSlot);
		if (PlayerPrefs.HasKey(statPointsKey))
		{
			m_statPoints = PlayerPrefs.GetInt(statPointsKey, 0);
			bOutOfLimit |= OutOfLimit(m_statPoints, 0, MAX_STATPOINTS);
		}
		string showTutorialKey = string.Format("Slot{0}_bShowTutorial", m_saveSlot);
		if (PlayerPrefs.HasKey(showTutorialKey))
		{
			m_bShowTutorial = (PlayerPrefs.GetInt(showTutorialKey, 1) != 0);
		}
		for (int i = 0; i < 4; i++)
		{
			string statusRangKey = string.Format("Slot{0}_StatusRang[{1}]", m_saveSlot, i);
			if (PlayerPrefs.HasKey(statusRangKey))
			{
				m_statusRang[i] = PlayerPrefs.GetInt(statusRangKey, 0);
				// Each stat level must lie between 0 and 4.
				bOutOfLimit |= OutOfLimit(m_statusRang[i], 0, 4);
			}
		}
		for (int i = 0; i < MAX_BOOMERANGS; i++)
		{
			string hasRangKey = string.Format("Slot{0}_bHasBoomerang[{1}]", m_saveSlot, i);
			if (PlayerPrefs.HasKey(hasRangKey))
			{
				m_bHasBoomerang[i] = PlayerPrefs.GetInt(hasRangKey, 0);
				bOutOfLimit |= OutOfLimit(m_bHasBoomerang[i], 0, 1);
			}
		}
		for (int i = 0; i < NUM_EPISODES; i++)
		{
			string stageUnlockedKey = string.Format("Slot{0}_StageUnlocked[{1}]", m_saveSlot, i);
			if (PlayerPrefs.HasKey(stageUnlockedKey))
			{
				m_stageUnlocked[i] = PlayerPrefs.GetInt(stageUnlockedKey, 0);
				bOutOfLimit |= OutOfLimit(m_stageUnlocked[i], 0, 11);
			}
			string episodeUnlockedKey = string.Format("Slot{0}_bEpisodeUnlocked[{1}]", m_saveSlot, i);
			if (PlayerPrefs.HasKey(episodeUnlockedKey))
			{
				m_bEpisodeUnlocked[i] = PlayerPrefs.GetInt(episodeUnlockedKey, 0);
				bOutOfLimit |= OutOfLimit(m_bEpisodeUnlocked[i], 0, 1);
			}
			string episodeClearedKey = string.Format("Slot{0}_bEpisodeCleared[{1}]", m_saveSlot, i);
			if (PlayerPrefs.HasKey(episodeClearedKey))
			{
				m_bEpisodeCleared[i] = PlayerPrefs.GetInt(episodeClearedKey, 0);
				bOutOfLimit |= OutOfLimit(m_bEpisodeCleared[i], 0, 1);
			}
			string scoreAttackClearedKey = string.Format("Slot{0}_bScoreAttackCleared[{1}]", m_saveSlot, i);
			if (PlayerPrefs.HasKey(scoreAttackClearedKey))
			{
				m_bScoreAttackCleared[i] = PlayerPrefs.GetInt(scoreAttackClearedKey, 0);
				bOutOfLimit |= OutOfLimit(m_bScoreAttackCleared[i], 0, 1);
			}
			string timeAttackClearedKey = string.Format("Slot{0}_bTimeAttackCleared[{1}]", m_saveSlot, i);
			if (PlayerPrefs.HasKey(timeAttackClearedKey))
			{
				m_bTimeAttackCleared[i] = PlayerPrefs.GetInt(timeAttackClearedKey, 0);
				bOutOfLimit |= OutOfLimit(m_bTimeAttackCleared[i], 0, 1);
			}
			string episodeClearExpKey = string.Format("Slot{0}_EpisodeClearExp[{1}]", m_saveSlot, i);
			if (PlayerPrefs.HasKey(episodeClearExpKey))
			{
				m_episodeClearExp[i] = PlayerPrefs.GetInt(episodeClearExpKey, -1);
				bOutOfLimit |= OutOfLimit(m_episodeClearExp[i], -1, MAX_EXP);
			}
			string scoreAttackClearExpKey = string.Format("Slot{0}_ScoreAttackClearExp[{1}]", m_saveSlot, i);
			if (PlayerPrefs.HasKey(scoreAttackClearExpKey))
			{
				m_scoreAttackClearExp[i] = PlayerPrefs.GetInt(scoreAttackClearExpKey, -1);
				bOutOfLimit |= OutOfLimit(m_scoreAttackClearExp[i], -1, MAX_EXP);
			}
			string timeAttackClearExpKey = string.Format("Slot{0}_TimeAttackClearExp[{1}]", m_saveSlot, i);
			if (PlayerPrefs.HasKey(timeAttackClearExpKey))
			{
				m_timeAttackClearExp[i] = PlayerPrefs.GetInt(timeAttackClearExpKey, -1);
				bOutOfLimit |= OutOfLimit(m_timeAttackClearExp[i], -1, MAX_EXP);
			}
			string highScoreKey = string.Format("Slot{0}_HighScore[{1}]", m_saveSlot, i);
			if (PlayerPrefs.HasKey(highScoreKey))
			{
				m_highScore[i] = PlayerPrefs.GetInt(highScoreKey, 0);
				bOutOfLimit |= OutOfLimit(m_highScore[i], 0, MAX_SCORE);
			}
			string bestTimeKey = string.Format("Slot{0}_BestTime[{1}]", m_saveSlot, i);
			if (PlayerPrefs.HasKey(bestTimeKey))
			{
				string value = PlayerPrefs.GetString(bestTimeKey);
				m_bestTime[i] = 0.0;
				// TryParse writes into the array element directly; a string that does not parse
				// leaves it at zero and marks the slot invalid.
				if (!double.TryParse(value, out m_bestTime[i]))
				{
					bOutOfLimit = true;
				}
				else
				{
					// The upper bound is the largest time JTimeDisplay can show in its MM_SS_S
					// mode.
					bOutOfLimit |= OutOfLimitD(m_bestTime[i], 0.0, JTimeDisplay.GetMaxTime(JTimeDisplay.MODE.MM_SS_S));
				}
			}
		}
		if (bOutOfLimit)
		{
			JTools.Log("[ERROR] Out-Of-Limit detected!");
			// Discards every value read so far; stored preferences are not touched until the next
			// SaveProgress.
			ResetProgress();
		}
	}

	/// <summary>
	/// Writes only the episode key of the current slot, leaving all other progress keys as they
	/// are.
	/// </summary>
	public static void SaveSelectedEpisode()
	{
		string key = string.Format("Slot{0}_Episode", m_saveSlot);
		PlayerPrefs.SetInt(key, m_episode);
	}

	/// <summary>
	/// Writes every key that LoadProgress reads, under the current m_saveSlot.
	/// </summary>
	public static void SaveProgress()
	{
		JTools.Log("SaveProgress at Slot" + m_saveSlot);
		string episodeKey = string.Format("Slot{0}_Episode", m_saveSlot);
		PlayerPrefs.SetInt(episodeKey, m_episode);
		string expKey = string.Format("Slot{0}_StatusExp", m_saveSlot);
		PlayerPrefs.SetInt(expKey, m_statusExp);
		string levelKey = string.Format("Slot{0}_StatusLevel", m_saveSlot);
		PlayerPrefs.SetInt(levelKey, m_statusLevel);
		string statPointsKey = string.Format("Slot{0}_StatPoints", m_saveSlot);
		PlayerPrefs.SetInt(statPointsKey, m_statPoints);
		string showTutorialKey = string.Format("Slot{0}_bShowTutorial", m_saveSlot);
		PlayerPrefs.SetInt(showTutorialKey, (!m_bShowTutorial) ? 0 : 1);
		for (int i = 0; i < 4; i++)
		{
			string statusRangKey = string.Format("Slot{0}_StatusRang[{1}]", m_saveSlot, i);
			PlayerPrefs.SetInt(statusRangKey, m_statusRang[i]);
		}
		for (int i = 0; i < MAX_BOOMERANGS; i++)
		{
			string hasRangKey = string.Format("Slot{0}_bHasBoomerang[{1}]", m_saveSlot, i);
			PlayerPrefs.SetInt(hasRangKey, m_bHasBoomerang[i]);
		}
		for (int i = 0; i < NUM_EPISODES; i++)
		{
			string stageUnlockedKey = string.Format("Slot{0}_StageUnlocked[{1}]", m_saveSlot, i);
			PlayerPrefs.SetInt(stageUnlockedKey, m_stageUnlocked[i]);
			string episodeUnlockedKey = string.Format("Slot{0}_bEpisodeUnlocked[{1}]", m_saveSlot, i);
			PlayerPrefs.SetInt(episodeUnlockedKey, m_bEpisodeUnlocked[i]);
			string episodeClearedKey = string.Format("Slot{0}_bEpisodeCleared[{1}]", m_saveSlot, i);
			PlayerPrefs.SetInt(episodeClearedKey, m_bEpisodeCleared[i]);
			string scoreAttackClearedKey = string.Format("Slot{0}_bScoreAttackCleared[{1}]", m_saveSlot, i);
			PlayerPrefs.SetInt(scoreAttackClearedKey, m_bScoreAttackCleared[i]);
			string timeAttackClearedKey = string.Format("Slot{0}_bTimeAttackCleared[{1}]", m_saveSlot, i);
			PlayerPrefs.SetInt(timeAttackClearedKey, m_bTimeAttackCleared[i]);
			string episodeClearExpKey = string.Format("Slot{0}_EpisodeClearExp[{1}]", m_saveSlot, i);
			PlayerPrefs.SetInt(episodeClearExpKey, m_episodeClearExp[i]);
			string scoreAttackClearExpKey = string.Format("Slot{0}_ScoreAttackClearExp[{1}]", m_saveSlot, i);
			PlayerPrefs.SetInt(scoreAttackClearExpKey, m_scoreAttackClearExp[i]);
			string timeAttackClearExpKey = string.Format("Slot{0}_TimeAttackClearExp[{1}]", m_saveSlot, i);
			PlayerPrefs.SetInt(timeAttackClearExpKey, m_timeAttackClearExp[i]);
			string highScoreKey = string.Format("Slot{0}_HighScore[{1}]", m_saveSlot, i);
			PlayerPrefs.SetInt(highScoreKey, m_highScore[i]);
			string bestTimeKey = string.Format("Slot{0}_BestTime[{1}]", m_saveSlot, i);
			PlayerPrefs.SetString(bestTimeKey, m_bestTime[i].ToString());
		}
	}

	public static void LoadSettings()
	{
		JTools.Log("LoadSettings");
		m_bSoundOn = (PlayerPrefs.GetInt("_bSoundOn", 1) != 0);
		m_bMusicOn = (PlayerPrefs.GetInt("_bMusicOn", 1) != 0);
		m_saveSlot = PlayerPrefs.GetInt("_SaveSlot", 0);
		// Valid slots are 0 through 3; any other stored value falls back to slot 0.
		if (OutOfLimit(m_saveSlot, 0, 3))
		{
			m_saveSlot = 0;
		}
	}

	public static void SaveSettings()
	{
		JTools.Log("SaveSettings");
		PlayerPrefs.SetInt("_bSoundOn", (!m_bSoundOn) ? 0 : 1);
		PlayerPrefs.SetInt("_bMusicOn", (!m_bMusicOn) ? 0 : 1);
		PlayerPrefs.SetInt("_SaveSlot", m_saveSlot);
	}

	/// <summary>
	/// Returns "1.1.0", the same numbers as the VERSION constants.
	/// </summary>
	public static string GetVersion()
	{
		return 1.ToString() + "." + 1.ToString() + "." + 0.ToString();
	}

	/// <summary>
	/// Modes unlock in a chain: clearing an episode opens its score attack, and clearing score
	/// attack opens its time attack.
	/// </summary>
	public static bool ScoreAttackLocked(int episode)
	{
		return m_bEpisodeCleared[episode] == 0;
	}

	public static bool ScoreAttackCompleted(int episode)
	{
		return m_bScoreAttackCleared[episode] != 0;
	}

	public static bool TimeAttackLocked(int episode)
	{
		return m_bScoreAttackCleared[episode] == 0;
	}

	public static bool TimeAttackCompleted(int episode)
	{
		return m_bTimeAttackCleared[episode] != 0;
	}

	/// <summary>
	/// Boomerangs 0 and 1 are the starting pair, so an episode's boomerang sits at index episode +
	/// 2; episode 0 uses index 2 and episode 4 uses index 6. Any index at or past MAX_BOOMERANGS
	/// counts as owned.
	/// </summary>
	public static bool HasRangForEpisode(int episode)
	{
		int rangIndex = episode + 2;
		return rangIndex >= MAX_BOOMERANGS || m_bHasBoomerang[rangIndex] != 0;
	}

	public static void AcquireRangForEpisode(int episode)
	{
		int rangIndex = episode + 2;
		// Indices past the array are ignored instead of throwing.
		if (rangIndex < MAX_BOOMERANGS)
		{
			m_bHasBoomerang[rangIndex] = 1;
		}
	}

	public static int GetRangCount()
	{
		int count = 0;
		for (int i = 0; i < MAX_BOOMERANGS; i++)
		{
			if (m_bHasBoomerang[i] != 0)
			{
				count++;
			}
		}
		return count;
	}

	public static int GetScoreAttackMedalCount()
	{
		int count = 0;
		for (int i = 0; i < NUM_EPISODES; i++)
		{
			if (ScoreAttackCompleted(i))
			{
				count++;
			}
		}
		// The count is capped at 5.
		return JTools.MinI(count, 5);
	}

	public static int GetTimeAttackMedalCount()
	{
		int count = 0;
		for (int i = 0; i < NUM_EPISODES; i++)
		{
			if (TimeAttackCompleted(i))
			{
				count++;
			}
		}
		return JTools.MinI(count, 5);
	}

	public static bool IsRPGMode()
	{
		return m_gameMode == 0;
	}

	public static bool IsScoreAttackMode()
	{
		return m_gameMode == 1;
	}

	public static bool IsTimeAttackMode()
	{
		return m_gameMode == 2;
	}

	/// <summary>
	/// Both bounds are inclusive, so min and max themselves are valid.
	/// </summary>
	private static bool OutOfLimit(int value, int min, int max)
	{
		return value < min || value > max;
	}

	private static bool OutOfLimitD(double value, double min, double max)
	{
		return value < min || value > max;
	}
}
