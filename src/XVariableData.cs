/*
 * Holds the game's level data as a tree of episodes, stages, waves, formations and enemies, plus
 * the experience table for levels and the entry paths enemies fly along. The XDatabase builders
 * create each child, point it back at its parent and append it to the parent's list in call order.
 * That order later becomes each item's index for the lookups, and for enemies it becomes their
 * order index. Initialize fills the experience table, appends the six episodes in order and only
 * then sets the initialized flag. An entry path group hands its base Y to every path it adds, and
 * GetPath builds reversed or mirrored variants of a path from its flags.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class XEnemyInfo
{
	public XFormationInfo							m_myFormationInfo;
	public ENEMYTYPE								m_enemyType = ENEMYTYPE.NONE;
	public JIntVector2?								m_homePoint;			// If IsFlyAway() is false, enemy goes to here. 
	public JIntVector2?								m_flyEndPoint;			// If IsFlyAway() is true, enemy will arrive here after flying.
	/// <summary>
	/// Set by AddEnemy to the formation's enemy count before the enemy is appended, so the first
	/// enemy gets 0 and the third gets 2; it stays -1 if the enemy was never added.
	/// </summary>
	public int 										m_orderIndex = -1;
	public XEnemyBase								m_enemyRef;
}

public class XFormationInfo
{
	public XWaveInfo								m_myWaveInfo;						// Refers to XWaveInfo
	public List<XEnemyInfo>							m_enemyList = new List<XEnemyInfo>();

	public FORMATION_TYPE							m_formationType = FORMATION_TYPE.NONE;
	public float									m_startDelayExtra;					// (opt) additional delay after a wave starts.
	public ENTRYTYPE 								m_entryPathType = ENTRYTYPE.NONE;
	/// <summary>
	/// Only AddFormationFly sets the entry path fields, so home formations keep these -1 and NONE
	/// defaults.
	/// </summary>
	public int 										m_entryPathGroupId = -1;
	public int 										m_entryPathSubIndex = -1;
	public FLAG										m_entryPathFlags;
	public bool										m_entryPathReverse;
	public float									m_entryMoveSpeed;
	public float									m_entryMoveGap;

	// IsFlyAway means that enemies will fly away eventually. NOTICE that it is different from "Entry".
	public bool 									IsFlyAway() { return this.m_formationType == FORMATION_TYPE.FLYAWAY; }
}

public class XWaveInfo
{
	public XStageInfo								m_myStageInfo;		// Refers to XStageInfo
	public List<XFormationInfo>						m_formationList = new List<XFormationInfo>();
	public float									m_startDelay;		// Delay from previous wave.
}

public class XStageInfo
{
	public List<XWaveInfo>							m_waveList = new List<XWaveInfo>();
	public int										m_bossType = -1;

	/// <summary>
	/// A stage is a boss stage whenever m_bossType has been changed from its -1 default.
	/// </summary>
	public bool 									IsBossStage()
													{
														return (this.m_bossType != -1);
													}
}

public class XEpisodeInfo
{
	public List<XStageInfo>							m_stageList = new List<XStageInfo>();
	public int										m_crabLife = 80;					// crab life gauge
	public int[]									m_crabStones = new int[5] {0, 0, 0, 5, 0};
	public int[]									m_crabStonesGold = new int[5] {0, 0, 0, 4, 1};

	private int										m_maxNumAttacks = 5;
	/// <summary>
	/// The setter stores the raw value, but outside RPG mode the getter caps it at 5: a stored 8
	/// reads as 8 in RPG mode and 5 otherwise.
	/// </summary>
	public int 										MaxNumAttacks				{ get { return XGlobal.IsRPGMode()? this.m_maxNumAttacks : JTools.MinI(this.m_maxNumAttacks, 5); } set { this.m_maxNumAttacks = value; } }		// # of exist crab attack bullets simultaneously
	private int										m_maxNumDropBullets = 3;
	/// <summary>
	/// Same scheme as MaxNumAttacks, with a cap of 3 outside RPG mode.
	/// </summary>
	public int 										MaxNumDropBullets			{ get { return XGlobal.IsRPGMode()? this.m_maxNumDropBullets : JTools.MinI(this.m_maxNumDropBullets, 3); } set { this.m_maxNumDropBullets = value; } }	// # of exist drop bullets simultaneously : originally 3
	public Vector2									m_nextAttackDelay = new Vector2(3, 5);		// next delay between attack launch
	public Vector2									m_nextBulletDelay = new Vector2(15, 30);	// next delay between drop bullet launch
	public float									m_dropBulletSpeed = 300.0f;					// downward speed of drop bullet
	public float									m_roundBulletSpeed = 260.0f;				// bullet speed of round bullets
}

public static class XDatabase
{
	public static bool								m_bInitialized = false;
	public static List<XEpisodeInfo>				m_episodeList = new List<XEpisodeInfo>();
	public static List<int>							m_levelExpList = new List<int>();
	
	// Functions for initializing.
	
	public static void 	Initialize()
	{
		// Both lists are appended to, not cleared, so each call to Initialize adds another full
		// set of experience entries and episodes.
		ConstructLevelExpList();

		// The order of these calls fixes the episode indices, so episode 1 is index 0 in
		// GetEpisodeInfo and GetStageInfo.
		m_episodeList.Add( XDatabaseEp1.ContructEpisodeInfo() );		// Episode 1
		m_episodeList.Add( XDatabaseEp2.ContructEpisodeInfo() );		// Episode 2
		m_episodeList.Add( XDatabaseEp3.ContructEpisodeInfo() );		// Episode 3
		m_episodeList.Add( XDatabaseEp4.ContructEpisodeInfo() );		// Episode 4
		m_episodeList.Add( XDatabaseEp5.ContructEpisodeInfo() );		// Episode 5
		m_episodeList.Add( XDatabaseEp6.ContructEpisodeInfo() );		// Episode 6
		
		m_bInitialized = true;
	}

	#region Construction functions

	/// <summary>
	/// The returned wave is the parent to pass to AddFormationHome or AddFormationFly; waves run in
	/// the order they are added to the stage.
	/// </summary>
	public static XWaveInfo 		AddWave( XStageInfo stageInfo, float startDelay )
	{
		XWaveInfo waveInfo = new XWaveInfo();
		waveInfo.m_myStageInfo = stageInfo;
		waveInfo.m_startDelay = startDelay;
		
		stageInfo.m_waveList.Add( waveInfo );
		
		return waveInfo;
	}
	
	public static XFormationInfo 	AddFormationHome( XWaveInfo waveInfo, float startDelayExtra )
	{
		XFormationInfo formationInfo = new XFormationInfo();
		formationInfo.m_myWaveInfo = waveInfo;
		formationInfo.m_formationType = FORMATION_TYPE.HOME;
		formationInfo.m_startDelayExtra = startDelayExtra;
		waveInfo.m_formationList.Add( formationInfo );
		
		return formationInfo;
	}
	
	public static XFormationInfo 	AddFormationFly( XWaveInfo waveInfo, float startDelayExtra,
	                                                ENTRYTYPE entryPathType, int entryPathGroupId, int entryPathSubIndex, FLAG entryPathFlags,
	                                                float entryMoveSpeed, float entryMoveGap )
	{
		XFormationInfo formationInfo = new XFormationInfo();
		formationInfo.m_myWaveInfo = waveInfo;
		formationInfo.m_formationType = FORMATION_TYPE.FLYAWAY;
		formationInfo.m_startDelayExtra = startDelayExtra;

		formationInfo.m_entryPathType = entryPathType;
		formationInfo.m_entryPathGroupId = entryPathGroupId;
		formationInfo.m_entryPathSubIndex = entryPathSubIndex;
		formationInfo.m_entryPathFlags = entryPathFlags;
		formationInfo.m_entryMoveSpeed = entryMoveSpeed;
		formationInfo.m_entryMoveGap = entryMoveGap;

		waveInfo.m_formationList.Add( formationInfo );
		
		return formationInfo;
	}
	
	/// <summary>
	/// Where the point is stored depends on the formation type: a FLYAWAY formation stores it as
	/// the fly end point, any other type stores it as the home point. A null point leaves both
	/// empty.
	/// </summary>
	public static XEnemyInfo 		AddEnemy( XFormationInfo formationInfo, ENEMYTYPE enemyType, JIntVector2? homeOrEndPoint = null )
	{
		XEnemyInfo enemyInfo = new XEnemyInfo();
		enemyInfo.m_myFormationInfo = formationInfo;
		enemyInfo.m_enemyType = enemyType;
		enemyInfo.m_orderIndex = formationInfo.m_enemyList.Count;
		if (homeOrEndPoint != null)
		{
			if (formationInfo.IsFlyAway()) enemyInfo.m_flyEndPoint = (JIntVector2)homeOrEndPoint;
			else enemyInfo.m_homePoint = (JIntVector2)homeOrEndPoint;
		}

		formationInfo.m_enemyList.Add( enemyInfo );
		
		return enemyInfo;
	}
	
	/// <summary>
	/// Negates every x and keeps y and the point order, so (3,5) becomes (-3,5); the result is a
	/// new list and the input is left unchanged.
	/// </summary>
	private static List<JIntVector2> _CreateReversedPath( List<JIntVector2> path )
	{
		List<JIntVector2> reversedPath = new List<JIntVector2>();
		for (int i = 0; i < path.Count; i++)
		{
			reversedPath.Add( new JIntVector2(path[i].x * -1, path[i].y) );
		}
		return reversedPath;
	}

	#endregion

	#region For Level Management
	
	public static int 								GetNumEpisodes()
	{
		return m_episodeList.Count;
	}
	
	/// <summary>
	/// Indices are zero-based, and an out-of-range episode or stage makes the List indexer throw
	/// ArgumentOutOfRangeException.
	/// </summary>
	public static int 								GetNumStages( int episode )
	{
		return m_episodeList[episode].m_stageList.Count;
	}
	
	public static XEpisodeInfo 						GetEpisodeInfo( int episode )
	{
		return m_episodeList[episode];
	}
	
	public static XStageInfo 						GetStageInfo( int episode, int stage )
	{
		return m_episodeList[episode].m_stageList[stage];
	}
	
	#endregion
	
	/// <summary>
	/// One map unit is 40 world units, so map point (2,-3) becomes (80,-120).
	/// </summary>
	public static Vector2 							ConvertMapPoint( JIntVector2 mapPoint )
	{
		return new Vector2(mapPoint.x * 40f, mapPoint.y * 40f);
	}

	#region About Level & Exp

	private static void								ConstructLevelExpList()
	{
		// m_levelExpList[0] means exp for 2LEVEL
		// m_levelExpList[1] means exp for 3LEVEL

		m_levelExpList.Add(500);			//2
		m_levelExpList.Add(1500);			//3
		m_levelExpList.Add(3000);			//4
		m_levelExpList.Add(5000);			//5
		m_levelExpList.Add(7500);			//6
		m_levelExpList.Add(11000);			//7
		m_levelExpList.Add(16000);			//8
		m_levelExpList.Add(22500);			//9
		m_levelExpList.Add(30000);			//10
	}

	/// <summary>
	/// Trace: level 2 gives idx 0 and returns 500, level 10 gives idx 8 and returns 30000, level 11
	/// or higher returns 999999999. A level of 0 or below gives a negative idx and the indexer
	/// throws.
	/// </summary>
	public static int								GetExpForLevel( int level )
	{
		// level 1 is default. It means 0 exp.
		if (level == 1) return 0;

		// level n means total exp that is required to be increased to n+1
		int idx = level-2;		// At first, idx would be 0. (0 means 2level)

		// over level 10? return something extreme!
		if (idx >= m_levelExpList.Count) return 999999999;

		return m_levelExpList[idx];
	}

	/// <summary>
	/// Finds the first threshold that exp has not yet reached. For exp 1499 the loop breaks at
	/// index 1, giving level 2. Exp 500 also breaks at index 1, so it is level 2 as well. Any exp
	/// of 30000 or more runs the loop to 9, giving level 10, and a negative exp gives level 1.
	/// </summary>
	public static int								GetLevelForExp( int exp )
	{
		int level;
		for (level = 0; level < m_levelExpList.Count; level++)
		{
			if (exp < m_levelExpList[level])
			{
				break;
			}
		}

		// Initial level is 1
		return level + 1;
	}

	/// <summary>
	/// With nine thresholds this is 10, the same cap GetLevelForExp reaches.
	/// </summary>
	public static int								GetMaxLevel()
	{
		return m_levelExpList.Count + 1;
	}

	#endregion
}

public class XEntryPathInfo
{
	public int 										m_baseY;
	public List<JIntVector2>						m_entryPath = new List<JIntVector2>();

	public XEntryPathInfo( List<JIntVector2> entryPath, int baseY )
	{
		// The caller's list is kept by reference and replaces the empty list from the field
		// initializer.
		m_entryPath = entryPath;
		m_baseY = baseY;
	}
	
	/// <summary>
	/// With no flags the stored list itself is returned, so changes the caller makes to it reach
	/// every later caller. Otherwise a new list is built, and the flags combine. REV reads the
	/// points back to front, FLIPX negates x, and FLIPY mirrors y about m_baseY: with base 10, a y
	/// of 14 becomes (14-10)*-1+10 = 6.
	/// </summary>
	public List<JIntVector2> GetPath( FLAG flags )
	{
		if (flags == 0) return m_entryPath;

		List<JIntVector2> flippedPath = new List<JIntVector2>();
		for (int i = 0; i < m_entryPath.Count; i++)
		{
			int revIndex = i;
			if ((flags & FLAG.REV) != 0) revIndex = m_entryPath.Count - i - 1;
			int x = m_entryPath[revIndex].x; 
			if ((flags & FLAG.FLIPX) != 0) x *= -1;
			int y = m_entryPath[revIndex].y;
			if ((flags & FLAG.FLIPY) != 0) y = (y - m_baseY) * -1 + m_baseY;
			
			flippedPath.Add( new JIntVector2(x, y) );
		}
		return flippedPath;
	}
}

/// <summary>
/// Every path added to the group gets the group's base Y, so FLIPY mirrors all of the group's paths
/// about the same line.
/// </summary>
public class XEntryPathGroup
{
	public int										m_groupId = -1;
	public int 										m_baseY;
	public List<XEntryPathInfo>						m_pathInfoList = new List<XEntryPathInfo>();
	
	public XEntryPathGroup( int groupId, int baseY )
	{
		m_groupId = groupId;
		m_baseY = baseY;
	}
	
	/// <summary>
	/// The list is stored as passed, and its index in m_pathInfoList is the order in which it was
	/// added.
	/// </summary>
	public void AddEntryPath( List<JIntVector2> entryPathLeft )
	{
		m_pathInfoList.Add( new XEntryPathInfo( entryPathLeft, m_baseY ) );
	}
}
