/*
 * Builds one episode's data: boss life and drop counts, two delay pairs, caps on attacks and
 * dropped bullets, and an ordered list of twelve stages. ContructEpisodeInfo sets the episode-wide
 * values and then calls the twelve private stage builders in sequence, appending each result. Each
 * stage builder makes waves with XDatabase.AddWave, attaches formations to the current wave, and
 * hands enemies to the current formation. The calls run top to bottom, so the order of lines is
 * the order in which XDatabase receives waves, formations and enemies. Every call starts from a
 * new XEpisodeInfo and new XStageInfo objects.
 */
using UnityEngine;

/// <summary>
/// Static, with no fields apart from the SPEED constant. Nothing is cached between calls, so each
/// call to ContructEpisodeInfo builds the whole episode again instead of reusing an earlier one.
/// </summary>
public static class XDatabaseEp2 {
	
	/// <summary>
	/// Passed by every AddFormationFly call in this file, so changing it changes all fly-in
	/// formations of this episode at once. Being private, it does not affect other classes. The 88
	/// that follows it at each call is a literal repeated by hand, not a shared constant.
	/// </summary>
	private const float SPEED = 320.0f;

	/// <summary>
	/// Entry point for this episode's data. It fills the episode-wide fields first and then appends
	/// the stages. Nothing here checks lengths or ranges, so every number below reaches the rest of
	/// the game exactly as written.
	/// </summary>
	public static XEpisodeInfo ContructEpisodeInfo() {

		XEpisodeInfo info = new XEpisodeInfo();
		// Boss life is a single integer, 120. Nothing in this file scales it by stage.
		info.m_crabLife = 120;
		// Five entries that sum to 5 (0+0+0+4+1). All the weight sits in the last two slots.
		info.m_crabStones = new int[] { 0, 0, 0, 4, 1 };
		// Same length and same total as m_crabStones (0+0+0+1+4 = 5), with the last two counts
		// swapped. The gold table therefore moves the weight from the fourth slot to the fifth.
		info.m_crabStonesGold = new int[] { 0, 0, 0, 1, 4 };
		
		// Both pairs are stored with x smaller than y: 3 < 5.5 for attacks and 12.5 < 32.5 for
		// bullets. The bullet pair's smallest component, 12.5, is larger than the attack pair's
		// largest, 5.5.
		info.m_nextAttackDelay	= new Vector2( 3f, 5.5f );
		info.m_nextBulletDelay	= new Vector2( 12.5f, 32.5f );
		// Integer limits for this episode: 4 attacks and 3 dropped bullets. None of the stage
		// builders below read these values or the delay pairs above.
		info.MaxNumAttacks 		= 4;
		info.MaxNumDropBullets	= 3;
		
		// Stages are appended in numeric order, and this sequence, not the method names, decides
		// each stage's index: stage 2_1 is at index 0 and the boss stage 2_12 at index 11.
		// Inserting a stage in the middle shifts every later index by one. Repeating an Add would
		// put a second, separately built copy of that stage into another slot.
		info.m_stageList.Add( ConstructStageInfo_2_1() );
		info.m_stageList.Add( ConstructStageInfo_2_2() );
		info.m_stageList.Add( ConstructStageInfo_2_3() );
		info.m_stageList.Add( ConstructStageInfo_2_4() );
		info.m_stageList.Add( ConstructStageInfo_2_5() );
		info.m_stageList.Add( ConstructStageInfo_2_6() );
		info.m_stageList.Add( ConstructStageInfo_2_7() );
		info.m_stageList.Add( ConstructStageInfo_2_8() );
		info.m_stageList.Add( ConstructStageInfo_2_9() );
		info.m_stageList.Add( ConstructStageInfo_2_10() );
		info.m_stageList.Add( ConstructStageInfo_2_11() );
		info.m_stageList.Add( ConstructStageInfo_2_12() );
		
		// Returns the filled object. The class keeps no reference to it, so later calls cannot
		// change it.
		return info;
	}
	// ==================================================
	private static XStageInfo ConstructStageInfo_2_1() {
		// First stage: four fly-in waves of nine enemies each, then one wave of 22 in fixed cells,
		// for 36 + 22 = 58 enemies. The fly waves come in two pairs. Within a pair, the calls pass
		// the same integer pair, speed and enemy list, and vary only the flags and, in the second
		// pair, the TOUCH form of the entry type.
		XStageInfo info = new XStageInfo();

		// These locals are reused. Each AddWave result replaces wave, and each formation call
		// replaces formation. Only info is returned, so earlier waves and formations stay
		// reachable only through what the XDatabase calls were given. Every AddEnemy call goes to
		// whichever formation was assigned most recently.
		XWaveInfo		wave;
		XFormationInfo 	formation;
		
		// Every wave and formation in this file passes 0.0f as its first float argument. Enemies
		// in fly formations take no grid cell, and this list is four SNAIL followed by five
		// STARFISH.
		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.TOP, 1, 3, FLAG.NONE, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );

		// Same ENTRYTYPE.TOP, integer pair (1, 3), speed and enemy list as the wave above. Only
		// FLAG.FLIPX differs from FLAG.NONE.
		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.TOP, 1, 3, FLAG.FLIPX, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		// Switches to ENTRYTYPE.UPPER with integer pair (9, 2) and FLAG.FLIPY. One SNAIL is
		// replaced by a RABBIT at the head of the list, so the wave still totals nine (1 + 3 + 5).
		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER, 9, 2, FLAG.FLIPY, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		// Partner of the previous wave. It keeps the pair (9, 2) and the enemy list, but uses the
		// TOUCH form of the entry type and FLAG.FLIPX instead of FLAG.FLIPY.
		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER_TOUCH, 9, 2, FLAG.FLIPX, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		// The stage ends with its fixed-position formation. AddFormationHome is given only the
		// wave and the float, with no entry type, flags or speed. Every enemy added to it carries
		// a JIntVector2 cell.
		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationHome( wave, 0.0f );
		// Rows use even y values (8, 6, 4, 2) and odd x values spaced by 2 around 0. Worked count:
		// 4 RABBIT in row 8 at x = -3, -1, 1, 3. Rows 6, 4 and 2 each hold 6 cells at x = -5 to 5.
		// That gives 4 + 6 + 6 + 6 = 22, and every row is mirror symmetric about x = 0.
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2( -3, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2( -1, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2( 1, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2( 3, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2( -5, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2( -3, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2( -1, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2( 1, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2( 3, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2( 5, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -5, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -3, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -1, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( 1, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( 3, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( 5, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -5, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -3, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -1, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  1, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  3, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  5, 2 ) );

		// The stage holds five waves in the order added: four fly-in waves, then the fixed-cell
		// wave last.
		return info;
	}
	// ==================================================
	private static XStageInfo ConstructStageInfo_2_2() {
		// Second stage: four fly-in waves of nine and a fixed wave of 25, totalling 61. The first
		// two waves use ENTRYTYPE.UPPER with integer pair (1, 0) and differ only in flags. Here
		// FLAG.FLIPX comes first and FLAG.NONE second, the reverse of the first stage's opening
		// pair.
		XStageInfo info = new XStageInfo();
		
		XWaveInfo		wave;
		XFormationInfo 	formation;

		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER, 1, 0, FLAG.FLIPX, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER, 1, 0, FLAG.NONE, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		// The second pair uses ENTRYTYPE.TOP here and its TOUCH form below, both with pair (2, 2).
		// Both lists open with a RABBIT, then three SNAIL and five STARFISH.
		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.TOP, 2, 2, FLAG.FLIPX, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		// Besides the TOUCH entry type, this wave swaps FLAG.FLIPX for FLAG.NONE. The enemy list
		// is unchanged from the wave above.
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.TOP_TOUCH, 2, 2, FLAG.NONE, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );

		wave			= XDatabase.AddWave( info, 0.0f );
		// Only the top row holds RABBIT. SNAIL fills rows 8 and 6, and STARFISH fills rows 4 and
		// 2.
		formation 		= XDatabase.AddFormationHome( wave, 0.0f );
		// Each row is one cell wider than the row above, growing from 3 to 7. Row 10 uses even x
		// (-2, 0, 2), row 8 odd x (-3 to 3), row 6 even (-4 to 4), row 4 odd (-5 to 5) and row 2
		// even (-6 to 6), so neighbouring rows alternate parity. Count: 3 + 4 + 5 + 6 + 7 = 25.
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2( -2, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2(  0, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2(  2, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL,  new JIntVector2( -3, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL,  new JIntVector2( -1, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL,  new JIntVector2(  1, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL,  new JIntVector2(  3, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL,  new JIntVector2( -4, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL,  new JIntVector2( -2, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL,  new JIntVector2(  0, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL,  new JIntVector2(  2, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL,  new JIntVector2(  4, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -5, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -3, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -1, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  1, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  3, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  5, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -6, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -4, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -2, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  0, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  2, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  4, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  6, 2 ) );
		
		return info;
	}
	// ==================================================
	private static XStageInfo ConstructStageInfo_2_3() {
		// Third stage, with BUTTERFLY in the mix. Waves: 9, then a single wave holding two
		// formations of 8 (16), then 9, then a fixed wave of 23, for 57 in all. This is the first
		// stage here where one wave carries two formations.
		XStageInfo info = new XStageInfo();
		
		XWaveInfo		wave;
		XFormationInfo 	formation;
		
		wave			= XDatabase.AddWave( info, 0.0f );
		// Integer pair (4, 1) and FLAG.NONE. The list opens with a BUTTERFLY, then four SNAIL and
		// four STARFISH.
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER, 4, 1, FLAG.NONE, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		// FLAG.REV first appears here. This formation and the next share ENTRYTYPE.TOP, pair (2,
		// 4) and the same eight enemies: three SNAIL and five STARFISH.
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.TOP, 2, 4, FLAG.REV, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		// No AddWave comes before this call, so this formation joins the same wave as the one
		// above; only the local formation is replaced. Flags are combined with |, so FLAG.FLIPX |
		// FLAG.REV passes both bits in one value.
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.TOP, 2, 4, FLAG.FLIPX | FLAG.REV, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		// Partner of the stage's first wave. It uses UPPER_TOUCH instead of UPPER and FLAG.FLIPX
		// instead of FLAG.NONE, with the same pair (4, 1) and the same nine enemies.
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER_TOUCH, 4, 1, FLAG.FLIPX, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationHome( wave, 0.0f );
		// Rows from the top: 3 BUTTERFLY (x -2 to 2), 4 RABBIT (x -3 to 3), 5 SNAIL (x -4 to 4), 6
		// mixed (x -5 to 5) and 5 STARFISH (x -4 to 4). That gives 3 + 4 + 5 + 6 + 5 = 23.
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY, new JIntVector2( -2, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(  0, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(  2, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2( -3, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2( -1, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2(  1, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2(  3, 8 ) );
		// This row is listed from x = 4 down to x = -4, right to left, while the other rows go
		// left to right. The cells are the same either way; only the order in which AddEnemy
		// receives them changes.
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL,  new JIntVector2( 4, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL,  new JIntVector2( 2, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL,  new JIntVector2( 0, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL,  new JIntVector2( -2, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL,  new JIntVector2( -4, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -5, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -3, 4 ) );
		// The two centre cells of row 4 (x = -1 and 1) hold SNAIL and the four outer cells hold
		// STARFISH, so the row stays symmetric about x = 0.
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL,  new JIntVector2( -1, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL,  new JIntVector2(  1, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( 3, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( 5, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -4, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -2, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  0, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  2, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  4, 2 ) );
		
		return info;
	}
	// ==================================================
	private static XStageInfo ConstructStageInfo_2_4() {
		// Fourth stage: four fly-in waves of nine and a fixed wave of 27, 63 enemies in total. The
		// first pair uses UPPER with pair (2, 0). The second pair uses pair (5, 0) with FLAG.REV
		// and adds a RABBIT after the BUTTERFLY, dropping one STARFISH to stay at nine.
		XStageInfo info = new XStageInfo();
		
		XWaveInfo		wave;
		XFormationInfo 	formation;
		
		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER, 2, 0, FLAG.FLIPX, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		// Identical to the wave above except that FLAG.NONE replaces FLAG.FLIPX.
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER, 2, 0, FLAG.NONE, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		// Enemy list: BUTTERFLY, RABBIT, three SNAIL, four STARFISH (1 + 1 + 3 + 4 = 9).
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER, 5, 0, FLAG.REV, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		// Partner of the previous wave. It uses the TOUCH entry type and adds FLAG.FLIPX to
		// FLAG.REV by bitwise OR.
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER_TOUCH, 5, 0, FLAG.FLIPX | FLAG.REV, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationHome( wave, 0.0f );
		// Rows: 5 BUTTERFLY and 5 RABBIT on even x (-4 to 4), two rows of 6 STARFISH on odd x (-5
		// to 5), and 5 SNAIL at the bottom on even x: 5 + 5 + 6 + 6 + 5 = 27. Rows 10 and 8 share
		// the same x values instead of alternating parity.
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY, new JIntVector2( -4, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY, new JIntVector2( -2, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(  0, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(  2, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(  4, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT,  new JIntVector2( -4, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT,  new JIntVector2( -2, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT,  new JIntVector2(  0, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT,  new JIntVector2(  2, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT,  new JIntVector2(  4, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -5, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -3, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -1, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  1, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  3, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  5, 6 ) );
		// Row 4 is entered from x = 5 down to -5, the reverse of row 6 directly above. The cells
		// are unchanged; only the call order differs.
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( 5, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( 3, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( 1, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -1, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -3, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -5, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2( -4, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2( -2, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2(  0, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2(  2, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2(  4, 2 ) );
		
		return info;
	}
	// ==================================================
	private static XStageInfo ConstructStageInfo_2_5() {
		// Fifth stage, where BAT appears in the fixed wave. Waves: one wave with two formations of
		// 8 (16), two waves of nine, then 24 in fixed cells, for 58.
		XStageInfo info = new XStageInfo();
		
		XWaveInfo		wave;
		XFormationInfo 	formation;
		
		wave			= XDatabase.AddWave( info, 0.0f );
		// The enemy list reads the same from both ends: two SNAIL, four STARFISH, two SNAIL.
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER, 8, 3, FLAG.FLIPY, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		
		// Second formation of the same wave. It repeats the first, with FLAG.FLIPX OR-ed onto
		// FLAG.FLIPY.
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER, 8, 3, FLAG.FLIPX | FLAG.FLIPY, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		// Pair (9, 1) with the TOUCH entry type and no flags. The next wave uses plain UPPER with
		// both flip flags, so these two waves differ in entry type and flags while sharing the
		// list: BUTTERFLY, two RABBIT, six STARFISH.
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER_TOUCH, 9, 1, FLAG.NONE, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER, 9, 1, FLAG.FLIPX | FLAG.FLIPY, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationHome( wave, 0.0f );
		// BAT cells sit 3 apart (x = -3, 0, 3), unlike the 2-step spacing of the other rows.
		// Counts from the top: 3 BAT, 4 BUTTERFLY, 5 RABBIT, 6 STARFISH and 6 STARFISH, totalling
		// 24.
		XDatabase.AddEnemy( formation, ENEMYTYPE.BAT, new JIntVector2( -3, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BAT, new JIntVector2( 0, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BAT, new JIntVector2( 3, 10 ) );
		// The BUTTERFLY row is listed from x = 3 down to -3. Its cells match the usual odd-x row
		// of four.
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY, new JIntVector2( 3, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY, new JIntVector2( 1, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY, new JIntVector2( -1, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY, new JIntVector2( -3, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT,  new JIntVector2( -4, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT,  new JIntVector2( -2, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT,  new JIntVector2(  0, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT,  new JIntVector2(  2, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT,  new JIntVector2(  4, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -5, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -3, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -1, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  1, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  3, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  5, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -5, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -3, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -1, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  1, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  3, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  5, 2 ) );

		return info;
	}
	// ==================================================
	private static XStageInfo ConstructStageInfo_2_6() {
		// Sixth stage: four fly-in waves of nine and a fixed wave of 26, 62 in all. The first pair
		// ends its list with a RABBIT. The second pair passes 0 as the first integer argument and
		// opens with a RABBIT.
		XStageInfo info = new XStageInfo();
		
		XWaveInfo		wave;
		XFormationInfo 	formation;
		
		wave			= XDatabase.AddWave( info, 0.0f );
		// Pair (3, 2) with FLAG.FLIPX. The list is BUTTERFLY, three SNAIL, four STARFISH and a
		// trailing RABBIT. The next wave repeats it with TOP_TOUCH and FLAG.NONE.
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.TOP, 3, 2, FLAG.FLIPX, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );

		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.TOP_TOUCH, 3, 2, FLAG.NONE, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		// Pair (0, 4). The zero is passed straight through, and nothing in this file checks it.
		// This wave uses both flip flags, the next uses FLAG.FLIPY alone, and their enemy lists
		// are identical.
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER, 0, 4, FLAG.FLIPX | FLAG.FLIPY, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER, 0, 4, FLAG.FLIPY, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationHome( wave, 0.0f );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BAT, new JIntVector2( -3, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BAT, new JIntVector2(  0, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BAT, new JIntVector2(  3, 10 ) );
		// Rows 8 and 6 mix types by column, with RABBIT outside and BUTTERFLY inside. Row 4 puts
		// SNAIL at the centre. Counts: 3 BAT, 5 (x -4 to 4), 6 (x -5 to 5), 6 and 6, totalling 26.
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2( -4, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY,  new JIntVector2( -2, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY,  new JIntVector2(  0, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY,  new JIntVector2(  2, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2( 4, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT,  new JIntVector2( -5, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT,  new JIntVector2( -3, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY,  new JIntVector2( -1, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY,  new JIntVector2(  1, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2(    3, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2(  5, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -5, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -3, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2( -1, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2(  1, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(   3, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  5, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -5, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -3, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -1, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  1, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  3, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  5, 2 ) );

		return info;
	}
	// ==================================================
	private static XStageInfo ConstructStageInfo_2_7() {
		// Seventh stage: two waves of nine, one wave with two formations of eight, then a fixed
		// wave of 28, for 62. Its first two waves differ in entry type and in flags (FLIPY versus
		// FLIPX), not by a single flag.
		XStageInfo info = new XStageInfo();
		
		XWaveInfo		wave;
		XFormationInfo 	formation;
		
		wave			= XDatabase.AddWave( info, 0.0f );
		// Pair (6, 0). The list is BUTTERFLY, two RABBIT, three STARFISH and three SNAIL, with the
		// SNAIL placed last.
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER, 6, 0, FLAG.FLIPY, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER_TOUCH, 6, 0, FLAG.FLIPX, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		// A single wave with two formations at pair (4, 3): FLAG.NONE here and FLAG.FLIPX in the
		// second. Each has a RABBIT, three SNAIL and four STARFISH.
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.TOP, 4, 3, FLAG.NONE, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.TOP, 4, 3, FLAG.FLIPX, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationHome( wave, 0.0f );
		// No cell uses x = 0 in this layout. BAT sits at -5, -2, 2 and 5, and the other four rows
		// use x = ±2, ±4 and ±6. Counts are 4 + 6 + 6 + 6 + 6 = 28, with more BAT than any earlier
		// fixed wave.
		XDatabase.AddEnemy( formation, ENEMYTYPE.BAT, new JIntVector2( -5, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BAT, new JIntVector2( -2, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BAT, new JIntVector2(  2, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BAT, new JIntVector2(  5, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2( -6, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2( -4, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT,  new JIntVector2( -2, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT,  new JIntVector2(  2, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT,  new JIntVector2(  4, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT,  new JIntVector2(  6, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL,  new JIntVector2( -6, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL,  new JIntVector2( -4, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL,  new JIntVector2( -2, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2(  2, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2(  4, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2(  6, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -6, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -4, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -2, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  2, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  4, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  6, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -6, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -4, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -2, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  2, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  4, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  6, 2 ) );

		return info;
	}
	// ==================================================
	private static XStageInfo ConstructStageInfo_2_8() {
		// Eighth stage: four fly-in waves of nine and a fixed wave of 27, totalling 63. The second
		// pair passes 11 as the first integer argument and lists BUTTERFLY, three STARFISH, three
		// SNAIL and two RABBIT.
		XStageInfo info = new XStageInfo();
		
		XWaveInfo		wave;
		XFormationInfo 	formation;
		
		wave			= XDatabase.AddWave( info, 0.0f );
		// Pair (5, 1) with FLAG.FLIPX. The next wave repeats it with FLAG.NONE and the same
		// ENTRYTYPE.TOP.
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.TOP, 5, 1, FLAG.FLIPX, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );

		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.TOP, 5, 1, FLAG.NONE, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		// Both waves of this pair use UPPER_TOUCH and differ only by FLAG.FLIPX versus FLAG.NONE.
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER_TOUCH, 11, 1, FLAG.FLIPX, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER_TOUCH, 11, 1, FLAG.NONE, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationHome( wave, 0.0f );
		// RABBIT forms a centre wedge that widens by one cell per row: 1 in row 8 (x 0), 2 in row
		// 6 (x ±1) and 3 in row 4 (x -2, 0, 2). BUTTERFLY frames it in rows 8 and 6, and SNAIL in
		// row 4. Counts: 3 + 5 + 6 + 7 + 6 = 27.
		XDatabase.AddEnemy( formation, ENEMYTYPE.BAT, new JIntVector2( -3, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BAT, new JIntVector2(  0, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BAT, new JIntVector2(  3, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY, new JIntVector2( -4, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY,  new JIntVector2( -2, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT,  new JIntVector2(  0, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(  2, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(  4, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY,  new JIntVector2( -5, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY,  new JIntVector2( -3, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT,  new JIntVector2( -1, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT,  new JIntVector2(  1, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY,  new JIntVector2( 3, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY,  new JIntVector2(   5, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2( -6, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2( -4, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2( -2, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2( 0, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2( 2, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL,  new JIntVector2( 4, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL,  new JIntVector2( 6, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -5, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -3, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -1, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  1, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  3, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2(  5, 2 ) );
		
		return info;
	}
	// ==================================================
	private static XStageInfo ConstructStageInfo_2_9() {
		// Ninth stage: two waves of nine, one wave of two formations of eight, and a fixed wave of
		// 28, 62 in all. Its opening pair carries six SNAIL each and no STARFISH.
		XStageInfo info = new XStageInfo();
		
		XWaveInfo		wave;
		XFormationInfo 	formation;
		
		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.TOP, 2, 0, FLAG.NONE, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		// Partner of the wave above: TOP_TOUCH with FLAG.FLIPX, same pair (2, 0) and the same
		// list.
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.TOP_TOUCH, 2, 0, FLAG.FLIPX, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		// Pair (9, 4) with FLIPY here, and FLIPX | FLIPY in the formation added to this same wave
		// below. Both list a RABBIT, two SNAIL and five STARFISH.
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER, 9, 4, FLAG.FLIPY, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER, 9, 4, FLAG.FLIPX | FLAG.FLIPY, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationHome( wave, 0.0f );
		// Rows 6 and 4 reach x = ±6 with seven cells each and swap roles. Row 6 has STARFISH
		// outside and RABBIT inside, while row 4 has SNAIL outside and STARFISH inside. Counts: 3
		// + 5 + 7 + 7 + 6 = 28, and the bottom row is all SNAIL.
		XDatabase.AddEnemy( formation, ENEMYTYPE.BAT, new JIntVector2( -3, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BAT, new JIntVector2(  0, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BAT, new JIntVector2(   3, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2( -4, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY,  new JIntVector2( -2, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY,  new JIntVector2(  0, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY,  new JIntVector2(   2, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT,  new JIntVector2(   4, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH,  new JIntVector2( -6, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH,  new JIntVector2( -4, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2( -2, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2(  0, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2(  2, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH,  new JIntVector2( 4, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH,  new JIntVector2( 6, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2( -6, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2( -4, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -2, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( 0, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( 2, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL,  new JIntVector2( 4, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL,  new JIntVector2( 6, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL,  new JIntVector2( -5, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2( -3, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2( -1, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2( 1, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2( 3, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2( 5, 2 ) );
		
		return info;
	}
	// ==================================================
	private static XStageInfo ConstructStageInfo_2_10() {
		// Tenth stage: four fly-in waves of nine and a fixed wave of 28, for 64, the largest total
		// among these stages (the others range from 57 to 63). The second pair passes 12 as the
		// first integer argument.
		XStageInfo info = new XStageInfo();
		
		XWaveInfo		wave;
		XFormationInfo	formation;
		
		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER, 2, 0, FLAG.FLIPX, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		// Same pair (2, 0) and list as the wave above, with UPPER_TOUCH and FLAG.NONE replacing
		// UPPER and FLAG.FLIPX.
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER_TOUCH, 2, 0, FLAG.NONE, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		// Enemy list: BUTTERFLY, three SNAIL, three STARFISH, two RABBIT. This wave sets both flip
		// flags, and the next sets only FLIPY.
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER, 12, 1, FLAG.FLIPX | FLAG.FLIPY, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER, 12, 1, FLAG.FLIPY, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationHome( wave, 0.0f );
		// Column x = 0 gets a second BAT in row 8, below the one in row 10, so this layout holds
		// four BAT. BUTTERFLY sits at the outer ends of rows 8 to 2, with RABBIT next to it.
		// Counts: 3 + 5 + 7 + 7 + 6 = 28.
		XDatabase.AddEnemy( formation, ENEMYTYPE.BAT, new JIntVector2( -3, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BAT, new JIntVector2(  0, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BAT, new JIntVector2(  3, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY, new JIntVector2( -5, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT,  new JIntVector2( -3, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BAT, new JIntVector2( 0, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2( 3, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(  5, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY,  new JIntVector2( -6, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT,  new JIntVector2( -4, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH,  new JIntVector2( -2, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH,  new JIntVector2( 0, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH,  new JIntVector2( 2, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT,  new JIntVector2(   4, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY, new JIntVector2( 6, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY, new JIntVector2( -6, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2( -4, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( -2, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( 0, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH, new JIntVector2( 2, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2( 4, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY, new JIntVector2( 6, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(  -5, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT,  new JIntVector2( -3, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2( -1, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2( 1, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2( 3, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY, new JIntVector2( 5, 2 ) );
		
		return info;
	}
	// ==================================================
	private static XStageInfo ConstructStageInfo_2_11() {
		// Eleventh and last stage built from waves: one wave of two formations of eight, two waves
		// of nine, then 24 in fixed cells, 58 in all.
		XStageInfo info = new XStageInfo();
		
		XWaveInfo		wave;
		XFormationInfo 	formation;
		
		wave			= XDatabase.AddWave( info, 0.0f );
		// Pair (3, 3). The list is a RABBIT, four SNAIL and three STARFISH, repeated by the second
		// formation of this wave.
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.TOP, 3, 3, FLAG.NONE, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		// Shares the wave with the formation above, with the same TOP entry, pair (3, 3) and enemy
		// list, and FLAG.FLIPX added.
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.TOP, 3, 3, FLAG.FLIPX, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		// This formation lists two BUTTERFLY, two RABBIT, two SNAIL and three STARFISH. Its
		// partner below uses UPPER_TOUCH and FLIPX.
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER, 8, 1, FLAG.FLIPY, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );

		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationFly( wave, 0.0f, ENTRYTYPE.UPPER_TOUCH, 8, 1, FLAG.FLIPX, SPEED, 88 );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		XDatabase.AddEnemy( formation, ENEMYTYPE.STARFISH );
		
		wave			= XDatabase.AddWave( info, 0.0f );
		formation 		= XDatabase.AddFormationHome( wave, 0.0f );
		// BAT fills row 10 (x -3, 0, 3) and the two inner cells of row 8 (x ±2), five in all. Rows
		// 6 to 2 keep BUTTERFLY on the ends and RABBIT next in. Counts: 3 + 4 + 6 + 6 + 5 = 24.
		XDatabase.AddEnemy( formation, ENEMYTYPE.BAT, new JIntVector2( -3, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BAT, new JIntVector2(  0, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BAT, new JIntVector2(  3, 10 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2( -5, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BAT, new JIntVector2( -2, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BAT, new JIntVector2(  2, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2( 5, 8 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY,  new JIntVector2( -6, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT,  new JIntVector2( -4, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2( -2, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2( 2, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT,  new JIntVector2(   4, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY, new JIntVector2( 6, 6 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY, new JIntVector2( -5, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2( -3, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2( -1, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.SNAIL, new JIntVector2( 1, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2( 3, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY, new JIntVector2( 5, 4 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(  -4, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2( -2, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2( 0, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.RABBIT, new JIntVector2( 2, 2 ) );
		XDatabase.AddEnemy( formation, ENEMYTYPE.BUTTERFLY, new JIntVector2( 4, 2 ) );
		
		return info;
	}
	// ==================================================
	private static XStageInfo ConstructStageInfo_2_12() {
		// Boss stage. It sets m_bossType and calls AddWave nowhere, so the returned stage carries
		// no waves or enemies from this file.
		XStageInfo info = new XStageInfo();
		
		// The only m_bossType assignment in this file; stages 2_1 to 2_11 leave it untouched.
		info.m_bossType = 0;
		
		return info;
	}
};
