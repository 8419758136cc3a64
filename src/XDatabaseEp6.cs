/*
 * Builds the data for episode 6: episode-wide values such as crab life and stone counts, delay
 * pairs, attack and bullet caps, and twelve stages. Stages 6-1 to 6-11 each hold one wave at time
 * 0 with a home formation. Stage 6-1 lines up dragonflies and honeybees, and stages 6-2 to 6-11
 * each place a single starfish at the grid origin. Stage 6-12 has no waves and only sets a boss
 * type.
 */
using UnityEngine;

public static class XDatabaseEp6 {

	private const float SPEED_S = 340.0f;
	private const float SPEED_D = 320.0f;

	public static XEpisodeInfo
	ContructEpisodeInfo() {
		// A fresh XEpisodeInfo is built on every call; this static class keeps nothing between
		// calls.
		XEpisodeInfo episodeInfo = new XEpisodeInfo();

		episodeInfo.m_crabLife = 180;
		// Both stone arrays have five entries each.
		episodeInfo.m_crabStones = new int[]{ 0, 0, 2, 0, 3 };
		episodeInfo.m_crabStonesGold = new int[]{ 0, 0, 0, 0, 5 };

		// Each delay is stored as a pair of values in a Vector2.
		episodeInfo.m_nextAttackDelay = new Vector2( 2.5f, 4.0f );
		episodeInfo.m_nextBulletDelay = new Vector2( 7.5f, 27.5f );

		// Caps of 6 attacks and 4 dropped bullets, stored on the episode alongside the two delay
		// pairs.
		episodeInfo.MaxNumAttacks = 6;
		episodeInfo.MaxNumDropBullets = 4;

		// Stages are appended in numeric order, so index 0 holds 6-1 and index 11 holds 6-12.
		episodeInfo.m_stageList.Add( ConstructStageInfo_6_1() );
		episodeInfo.m_stageList.Add( ConstructStageInfo_6_2() );
		episodeInfo.m_stageList.Add( ConstructStageInfo_6_3() );
		episodeInfo.m_stageList.Add( ConstructStageInfo_6_4() );
		episodeInfo.m_stageList.Add( ConstructStageInfo_6_5() );
		episodeInfo.m_stageList.Add( ConstructStageInfo_6_6() );
		episodeInfo.m_stageList.Add( ConstructStageInfo_6_7() );
		episodeInfo.m_stageList.Add( ConstructStageInfo_6_8() );
		episodeInfo.m_stageList.Add( ConstructStageInfo_6_9() );
		episodeInfo.m_stageList.Add( ConstructStageInfo_6_10() );
		episodeInfo.m_stageList.Add( ConstructStageInfo_6_11() );
		episodeInfo.m_stageList.Add( ConstructStageInfo_6_12() );

		return episodeInfo;
	}

	// 6-1
	static private XStageInfo
	ConstructStageInfo_6_1() {
		// Every stage builder starts from an empty XStageInfo and returns it after adding any
		// waves.
		XStageInfo stageInfo = new XStageInfo();

		// 웨이브
		XWaveInfo waveInfo = XDatabase.AddWave( stageInfo,      0.0f );

		// 대형
		XFormationInfo formationInfo = XDatabase.AddFormationHome( waveInfo, 0.0f );

		// Coordinates are map grid points: two dragonflies on row 10 (x -3 and 3) sit above a row
		// of three on row 8.
		XDatabase.AddEnemy( formationInfo, ENEMYTYPE.DRAGONFLY,  new JIntVector2( -3, 10 ) );
		XDatabase.AddEnemy( formationInfo, ENEMYTYPE.DRAGONFLY,  new JIntVector2( 3, 10 ) );

		XDatabase.AddEnemy( formationInfo, ENEMYTYPE.DRAGONFLY,  new JIntVector2( -3, 8 ) );
		XDatabase.AddEnemy( formationInfo, ENEMYTYPE.DRAGONFLY,  new JIntVector2( 0, 8 ) );
		XDatabase.AddEnemy( formationInfo, ENEMYTYPE.DRAGONFLY,  new JIntVector2( 3, 8 ) );

		// Three honeybees on row 6 form the lowest row, with the same x spacing of 3.
		XDatabase.AddEnemy( formationInfo, ENEMYTYPE.HONEYBEE,  new JIntVector2( -3, 6 ) );
		XDatabase.AddEnemy( formationInfo, ENEMYTYPE.HONEYBEE,  new JIntVector2( 0, 6 ) );
		XDatabase.AddEnemy( formationInfo, ENEMYTYPE.HONEYBEE,  new JIntVector2( 3, 6 ) );

		return( stageInfo );
	}

	// 6-2
	static private XStageInfo
	ConstructStageInfo_6_2() {
		XStageInfo stageInfo = new XStageInfo();

		// 웨이브
		XWaveInfo waveInfo = XDatabase.AddWave( stageInfo,      0.0f );

		// 대형
		XFormationInfo formationInfo = XDatabase.AddFormationHome( waveInfo, 0.0f );

		// A single starfish at grid (0, 0) in a home formation that appears at time 0; stages 6-3
		// to 6-11 repeat this layout.
		XDatabase.AddEnemy( formationInfo, ENEMYTYPE.STARFISH,  new JIntVector2( 0, 0 ) );

		return( stageInfo );
	}

	// 6-3
	static private XStageInfo
	ConstructStageInfo_6_3() {
		XStageInfo stageInfo = new XStageInfo();

		// 웨이브
		XWaveInfo waveInfo = XDatabase.AddWave( stageInfo,      0.0f );

		// 대형
		XFormationInfo formationInfo = XDatabase.AddFormationHome( waveInfo, 0.0f );

		XDatabase.AddEnemy( formationInfo, ENEMYTYPE.STARFISH,  new JIntVector2( 0, 0 ) );

		return( stageInfo );
	}

	// 6-4
	static private XStageInfo
	ConstructStageInfo_6_4() {
		XStageInfo stageInfo = new XStageInfo();

		// 웨이브
		XWaveInfo waveInfo = XDatabase.AddWave( stageInfo,      0.0f );

		// 대형
		XFormationInfo formationInfo = XDatabase.AddFormationHome( waveInfo, 0.0f );

		XDatabase.AddEnemy( formationInfo, ENEMYTYPE.STARFISH,  new JIntVector2( 0, 0 ) );

		return( stageInfo );
	}

	// 6-5
	static private XStageInfo
	ConstructStageInfo_6_5() {
		XStageInfo stageInfo = new XStageInfo();

		// 웨이브
		XWaveInfo waveInfo = XDatabase.AddWave( stageInfo,      0.0f );

		// 대형
		XFormationInfo formationInfo = XDatabase.AddFormationHome( waveInfo, 0.0f );

		XDatabase.AddEnemy( formationInfo, ENEMYTYPE.STARFISH,  new JIntVector2( 0, 0 ) );

		return( stageInfo );
	}

	// 6-6
	static private XStageInfo
	ConstructStageInfo_6_6() {
		XStageInfo stageInfo = new XStageInfo();

		// 웨이브
		XWaveInfo waveInfo = XDatabase.AddWave( stageInfo,      0.0f );

		// 대형
		XFormationInfo formationInfo = XDatabase.AddFormationHome( waveInfo, 0.0f );

		XDatabase.AddEnemy( formationInfo, ENEMYTYPE.STARFISH,  new JIntVector2( 0, 0 ) );

		return( stageInfo );
	}

	// 6-7
	static private XStageInfo
	ConstructStageInfo_6_7() {
		XStageInfo stageInfo = new XStageInfo();

		// 웨이브
		XWaveInfo waveInfo = XDatabase.AddWave( stageInfo,      0.0f );

		// 대형
		XFormationInfo formationInfo = XDatabase.AddFormationHome( waveInfo, 0.0f );

		XDatabase.AddEnemy( formationInfo, ENEMYTYPE.STARFISH,  new JIntVector2( 0, 0 ) );

		return( stageInfo );
	}

	// 6-8
	static private XStageInfo
	ConstructStageInfo_6_8() {
		XStageInfo stageInfo = new XStageInfo();

		// 웨이브
		XWaveInfo waveInfo = XDatabase.AddWave( stageInfo,      0.0f );

		// 대형
		XFormationInfo formationInfo = XDatabase.AddFormationHome( waveInfo, 0.0f );

		XDatabase.AddEnemy( formationInfo, ENEMYTYPE.STARFISH,  new JIntVector2( 0, 0 ) );

		return( stageInfo );
	}

	// 6-9
	static private XStageInfo
	ConstructStageInfo_6_9() {
		XStageInfo stageInfo = new XStageInfo();

		// 웨이브
		XWaveInfo waveInfo = XDatabase.AddWave( stageInfo,      0.0f );

		// 대형
		XFormationInfo formationInfo = XDatabase.AddFormationHome( waveInfo, 0.0f );

		XDatabase.AddEnemy( formationInfo, ENEMYTYPE.STARFISH,  new JIntVector2( 0, 0 ) );

		return( stageInfo );
	}

	// 6-10
	static private XStageInfo
	ConstructStageInfo_6_10() {
		XStageInfo stageInfo = new XStageInfo();

		// 웨이브
		XWaveInfo waveInfo = XDatabase.AddWave( stageInfo,      0.0f );

		// 대형
		XFormationInfo formationInfo = XDatabase.AddFormationHome( waveInfo, 0.0f );

		XDatabase.AddEnemy( formationInfo, ENEMYTYPE.STARFISH,  new JIntVector2( 0, 0 ) );

		return( stageInfo );
	}

	// 6-11
	static private XStageInfo
	ConstructStageInfo_6_11() {
		XStageInfo stageInfo = new XStageInfo();

		// 웨이브
		XWaveInfo waveInfo = XDatabase.AddWave( stageInfo,      0.0f );

		// 대형
		XFormationInfo formationInfo = XDatabase.AddFormationHome( waveInfo, 0.0f );

		XDatabase.AddEnemy( formationInfo, ENEMYTYPE.STARFISH,  new JIntVector2( 0, 0 ) );

		return( stageInfo );
	}

	// 6-12
	static private XStageInfo
	ConstructStageInfo_6_12() {
		XStageInfo stageInfo = new XStageInfo();

		// No wave is added; the stage carries only boss type 2.
		stageInfo.m_bossType = 2;

		return( stageInfo );
	}

}
