/*
 * Builds all the data for episode 1 in code: one XEpisodeInfo with its crab settings, followed by
 * twelve XStageInfo entries. ContructEpisodeInfo is the only public entry point. It sets the
 * episode's numeric fields, then calls each private ConstructStageInfo_1_N in turn and appends
 * each result to m_stageList. Each stage builder passes two locals through the XDatabase helpers.
 * AddWave takes the stage and returns a wave; AddFormationFly or AddFormationHome takes that wave
 * and returns a formation; AddEnemy takes the formation, so each enemy joins whichever formation
 * was assigned last. The class keeps no state of its own apart from the SPEED constant.
 */
using UnityEngine;

public static class XDatabaseEp1
{
	/// <summary>
	/// Every AddFormationFly call in the file passes this constant in the same argument position,
	/// so changing it changes every fly formation in all eleven wave-based stages at once.
	/// AddFormationHome calls never receive it. The 88f that follows it in each fly call is a bare
	/// literal, not a constant, so changing that value means editing every call.
	/// </summary>
	const float SPEED = 300;
	// ***********************************************
	public static XEpisodeInfo ContructEpisodeInfo()
	{
		// Each call returns a freshly built episode, and the episode and stage objects created
		// here are new every time, so nothing is cached between calls. The work happens in two
		// phases: scalar and array settings first, then the stage list, whose order fixes stage
		// numbering.
		XEpisodeInfo episode = new XEpisodeInfo();

		// These crab values belong to the episode, not to a stage. Among the stages, only 1_12
		// sets m_bossType; the others leave it at whatever XStageInfo starts with.
		episode.m_crabLife = 80;
		// Both stone arrays have five entries. If other code reads them in parallel, their lengths
		// must stay equal. The plain array totals 5, all at index 3. The gold array also totals 5:
		// 2 at index 3 and 3 at index 4.
		episode.m_crabStones = new int[]{0,0,0,5,0};
		episode.m_crabStonesGold = new int[]{0,0,0,2,3};
		// Vector2 stores both components as floats, so (3,6) becomes x = 3f, y = 6f and (15,35)
		// becomes x = 15f, y = 35f. How each pair is read depends on the code that consumes
		// XEpisodeInfo.
		episode.m_nextAttackDelay = new Vector2(3,6);
		episode.m_nextBulletDelay = new Vector2(15,35);
		// These are plain integer caps of 4 and 2. Nothing in this file checks them against the
		// stage data built below.
		episode.MaxNumAttacks = 4;
		episode.MaxNumDropBullets = 2;
		
		// List position follows Add order, so index 0 holds stage 1_1 and index 11 holds 1_12.
		// Reordering these lines renumbers the stages for any caller that indexes by position.
		// m_stageList must already exist after new XEpisodeInfo(), because Add is called on it
		// with no null check. No builder reads another builder's result, so each can be edited on
		// its own.
		episode.m_stageList.Add(ConstructStageInfo_1_1());
		episode.m_stageList.Add(ConstructStageInfo_1_2());
		episode.m_stageList.Add(ConstructStageInfo_1_3());
		episode.m_stageList.Add(ConstructStageInfo_1_4());
		episode.m_stageList.Add(ConstructStageInfo_1_5());
		episode.m_stageList.Add(ConstructStageInfo_1_6());
		episode.m_stageList.Add(ConstructStageInfo_1_7());
		episode.m_stageList.Add(ConstructStageInfo_1_8());
		episode.m_stageList.Add(ConstructStageInfo_1_9());
		episode.m_stageList.Add(ConstructStageInfo_1_10());
		episode.m_stageList.Add(ConstructStageInfo_1_11());
		episode.m_stageList.Add(ConstructStageInfo_1_12());
		
		return episode;
	}
	
	// ***********************************************
	// stage 1
	
	static XStageInfo ConstructStageInfo_1_1()
	{
		// Stage 1_1 has five waves: four fly formations of nine enemies each and a closing home
		// formation of 18, for 54 enemies in all. The stage is created first because AddWave needs
		// it as the owner of each wave built below.
		XStageInfo stage = new XStageInfo();
		
		// wave and formation are reassigned for each block. AddEnemy targets the formation
		// assigned most recently, so moving an AddEnemy line past a formation call moves that
		// enemy into a different formation.
		XWaveInfo wave;
		XFormationInfo formation;
		
		// wave 1
		wave = XDatabase.AddWave(stage, 0);
		// Every fly formation in the file passes null as the enemy position; only home formations
		// give each enemy a JIntVector2. Waves 1 and 2 match in every argument except the flags,
		// NONE here and FLIPX in wave 2. Editing one leaves the pair unequal unless the other is
		// changed to match.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.TOP, 0, 0, FLAG.NONE, SPEED, 88f);

		// The number of AddEnemy calls sets the formation's size: nine identical lines give nine
		// STARFISH. Adding or deleting a line resizes only this formation.
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);

		
		// wave 2
		wave = XDatabase.AddWave(stage, 0);
		// This is the same call as wave 1 apart from FLAG.FLIPX, and it is followed by the same
		// nine STARFISH.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.TOP, 0, 0, FLAG.FLIPX, SPEED, 88f);

		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		
		
		// wave 3
		wave = XDatabase.AddWave(stage, 0);
		// Waves 3 and 4 switch to ENTRYTYPE.UPPER with 9 as the first integer. They differ only in
		// flags: NONE here and FLIPX | FLIPY in wave 4, where the two flags are combined by
		// bitwise OR.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.UPPER, 9, 0, FLAG.NONE, SPEED, 88f);

		
		// The MUSHROOM is added before the eight STARFISH, and wave 4 keeps the same order. Code
		// that depends on the order of AddEnemy calls therefore sees the two waves alike.
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);

		
		// wave 4
		wave = XDatabase.AddWave(stage, 0);
		// Setting two flags at once with | requires FLAG values that do not overlap as bits. Wave
		// 4 is the first combination of flags in this stage.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.UPPER, 9, 0, FLAG.FLIPX | FLAG.FLIPY, SPEED, 88f);


		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		

		
		// wave 5
		wave = XDatabase.AddWave(stage, 0);
		// AddFormationHome takes only the wave and 0, so home formations get neither SPEED, flags
		// nor an entry type. All of their layout comes from the per-enemy positions below.
		formation = XDatabase.AddFormationHome(wave, 0);

		
		// The positions form a grid centred on x = 0 with a step of 2. There are three SNAIL at y
		// = 8 (x = -2, 0, 2), then rows of five at y = 6, 4 and 2 (x = -4 to 4), for 3 + 15 = 18.
		// Nothing in this file checks for repeated coordinates, so keep each pair unique when
		// editing.
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	   new JIntVector2(-2, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	   new JIntVector2( 0, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	   new JIntVector2( 2, 8));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  new JIntVector2(-4, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  new JIntVector2(-2, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  new JIntVector2( 0, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  new JIntVector2( 2, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  new JIntVector2( 4, 6));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2(-4, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2(-2, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2( 0, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2( 2, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2( 4, 4));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2(-4, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2(-2, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2( 0, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2( 2, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2( 4, 2));
		
		return stage;
	}
	
	/// <summary>
	/// Stage 1_2 has four fly waves of eight enemies and a home formation of 22, for 54 enemies,
	/// the same total as 1_1. None of its fly formations sets FLIPY.
	/// </summary>
	static XStageInfo ConstructStageInfo_1_2()
	{
		XStageInfo stage = new XStageInfo();
		
		XWaveInfo wave;
		XFormationInfo formation;
		
		// wave 1
		wave = XDatabase.AddWave(stage, 0);
		// Waves 1 and 2 share UPPER, 0, 0 and differ only in FLIPX. Here the flipped wave comes
		// first, which reverses the order used by the first pair in stage 1_1.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.UPPER, 0, 0, FLAG.FLIPX, SPEED, 88f);

		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		

		// wave 2
		wave = XDatabase.AddWave(stage, 0);
		// Apart from dropping FLIPX, this matches wave 1, with one MUSHROOM ahead of seven
		// STARFISH.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.UPPER, 0, 0, FLAG.NONE, SPEED, 88f);

		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		
		
		// wave 3
		wave = XDatabase.AddWave(stage, 0);
		// Waves 3 and 4 switch to ENTRYTYPE.TOP with 2 as the first integer. Each adds two
		// MUSHROOM ahead of six STARFISH, still eight enemies per wave.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.TOP, 2, 0, FLAG.FLIPX, SPEED, 88f);

		
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);

		
		// wave 4
		wave = XDatabase.AddWave(stage, 0);
		// This matches wave 3 with FLAG.NONE in place of FLIPX.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.TOP, 2, 0, FLAG.NONE, SPEED, 88f);


		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		

		
		// wave 5
		wave = XDatabase.AddWave(stage, 0);
		// Every home formation in the file passes 0 alongside the wave; only the fly calls vary
		// their other arguments.
		formation = XDatabase.AddFormationHome(wave, 0);
		
		// This grid uses odd x values. Four SNAIL sit at x = -3, -1, 1, 3 on y = 8, then rows of
		// six span x = -5 to 5 on y = 6, 4 and 2, giving 4 + 6 + 6 + 6 = 22. A row with an even
		// count stays centred on 0 only when its x values are odd.
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	   new JIntVector2(-3, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	   new JIntVector2(-1, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	   new JIntVector2( 1, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	   new JIntVector2( 3, 8));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  new JIntVector2(-5, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  new JIntVector2(-3, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  new JIntVector2(-1, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  new JIntVector2( 1, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  new JIntVector2( 3, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  new JIntVector2( 5, 6));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2(-5, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2(-3, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2(-1, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2( 1, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2( 3, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2( 5, 4));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2(-5, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2(-3, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2(-1, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2( 1, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2( 3, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2( 5, 2));
		
		return stage;
	}
	
	/// <summary>
	/// Stage 1_3 has four fly waves of eight and a five-row home formation of 25, for 57 enemies.
	/// It is the only stage in the episode that uses FLAG.REV.
	/// </summary>
	static XStageInfo ConstructStageInfo_1_3()
	{
		XStageInfo stage = new XStageInfo();
		
		XWaveInfo wave;
		XFormationInfo formation;
		
		// wave 1
		wave = XDatabase.AddWave(stage, 0);
		// Wave 1 uses FLIPY and wave 2 uses FLIPX. Unlike the earlier pairs, the two waves differ
		// in which flag is set, not just in whether a flag is set.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.UPPER, 4, 0, FLAG.FLIPY, SPEED, 88f);

		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, null);
	
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);

		// wave 2
		wave = XDatabase.AddWave(stage, 0);
		// Apart from the flag, this matches wave 1: UPPER, 4, 0, one MUSHROOM and seven STARFISH.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.UPPER, 4, 0, FLAG.FLIPX, SPEED, 88f);

		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, null);
	
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		
		// wave 3
		wave = XDatabase.AddWave(stage, 0);
		// REV appears only in waves 3 and 4: combined with FLIPX here and on its own in wave 4.
		// The SNAIL added first is the first SNAIL in any fly formation of the episode; earlier
		// stages place SNAIL only in home grids.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.TOP, 3, 0, FLAG.FLIPX | FLAG.REV, SPEED, 88f);


		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);

		// wave 4
		wave = XDatabase.AddWave(stage, 0);
		// This matches wave 3 except that FLIPX is dropped and only REV remains.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.TOP, 3, 0, FLAG.REV, SPEED, 88f);

		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		

		// wave 5
		wave = XDatabase.AddWave(stage, 0);
		formation = XDatabase.AddFormationHome(wave, 0);

		// Rows grow by one going down: 3 at y = 10, 4 at y = 8, 5 at y = 6, 6 at y = 4 and 7 at y
		// = 2. The x values alternate between even and odd so that each row stays centred on 0.
		// The top row is written 0, 2, -2 instead of left to right, so any code that depends on
		// AddEnemy call order sees that order.
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	   new JIntVector2( 0, 10));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	   new JIntVector2( 2, 10));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	   new JIntVector2(-2, 10));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  new JIntVector2(-3, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  new JIntVector2(-1, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  new JIntVector2( 1, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  new JIntVector2( 3, 8));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  new JIntVector2(-4, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  new JIntVector2(-2, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  new JIntVector2( 0, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  new JIntVector2( 2, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  new JIntVector2( 4, 6));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2(-5, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2(-3, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2(-1, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2( 1, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2( 3, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2( 5, 4));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2(-6, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2(-4, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2(-2, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2( 0, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2( 2, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2( 4, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2( 6, 2));
		
		return stage;
	}
	
	/// <summary>
	/// Stage 1_4 has four fly waves of eight and a home formation of 25, for 57 enemies. BUTTERFLY
	/// appears for the first time in the episode, in the home grid's top row.
	/// </summary>
	static XStageInfo ConstructStageInfo_1_4()
	{
		XStageInfo stage = new XStageInfo();
		
		XWaveInfo wave;
		XFormationInfo formation;
		
		// wave 1
		wave = XDatabase.AddWave(stage, 0);
		// Waves 1 and 2 share UPPER with the integers 1 and 0 and differ only by FLIPX. Each puts
		// two MUSHROOM ahead of six STARFISH.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.UPPER, 1, 0, FLAG.FLIPX, SPEED, 88f);


		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		

		// wave 2
		wave = XDatabase.AddWave(stage, 0);
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.UPPER, 1, 0, FLAG.NONE, SPEED, 88f);


		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		

		// wave 3
		wave = XDatabase.AddWave(stage, 0);
		// Waves 3 and 4 are the first in the episode with a nonzero second integer, 1. Both set
		// FLIPY, and wave 4 adds FLIPX. Each opens with one SNAIL and one MUSHROOM.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.UPPER, 5, 1, FLAG.FLIPY, SPEED, 88f);

		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		

		// wave 4
		wave = XDatabase.AddWave(stage, 0);
		// Apart from the added FLIPX, this matches wave 3.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.UPPER, 5, 1, FLAG.FLIPX | FLAG.FLIPY, SPEED, 88f);

		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		
		
		// wave 5
		wave = XDatabase.AddWave(stage, 0);
		formation = XDatabase.AddFormationHome(wave, 0);

		// There are three BUTTERFLY at y = 10 (x = -2, 0, 2) and four SNAIL at y = 8 on odd x.
		// Below them come rows of six on odd x from -5 to 5 at y = 6, 4 and 2, for a total of 3 +
		// 4 + 6 + 6 + 6 = 25.
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY,   new JIntVector2(-2, 10));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY,   new JIntVector2( 0, 10));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY,   new JIntVector2( 2, 10));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL,   new JIntVector2(-3, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL,   new JIntVector2(-1, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL,   new JIntVector2( 1, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL,   new JIntVector2( 3, 8));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  new JIntVector2(-5, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  new JIntVector2(-3, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  new JIntVector2(-1, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  new JIntVector2( 1, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  new JIntVector2( 3, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  new JIntVector2( 5, 6));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2(-5, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2(-3, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2(-1, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2( 1, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2( 3, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2( 5, 4));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2(-5, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2(-3, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2(-1, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2( 1, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2( 3, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  new JIntVector2( 5, 2));
		
		return stage;
	}
	
	/// <summary>
	/// Stage 1_5 has four waves instead of five: two fly waves of eight, one wave holding two fly
	/// formations of six, and a home formation of 28, for 56 enemies.
	/// </summary>
	static XStageInfo ConstructStageInfo_1_5()
	{
		XStageInfo stage = new XStageInfo();
		
		XWaveInfo wave;
		XFormationInfo formation;
		
		// wave 1
		wave = XDatabase.AddWave(stage, 0);
		// Waves 1 and 2 use UPPER, 8 and 2, with NONE versus FLIPX | FLIPY. Each starts with one
		// SNAIL and three MUSHROOM ahead of four STARFISH.
		formation = XDatabase.AddFormationFly(wave, 0,  ENTRYTYPE.UPPER, 8, 2, FLAG.NONE, SPEED, 88f);

		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		
		// wave 2
		wave = XDatabase.AddWave(stage, 0);
		// This is the only pair in this stage that differs by two flags at once.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.UPPER, 8, 2, FLAG.FLIPX | FLAG.FLIPY, SPEED, 88f);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		
		// wave 3
		wave = XDatabase.AddWave(stage, 0);
		// Wave 3 gets two fly formations. After the first six STARFISH, formation is reassigned by
		// a second AddFormationFly on the same wave, so the next six AddEnemy calls fill the
		// second formation. The two calls differ only in FLIPX.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.TOP, 2, 4, FLAG.NONE, SPEED, 88f);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);

		// The same wave is passed again instead of calling AddWave, which keeps both formations
		// inside wave 3.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.TOP, 2, 4, FLAG.FLIPX, SPEED, 88f);

		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, null);
		

		
		// wave 4
		wave = XDatabase.AddWave(stage, 0);
		formation = XDatabase.AddFormationHome(wave, 0);

		// The top row is listed -3, 3, 5, -5, out of left-to-right order. The grid leaves x = 0
		// empty in every row. Each lower row holds six enemies at x = -6, -4, -2, 2, 4, 6, and the
		// top row holds four at odd x, giving 4 + 6 × 4 = 28.
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	new JIntVector2(-3, 10));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	new JIntVector2( 3, 10));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	new JIntVector2( 5, 10));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	new JIntVector2(-5, 10));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2(-6, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2(-4, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2(-2, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2( 2, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2( 4, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2( 6, 8));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  	new JIntVector2(-6, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  	new JIntVector2(-4, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  	new JIntVector2(-2, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  	new JIntVector2( 2, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  	new JIntVector2( 4, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  	new JIntVector2( 6, 6));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2(-6, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2(-4, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2(-2, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2( 2, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2( 4, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2( 6, 4));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2(-6, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2(-4, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2(-2, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2( 2, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2( 4, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2( 6, 2));
		
		return stage;
	}
	
	/// <summary>
	/// Stage 1_6 has four fly waves of eight and a mixed home grid of 29, for 61 enemies.
	/// </summary>
	static XStageInfo ConstructStageInfo_1_6()
	{
		XStageInfo stage = new XStageInfo();
		
		XWaveInfo wave;
		XFormationInfo formation;
		
		// wave 1
		wave = XDatabase.AddWave(stage, 0);
		// Waves 1 and 2 enter from TOP with the integers 2 and 2 and differ only in FLIPX. Each
		// puts two MUSHROOM ahead of six STARFISH.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.TOP, 2, 2, FLAG.FLIPX, SPEED, 88f);


		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		

		// wave 2
		wave = XDatabase.AddWave(stage, 0);
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.TOP, 2, 2, FLAG.NONE, SPEED, 88f);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		

		// wave 3
		wave = XDatabase.AddWave(stage, 0);
		// Waves 3 and 4 use UPPER, 1, 1. Both set FLIPY and differ in FLIPX. Each opens with one
		// SNAIL and two MUSHROOM ahead of five STARFISH.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.UPPER, 1, 1, FLAG.FLIPX | FLAG.FLIPY, SPEED, 88f);


		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		

		// wave 4
		wave = XDatabase.AddWave(stage, 0);
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.UPPER, 1, 1, FLAG.FLIPY, SPEED, 88f);

		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		
		
		// wave 5
		wave = XDatabase.AddWave(stage, 0);
		formation = XDatabase.AddFormationHome(wave, 0);

		// Unlike earlier grids, types vary within a row. At y = 8 a BUTTERFLY sits at x = 0
		// between SNAIL; at y = 6 three SNAIL fill x = -2 to 2 between MUSHROOM; at y = 4 three
		// MUSHROOM fill x = -2 to 2 between STARFISH. The rows total 3 + 5 + 7 + 7 + 7 = 29.
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	new JIntVector2(-2, 10));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	new JIntVector2( 0, 10));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	new JIntVector2( 2, 10));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2(-4, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2(-2, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 		new JIntVector2( 0, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2( 2, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2( 4, 8));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  	new JIntVector2(-6, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  	new JIntVector2(-4, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL,  	new JIntVector2(-2, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL,  	new JIntVector2( 0, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL,  	new JIntVector2( 2, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  	new JIntVector2( 4, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  	new JIntVector2( 6, 6));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2(-6, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2(-4, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  	new JIntVector2(-2, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  	new JIntVector2( 0, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  	new JIntVector2( 2, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2( 4, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2( 6, 4));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2(-6, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2(-4, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2(-2, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2( 0, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2( 2, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2( 4, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2( 6, 2));
		
		return stage;
	}
	
	/// <summary>
	/// Stage 1_7 has four waves: one with two fly formations of seven, two fly waves of nine, and a
	/// home grid of 25, for 57 enemies. OWL appears for the first time, in the home grid.
	/// </summary>
	static XStageInfo ConstructStageInfo_1_7()
	{
		XStageInfo stage = new XStageInfo();
		
		XWaveInfo wave;
		XFormationInfo formation;
		
		// wave 1
		wave = XDatabase.AddWave(stage, 0);
		// Both formations of wave 1 use UPPER, 8, 4 and FLIPY, and the second adds FLIPX. AddEnemy
		// calls made before the second AddFormationFly go into the first formation; those made
		// after it go into the second.
		formation = XDatabase.AddFormationFly(wave, 0,  ENTRYTYPE.UPPER, 8, 4, FLAG.FLIPY, SPEED, 88f);


		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);

		formation = XDatabase.AddFormationFly(wave, 0,  ENTRYTYPE.UPPER, 8, 4, FLAG.FLIPX | FLAG.FLIPY, SPEED, 88f);


		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		

		// wave 2
		wave = XDatabase.AddWave(stage, 0);
		// Waves 2 and 3 open with one BUTTERFLY and one SNAIL. This is the first BUTTERFLY in a
		// fly formation in this episode. Each wave has 2 + 3 + 4 = 9 enemies and uses TOP, 3, 1.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.TOP, 3, 1, FLAG.NONE, SPEED, 88f);

		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);

		// wave 3
		wave = XDatabase.AddWave(stage, 0);
		// This matches wave 2 except for FLIPX.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.TOP, 3, 1, FLAG.FLIPX, SPEED, 88f);

		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		

		// wave 4
		wave = XDatabase.AddWave(stage, 0);
		formation = XDatabase.AddFormationHome(wave, 0);
		
		// The OWL top row uses x = -3, 0, 3, a step of 3 instead of 2. The MUSHROOM row at y = 4
		// is listed from x = 5 down to -5, the reverse of the other rows. The rows hold 3 + 5 + 5
		// + 6 + 6 = 25.
		XDatabase.AddEnemy(formation, ENEMYTYPE.OWL, 	new JIntVector2(-3, 10));
		XDatabase.AddEnemy(formation, ENEMYTYPE.OWL, 	new JIntVector2( 0, 10));
		XDatabase.AddEnemy(formation, ENEMYTYPE.OWL, 	new JIntVector2( 3, 10));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	new JIntVector2(-4, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	new JIntVector2(-2, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	new JIntVector2( 0, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	new JIntVector2( 2, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	new JIntVector2( 4, 8));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2(-4, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2(-2, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2( 0, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2( 2, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2( 4, 6));
		
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  	new JIntVector2( 5, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  	new JIntVector2( 3, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  	new JIntVector2( 1, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  	new JIntVector2(-1, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  	new JIntVector2(-3, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  	new JIntVector2(-5, 4));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2(-5, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2(-3, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2(-1, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2( 1, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2( 3, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2( 5, 2));
		
		return stage;
	}
	
	/// <summary>
	/// Stage 1_8 has four fly waves of eight and a home grid of 27, for 59 enemies.
	/// </summary>
	static XStageInfo ConstructStageInfo_1_8()
	{
		XStageInfo stage = new XStageInfo();

		XWaveInfo wave;
		XFormationInfo formation;
		
		// wave 1
		wave = XDatabase.AddWave(stage, 0);
		// These waves use UPPER with 11 as the first integer. Waves 1 and 2 differ by FLIPX, and
		// each starts with a BUTTERFLY ahead of three MUSHROOM and four STARFISH.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.UPPER, 11, 0, FLAG.FLIPX, SPEED, 88f);

		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		

		// wave 2
		wave = XDatabase.AddWave(stage, 0);
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.UPPER, 11, 0, FLAG.NONE, SPEED, 88f);


		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		
		
		// wave 3
		wave = XDatabase.AddWave(stage, 0);
		// Waves 3 and 4 replace the BUTTERFLY with a SNAIL and use UPPER, 5, 0. Both set FLIPY,
		// and wave 3 adds FLIPX.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.UPPER, 5, 0, FLAG.FLIPX | FLAG.FLIPY, SPEED, 88f);

		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		

		// wave 4
		wave = XDatabase.AddWave(stage, 0);
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.UPPER, 5, 0, FLAG.FLIPY, SPEED, 88f);

		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		
		
		// wave 5
		wave = XDatabase.AddWave(stage, 0);
		formation = XDatabase.AddFormationHome(wave, 0);
		
		// Row sizes are 3, 5, 7, 7 and 5 from y = 10 down to y = 2, so the bottom row is narrower
		// than the two above it. It spans x = -4 to 4, while y = 6 and y = 4 span -6 to 6. The
		// centre three columns of rows y = 8 and y = 6 hold BUTTERFLY.
		XDatabase.AddEnemy(formation, ENEMYTYPE.OWL, 		new JIntVector2(-3, 10));
		XDatabase.AddEnemy(formation, ENEMYTYPE.OWL, 		new JIntVector2( 0, 10));
		XDatabase.AddEnemy(formation, ENEMYTYPE.OWL, 		new JIntVector2( 3, 10));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2(-4, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	new JIntVector2(-2, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	new JIntVector2( 0, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	new JIntVector2( 2, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2( 4, 8));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2(-6, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2(-4, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 		new JIntVector2(-2, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 		new JIntVector2( 0, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 		new JIntVector2( 2, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL,  	new JIntVector2( 4, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2( 6, 6));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  	new JIntVector2(-6, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  	new JIntVector2(-4, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2(-2, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2( 0, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2( 2, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  	new JIntVector2( 4, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  	new JIntVector2( 6, 4));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  	new JIntVector2(-4, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2(-2, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2( 0, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2( 2, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,  	new JIntVector2( 4, 2));
		
		return stage;
	}

	/// <summary>
	/// Stage 1_9 has two fly waves of nine, one wave with two fly formations of seven, and a home
	/// grid of 29, for 61 enemies.
	/// </summary>
	static XStageInfo ConstructStageInfo_1_9()
	{
		XStageInfo stage = new XStageInfo();
		
		XWaveInfo wave;
		XFormationInfo formation;
		
		// wave 1
		wave = XDatabase.AddWave(stage, 0);
		// These waves use TOP with the integers 7 and 1. Waves 1 and 2 differ by FLIPX. Each holds
		// one BUTTERFLY, two SNAIL, three MUSHROOM and three STARFISH.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.TOP, 7, 1, FLAG.NONE, SPEED, 88f);

		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);

		// wave 2
		wave = XDatabase.AddWave(stage, 0);
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.TOP, 7, 1, FLAG.FLIPX, SPEED, 88f);

		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		

		// wave 3
		wave = XDatabase.AddWave(stage, 0);
		// Wave 3 builds two formations on the same wave, both with UPPER, 9, 3 and FLIPY; the
		// second adds FLIPX. Each formation has one MUSHROOM and six STARFISH.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.UPPER, 9, 3, FLAG.FLIPY, SPEED, 88f);

		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);

		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.UPPER, 9, 3, FLAG.FLIPX | FLAG.FLIPY, SPEED, 88f);

		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		

		// wave 4
		wave = XDatabase.AddWave(stage, 0);
		formation = XDatabase.AddFormationHome(wave, 0);
		
		// Row y = 8 has seven enemies with a BUTTERFLY at x = 0. Row y = 6 has six on odd x,
		// listed from 5 down to -5. Row y = 4 has seven with BUTTERFLY at -2 to 2, and row y = 2
		// has six MUSHROOM on odd x. The total is 3 + 7 + 6 + 7 + 6 = 29.
		XDatabase.AddEnemy(formation, ENEMYTYPE.OWL, 		new JIntVector2(-3, 10));
		XDatabase.AddEnemy(formation, ENEMYTYPE.OWL, 		new JIntVector2( 0, 10));
		XDatabase.AddEnemy(formation, ENEMYTYPE.OWL, 		new JIntVector2( 3, 10));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2(-6, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2(-4, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2(-2, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 		new JIntVector2( 0, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2( 2, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2( 4, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2( 6, 8));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2(5, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2(3, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY,  new JIntVector2(1, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY,  new JIntVector2(-1, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2(-3, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2(-5, 6));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2(-6, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH,  	new JIntVector2(-4, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	new JIntVector2(-2, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	new JIntVector2( 0, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	new JIntVector2( 2, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	new JIntVector2( 4, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	new JIntVector2( 6, 4));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	new JIntVector2(-5, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	new JIntVector2(-3, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	new JIntVector2(-1, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	new JIntVector2( 1, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	new JIntVector2( 3, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	new JIntVector2( 5, 2));
		
		return stage;
	}
	
	/// <summary>
	/// Stage 1_10 has four fly waves of eight and a home grid of 31, the largest in this episode,
	/// for 63 enemies.
	/// </summary>
	static XStageInfo ConstructStageInfo_1_10()
	{
		XStageInfo stage = new XStageInfo();
		
		XWaveInfo wave;
		XFormationInfo formation;
		
		// wave 1
		wave = XDatabase.AddWave(stage, 0);
		// Waves 1 and 2 use UPPER with 12, the largest first integer in the file. Both set FLIPY
		// and differ in FLIPX.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.UPPER, 12, 0, FLAG.FLIPX | FLAG.FLIPY, SPEED, 88f);


		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		
		// wave 2
		wave = XDatabase.AddWave(stage, 0);
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.UPPER, 12, 0, FLAG.FLIPY, SPEED, 88f);


		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		

		// wave 3
		wave = XDatabase.AddWave(stage, 0);
		// Waves 3 and 4 use UPPER, 2, 1 and differ only in FLIPX. Each has two SNAIL and two
		// MUSHROOM ahead of four STARFISH.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.UPPER, 2, 1, FLAG.FLIPX, SPEED, 88f);

		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);

		// wave 4
		wave = XDatabase.AddWave(stage, 0);
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.UPPER, 2, 1, FLAG.NONE, SPEED, 88f);

		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		

		// wave 5
		wave = XDatabase.AddWave(stage, 0);
		formation = XDatabase.AddFormationHome(wave, 0);
		
		// The OWL top row is spaced by 4 (x = -4, 0, 4). Below it, four rows of seven keep one
		// type per column: STARFISH at x = ±6, MUSHROOM at ±4, SNAIL at ±2 and BUTTERFLY at 0.
		// That gives 3 + 7 × 4 = 31 enemies.
		XDatabase.AddEnemy(formation, ENEMYTYPE.OWL, 		new JIntVector2(-4, 10));
		XDatabase.AddEnemy(formation, ENEMYTYPE.OWL, 		new JIntVector2( 0, 10));
		XDatabase.AddEnemy(formation, ENEMYTYPE.OWL, 		new JIntVector2( 4, 10));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	new JIntVector2(-6, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	new JIntVector2(-4, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2(-2, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	new JIntVector2( 0, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2( 2, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	new JIntVector2( 4, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	new JIntVector2( 6, 8));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	new JIntVector2(-6, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	new JIntVector2(-4, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2(-2, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 		new JIntVector2( 0, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2( 2, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	new JIntVector2( 4, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	new JIntVector2( 6, 6));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	new JIntVector2(-6, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	new JIntVector2(-4, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2(-2, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 		new JIntVector2( 0, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2( 2, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	new JIntVector2( 4, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	new JIntVector2( 6, 4));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	new JIntVector2(-6, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	new JIntVector2(-4, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2(-2, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 		new JIntVector2( 0, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2( 2, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	new JIntVector2( 4, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	new JIntVector2( 6, 2));
		
		return stage;
	}

	/// <summary>
	/// Stage 1_11 has fly waves of nine on either side of a wave with two fly formations of seven,
	/// then a home grid of 29, for 61 enemies.
	/// </summary>
	static XStageInfo ConstructStageInfo_1_11()
	{
		XStageInfo stage = new XStageInfo();
		
		XWaveInfo wave;
		XFormationInfo formation;
		
		// wave 1
		wave = XDatabase.AddWave(stage, 0);
		// Waves 1 and 3 match in every argument except the flags, NONE versus FLIPX, even though
		// another wave sits between them. Each has one BUTTERFLY, two SNAIL, two MUSHROOM and four
		// STARFISH.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.TOP, 4, 0, FLAG.NONE, SPEED, 88f);

		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
	
		// wave 2
		wave = XDatabase.AddWave(stage, 0);
		// Both formations of wave 2 use UPPER, 3, 3, and the second adds FLIPX. Each holds two
		// MUSHROOM and five STARFISH.
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.UPPER, 3, 3, FLAG.NONE, SPEED, 88f);

		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);

		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.UPPER, 3, 3, FLAG.FLIPX, SPEED, 88f);

		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		
		// wave 3
		wave = XDatabase.AddWave(stage, 0);
		formation = XDatabase.AddFormationFly(wave, 0, ENTRYTYPE.TOP, 4, 0, FLAG.FLIPX, SPEED, 88f);
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 	null);
	
		// wave 4
		wave = XDatabase.AddWave(stage, 0);
		formation = XDatabase.AddFormationHome(wave, 0);
		
		// The rows hold 3, 6, 7, 7 and 6 enemies. SNAIL caps both ends of every row below the OWL
		// row. Rows y = 6 and y = 4 repeat the same type pattern, with BUTTERFLY at x = -2 to 2.
		XDatabase.AddEnemy(formation, ENEMYTYPE.OWL, 		new JIntVector2(-3, 10));
		XDatabase.AddEnemy(formation, ENEMYTYPE.OWL, 		new JIntVector2( 0, 10));
		XDatabase.AddEnemy(formation, ENEMYTYPE.OWL, 		new JIntVector2( 3, 10));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2(-5, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	new JIntVector2(-3, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	new JIntVector2(-1, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	new JIntVector2( 1, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	new JIntVector2( 3, 8));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2( 5, 8));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2(-6, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 		new JIntVector2(-4, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 		new JIntVector2(-2, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 		new JIntVector2( 0, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 		new JIntVector2( 2, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 		new JIntVector2( 4, 6));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2( 6, 6));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2(-6, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 		new JIntVector2(-4, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 		new JIntVector2(-2, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 		new JIntVector2( 0, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, 		new JIntVector2( 2, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.STARFISH, 		new JIntVector2( 4, 4));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 		new JIntVector2( 6, 4));
		
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL,  	new JIntVector2(-5, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	new JIntVector2(-3, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM, 	new JIntVector2(-1, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,   new JIntVector2( 1, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.MUSHROOM,   new JIntVector2( 3, 2));
		XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL, 	new JIntVector2( 5, 2));
	
		return stage;
	}
	
	/// <summary>
	/// Stage 1_12 has no AddWave call. Only m_bossType is set, to 2, and everything else on the
	/// stage stays as the XStageInfo constructor leaves it. It is last in m_stageList, at index 11.
	/// </summary>
	static XStageInfo ConstructStageInfo_1_12()
	{
		XStageInfo stage = new XStageInfo();
		
		stage.m_bossType = 2; // boss crab
		
		return stage;
	}
}
