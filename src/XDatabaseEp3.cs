/*
 * Builds the data for one episode: its top-level crab and timing values, then twelve stages. It
 * does this by calling XDatabase helpers in a fixed chain. AddWave takes a stage and returns a
 * wave, AddFormationFly or AddFormationHome takes that wave and returns a formation, and AddEnemy
 * fills the formation. Nothing is cached or shared between calls: every call to
 * ContructEpisodeInfo creates new stage, wave and formation objects. The only shared state is the
 * two speed constants. The order of the calls inside each method is the order in which waves,
 * formations and enemies are handed to XDatabase.
 */

/// <summary>
/// A static holder with a single public entry point. The twelve private stage builders are reached
/// only through ContructEpisodeInfo, so a new stage must be both written here and added to the list
/// below to take effect.
/// </summary>
public static class XDatabaseEp3
{
		
	/// <summary>
	/// Passed as the speed argument of every flying formation that is alone in its wave, in every
	/// stage of this file. Changing it retunes all of those single-formation waves together. For
	/// example, it affects the first two waves of most stages, and the first and third waves of
	/// stage 3_10.
	/// </summary>
	private const float SPEED_S = 340f;
	/// <summary>
	/// Passed as the speed argument of every flying formation that shares its wave with a second
	/// formation. In this file those paired formations are always mirror twins with identical enemy
	/// lists, so both halves of a pair move at this one value and stay in step.
	/// </summary>
	private const float SPEED_D = 320f;

	/// <summary>
	/// Returns a new XEpisodeInfo on each call; callers that compare or cache results get distinct
	/// objects every time. The method name is spelled as it stands, and callers depend on that
	/// exact spelling. It fills the scalar fields first and then builds the stages, though no step
	/// here reads a value set by an earlier one.
	/// </summary>
	public static XEpisodeInfo ContructEpisodeInfo()
	{
		XEpisodeInfo xEpisodeInfo = new XEpisodeInfo();
		// Set directly to 150. No other code in this file reads or scales it, so this literal is
		// the whole source of the episode's value.
		xEpisodeInfo.m_crabLife = 150;
		// Five slots, with nonzero counts only in the last two (3 and 2), which total five.
		xEpisodeInfo.m_crabStones = new int[]{0, 0, 0, 3, 2};
		// Also five slots, but only the last is nonzero (5). Its total matches the plain array's
		// total of five, although the counts sit in different slots.
		xEpisodeInfo.m_crabStonesGold = new int[]{0, 0, 0, 0, 5};
		// Written as a Vector2 whose x (2.5) is smaller than its y (5.5). Keeping x at or below y
		// preserves that ordering if the pair is read as a lower and an upper bound.
		xEpisodeInfo.m_nextAttackDelay = new UnityEngine.Vector2(2.5f, 5.5f);
		// Same x-below-y layout as the attack pair, with 10 and 30. Both numbers are much larger
		// than those of the attack pair.
		xEpisodeInfo.m_nextBulletDelay = new UnityEngine.Vector2(10f, 30f);
		// Whole-number caps set through properties rather than the m_-prefixed fields used above.
		// Attacks are capped at 5, and the following line caps dropped bullets at 3.
		xEpisodeInfo.MaxNumAttacks = 5;
		xEpisodeInfo.MaxNumDropBullets = 3;
		
		// Stages are added in call order, from 3_1 through 3_12. A stage's position in m_stageList
		// therefore follows the order of these lines, and reordering, inserting or removing a line
		// shifts the position of every later stage.
		xEpisodeInfo.m_stageList.Add(ConstructStageInfo_3_1());
		xEpisodeInfo.m_stageList.Add(ConstructStageInfo_3_2());
		xEpisodeInfo.m_stageList.Add(ConstructStageInfo_3_3());
		xEpisodeInfo.m_stageList.Add(ConstructStageInfo_3_4());
		xEpisodeInfo.m_stageList.Add(ConstructStageInfo_3_5());
		xEpisodeInfo.m_stageList.Add(ConstructStageInfo_3_6());
		xEpisodeInfo.m_stageList.Add(ConstructStageInfo_3_7());
		xEpisodeInfo.m_stageList.Add(ConstructStageInfo_3_8());
		xEpisodeInfo.m_stageList.Add(ConstructStageInfo_3_9());
		xEpisodeInfo.m_stageList.Add(ConstructStageInfo_3_10());
		xEpisodeInfo.m_stageList.Add(ConstructStageInfo_3_11());
		// Added last, so the stage that sets a boss type and builds no waves always sits at the
		// end of the list.
		xEpisodeInfo.m_stageList.Add(ConstructStageInfo_3_12());
		return xEpisodeInfo;
	}

	/// <summary>
	/// Builds four waves. The first two each hold one flying formation of ten enemies. The third
	/// holds a mirrored pair of nine-enemy flying formations. The fourth holds one home formation
	/// of 25 enemies at explicit grid cells. All four AddWave calls and every formation call pass
	/// 0f as their first float argument.
	/// </summary>
	private static XStageInfo ConstructStageInfo_3_1()
	{
		XStageInfo xstageInfo = new XStageInfo();
		// AddWave takes the stage and hands back the XWaveInfo that the next formation call
		// receives. Keeping the returned reference is what ties the formation to this wave rather
		// than to another one.
		XWaveInfo xwaveInfo = XDatabase.AddWave(xstageInfo, 0f);
		// Flying formations pass null as each enemy's position, so their layout comes from the
		// entry type, the two integers (here 7 and 0), the flag, the speed and the final 88f.
		// Every flying formation in this file uses 88f for that last argument.
		XFormationInfo xformationInfo = XDatabase.AddFormationFly(xwaveInfo, 0f, ENTRYTYPE.UPPER, 7, 0, FLAG.NONE, SPEED_S, 88f);
		// These enemies carry no position, so the order of the AddEnemy calls is the only thing
		// that sets one entry apart from another. Here that order is one honeybee, then two
		// snails, then seven mushrooms.
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		// The second wave repeats the first wave's enemy list and integer arguments exactly. It
		// differs only by using UPPER_TOUCH instead of UPPER and by adding FLIPX, so editing one
		// wave's roster without the other breaks the pairing.
		XWaveInfo xwaveInfo2 = XDatabase.AddWave(xstageInfo, 0f);
		XFormationInfo xformationInfo2 = XDatabase.AddFormationFly(xwaveInfo2, 0f, ENTRYTYPE.UPPER_TOUCH, 7, 0, FLAG.FLIPX, SPEED_S, 88f);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		// This wave receives two formations. Both calls pass the same xwaveInfo3, and the second
		// formation differs from the first only by FLIPX.
		XWaveInfo xwaveInfo3 = XDatabase.AddWave(xstageInfo, 0f);
		// Uses SPEED_D like every paired formation in this file. The integers 4 and 3 and the
		// nine-enemy list (2 snails, 3 mushrooms, 4 starfish) are repeated verbatim in its FLIPX
		// twin.
		XFormationInfo xformationInfo3 = XDatabase.AddFormationFly(xwaveInfo3, 0f, ENTRYTYPE.TOP, 4, 3, FLAG.NONE, SPEED_D, 88f);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.STARFISH, null);
		// The mirror twin of the previous formation. Its enemy list must match entry for entry to
		// keep the two halves of the pair symmetric.
		XFormationInfo xformationInfo4 = XDatabase.AddFormationFly(xwaveInfo3, 0f, ENTRYTYPE.TOP, 4, 3, FLAG.FLIPX, SPEED_D, 88f);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.STARFISH, null);
		// The final wave of every regular stage in this file holds a single home formation and no
		// flying formation.
		XWaveInfo xwaveInfo4 = XDatabase.AddWave(xstageInfo, 0f);
		// AddFormationHome takes only the wave and a 0f float. Unlike the flying formations, every
		// enemy added to it comes with an explicit JIntVector2 cell.
		XFormationInfo xformationInfo5 = XDatabase.AddFormationHome(xwaveInfo4, 0f);
		// Cells lie on even rows from y=10 down to y=2 with x steps of 2. Here: 3 honeybees at x =
		// -2, 0, 2 on row 10; 4 honeybees at odd x from -3 to 3 on row 8; then 6 snails, 6
		// mushrooms and 6 mushrooms at odd x from -5 to 5 on rows 6, 4 and 2. That totals 25, and
		// each row is left-right symmetric.
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(-2, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(0, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(2, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(-3, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(-1, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(1, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(3, 8));
		// From this row down, each row has six slots at x = -5, -3, -1, 1, 3, 5. That is two slots
		// wider on each side than row 8, which spans only -3 to 3.
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(-5, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(-3, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(-1, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(1, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(3, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(5, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-5, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-3, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-1, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(1, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(3, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(5, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-5, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-3, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-1, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(1, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(3, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(5, 2));
		// Returns the stage with all four waves already attached through the XDatabase calls
		// above. No other fields of XStageInfo are set here.
		return xstageInfo;
	}

	/// <summary>
	/// Same four-wave shape as stage 3_1. The two single flying formations now use TOP with FLIPX
	/// and FLIPY and hold one honeybee, three snails and six mushrooms. The paired wave uses UPPER
	/// with 3 and 3. The home wave grows its bottom row to seven cells.
	/// </summary>
	private static XStageInfo ConstructStageInfo_3_2()
	{
		XStageInfo xstageInfo = new XStageInfo();
		XWaveInfo xwaveInfo = XDatabase.AddWave(xstageInfo, 0f);
		// FLIPX appears on the first formation here, whereas stage 3_1 opens with FLAG.NONE. The
		// following wave pairs it with FLIPY instead of a second FLIPX.
		XFormationInfo xformationInfo = XDatabase.AddFormationFly(xwaveInfo, 0f, ENTRYTYPE.TOP, 7, 0, FLAG.FLIPX, SPEED_S, 88f);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XWaveInfo xwaveInfo2 = XDatabase.AddWave(xstageInfo, 0f);
		// Same roster and integers as the first wave. Only the flag changes, from FLIPX to FLIPY,
		// so both waves enter the same way apart from that flag.
		XFormationInfo xformationInfo2 = XDatabase.AddFormationFly(xwaveInfo2, 0f, ENTRYTYPE.TOP, 7, 0, FLAG.FLIPY, SPEED_S, 88f);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XWaveInfo xwaveInfo3 = XDatabase.AddWave(xstageInfo, 0f);
		// Nine enemies (2 mushrooms, 5 starfish, 2 snails), with the integers 3 and 3 and SPEED_D.
		// The next formation repeats this list with FLIPX inside the same wave.
		XFormationInfo xformationInfo3 = XDatabase.AddFormationFly(xwaveInfo3, 0f, ENTRYTYPE.UPPER, 3, 3, FLAG.NONE, SPEED_D, 88f);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.SNAIL, null);
		XFormationInfo xformationInfo4 = XDatabase.AddFormationFly(xwaveInfo3, 0f, ENTRYTYPE.UPPER, 3, 3, FLAG.FLIPX, SPEED_D, 88f);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.SNAIL, null);
		XWaveInfo xwaveInfo4 = XDatabase.AddWave(xstageInfo, 0f);
		XFormationInfo xformationInfo5 = XDatabase.AddFormationHome(xwaveInfo4, 0f);
		// Row 10 has 3 jellyfish at x = -2, 0, 2. Row 8 has 4 honeybees at odd x from -3 to 3. Row
		// 6 has 5 snails at even x from -4 to 4. Row 4 has 6 mushrooms at odd x from -5 to 5. Row
		// 2 is below. Rows alternate between even and odd x, so adjacent rows are offset by one
		// column.
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(-2, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(0, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(2, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(-3, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(-1, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(1, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(3, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(-4, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(-2, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(0, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(2, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(4, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-5, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-3, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-1, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(1, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(3, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(5, 4));
		// The widest row in this stage: seven mushrooms at even x from -6 to 6. That brings the
		// home total to 3 + 4 + 5 + 6 + 7 = 25.
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-6, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-4, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-2, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(0, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(2, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(4, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(6, 2));
		return xstageInfo;
	}

	/// <summary>
	/// The stage opens with the paired wave and ends its flying waves with two single TOP_TOUCH
	/// formations, the reverse of the order in stages 3_1 and 3_2. The home formation has 23
	/// enemies, and jellyfish and honeybees are mixed within rows.
	/// </summary>
	private static XStageInfo ConstructStageInfo_3_3()
	{
		XStageInfo xstageInfo = new XStageInfo();
		XWaveInfo xwaveInfo = XDatabase.AddWave(xstageInfo, 0f);
		// Two nine-enemy formations (2 snails, 3 starfish, 4 mushrooms) in the first wave, using
		// the integers 11 and 3. As with every pair here, the second call adds FLIPX and is
		// otherwise identical.
		XFormationInfo xformationInfo = XDatabase.AddFormationFly(xwaveInfo, 0f, ENTRYTYPE.UPPER, 11, 3, FLAG.NONE, SPEED_D, 88f);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XFormationInfo xformationInfo2 = XDatabase.AddFormationFly(xwaveInfo, 0f, ENTRYTYPE.UPPER, 11, 3, FLAG.FLIPX, SPEED_D, 88f);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XWaveInfo xwaveInfo2 = XDatabase.AddWave(xstageInfo, 0f);
		// A single ten-enemy formation (1 honeybee, 4 snails, 5 mushrooms) using TOP_TOUCH with
		// the integers 10 and 0 and SPEED_S.
		XFormationInfo xformationInfo3 = XDatabase.AddFormationFly(xwaveInfo2, 0f, ENTRYTYPE.TOP_TOUCH, 10, 0, FLAG.NONE, SPEED_S, 88f);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XWaveInfo xwaveInfo3 = XDatabase.AddWave(xstageInfo, 0f);
		// FLIPX and FLIPY are combined with a bitwise OR into one flag value. The roster and
		// integers are the same as the previous wave, so this wave differs from it only in that
		// combined flag.
		XFormationInfo xformationInfo4 = XDatabase.AddFormationFly(xwaveInfo3, 0f, ENTRYTYPE.TOP_TOUCH, 10, 0, FLAG.FLIPX | FLAG.FLIPY, SPEED_S, 88f);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XWaveInfo xwaveInfo4 = XDatabase.AddWave(xstageInfo, 0f);
		XFormationInfo xformationInfo5 = XDatabase.AddFormationHome(xwaveInfo4, 0f);
		// Row 10 has 3 jellyfish. Row 8 has honeybees at x = -3 and 3 with jellyfish at -1 and 1.
		// Row 6 has mushrooms at x = ±4 around honeybees at -2, 0 and 2. Row 4 has mushrooms at x
		// = ±5 around snails at -3, -1, 1 and 3. Row 2 has 5 mushrooms at even x from -4 to 4.
		// Total: 23.
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(-2, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(0, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(2, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(-3, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(-1, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(1, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(3, 8));
		// This row is listed from right (x=4) to left (x=-4), unlike the other rows. The calls
		// still pass explicit cells, so this listing order does not by itself change any enemy's
		// cell.
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(4, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(2, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(0, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(-2, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-4, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-5, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(-3, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(-1, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(1, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(3, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(5, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-4, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-2, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(0, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(2, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(4, 2));
		return xstageInfo;
	}

	/// <summary>
	/// Four waves again. The single flying waves come first and use ten-enemy rosters (2 honeybees,
	/// 5 mushrooms, 3 snails). The paired wave holds two ten-enemy formations rather than the nine
	/// used in earlier stages. Sea urchins top the home layout.
	/// </summary>
	private static XStageInfo ConstructStageInfo_3_4()
	{
		XStageInfo xstageInfo = new XStageInfo();
		XWaveInfo xwaveInfo = XDatabase.AddWave(xstageInfo, 0f);
		// Uses the combined FLIPX | FLIPY flag on the very first formation of the stage. The
		// second wave repeats this roster with FLAG.NONE and UPPER_TOUCH.
		XFormationInfo xformationInfo = XDatabase.AddFormationFly(xwaveInfo, 0f, ENTRYTYPE.UPPER, 10, 0, FLAG.FLIPX | FLAG.FLIPY, SPEED_S, 88f);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XWaveInfo xwaveInfo2 = XDatabase.AddWave(xstageInfo, 0f);
		// The roster matches the first wave entry for entry. The entry type changes to UPPER_TOUCH
		// and the flag to NONE, so this wave is not simply an X or Y flip of the first.
		XFormationInfo xformationInfo2 = XDatabase.AddFormationFly(xwaveInfo2, 0f, ENTRYTYPE.UPPER_TOUCH, 10, 0, FLAG.NONE, SPEED_S, 88f);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XWaveInfo xwaveInfo3 = XDatabase.AddWave(xstageInfo, 0f);
		// Ten enemies (1 snail, 4 mushrooms, 5 starfish) using the integers 6 and 3. Its twin
		// below carries ten as well, so this paired wave holds twenty flying enemies.
		XFormationInfo xformationInfo3 = XDatabase.AddFormationFly(xwaveInfo3, 0f, ENTRYTYPE.TOP, 6, 3, FLAG.NONE, SPEED_D, 88f);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.STARFISH, null);
		XFormationInfo xformationInfo4 = XDatabase.AddFormationFly(xwaveInfo3, 0f, ENTRYTYPE.TOP, 6, 3, FLAG.FLIPX, SPEED_D, 88f);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.STARFISH, null);
		XWaveInfo xwaveInfo4 = XDatabase.AddWave(xstageInfo, 0f);
		XFormationInfo xformationInfo5 = XDatabase.AddFormationHome(xwaveInfo4, 0f);
		// Row 10 has 3 sea urchins. Row 8 has honeybees at x = ±4 around snails at -2, 0 and 2.
		// Row 6 has honeybees at -5, -3, 3 and 5 around snails at -1 and 1. The six-mushroom row
		// at odd x and the five-mushroom row at even x follow. Total: 25.
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(-2, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(0, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(2, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(-4, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(-2, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(0, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(2, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(4, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(-5, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(-3, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(-1, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(1, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(3, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(5, 6));
		// Listed from x=5 down to x=-5. The cells are the same as a left-to-right listing; only
		// the AddEnemy call order differs.
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(5, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(3, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(1, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-1, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-3, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-5, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-4, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-2, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(0, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(2, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(4, 2));
		return xstageInfo;
	}

	/// <summary>
	/// Four waves whose single flying formations hold 4 snails, 4 mushrooms and 2 honeybees. The
	/// paired wave mixes FLAG.NONE with FLIPX | FLIPY instead of the usual NONE and FLIPX. The home
	/// formation has 24 enemies, with sea urchins on top and jellyfish below them.
	/// </summary>
	private static XStageInfo ConstructStageInfo_3_5()
	{
		XStageInfo xstageInfo = new XStageInfo();
		XWaveInfo xwaveInfo = XDatabase.AddWave(xstageInfo, 0f);
		// FLIPY alone on the first formation, with the integers 6 and 0. The matching second wave
		// switches to FLIPX and UPPER_TOUCH.
		XFormationInfo xformationInfo = XDatabase.AddFormationFly(xwaveInfo, 0f, ENTRYTYPE.UPPER, 6, 0, FLAG.FLIPY, SPEED_S, 88f);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.HONEYBEE, null);
		XWaveInfo xwaveInfo2 = XDatabase.AddWave(xstageInfo, 0f);
		// The same ten-enemy list and integers as the first wave, under FLIPX and UPPER_TOUCH.
		XFormationInfo xformationInfo2 = XDatabase.AddFormationFly(xwaveInfo2, 0f, ENTRYTYPE.UPPER_TOUCH, 6, 0, FLAG.FLIPX, SPEED_S, 88f);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.HONEYBEE, null);
		XWaveInfo xwaveInfo3 = XDatabase.AddWave(xstageInfo, 0f);
		// Nine enemies (1 snail, 4 mushrooms, 4 starfish) with the integers 3 and 3. The twin in
		// this wave is flipped on both axes rather than on X alone, so the pair is not a plain
		// left-right mirror.
		XFormationInfo xformationInfo3 = XDatabase.AddFormationFly(xwaveInfo3, 0f, ENTRYTYPE.TOP, 3, 3, FLAG.NONE, SPEED_D, 88f);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.STARFISH, null);
		// Shares the wave and the roster with the previous formation. FLIPX | FLIPY is its only
		// difference.
		XFormationInfo xformationInfo4 = XDatabase.AddFormationFly(xwaveInfo3, 0f, ENTRYTYPE.TOP, 3, 3, FLAG.FLIPX | FLAG.FLIPY, SPEED_D, 88f);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.STARFISH, null);
		XWaveInfo xwaveInfo4 = XDatabase.AddWave(xstageInfo, 0f);
		XFormationInfo xformationInfo5 = XDatabase.AddFormationHome(xwaveInfo4, 0f);
		// Row 10 has 3 sea urchins. Row 8 has 4 jellyfish at odd x. Row 6 has honeybees at -4, -2,
		// 2 and 4 around one snail at 0. Row 4 has mushrooms at ±5, honeybees at ±3 and snails at
		// ±1. Row 2 has 6 mushrooms at odd x. Total: 3 + 4 + 5 + 6 + 6 = 24.
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(-2, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(0, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(2, 10));
		// The jellyfish row is listed from x=3 leftward to x=-3. Each call still names its own
		// cell.
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(3, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(1, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(-1, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(-3, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(-4, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(-2, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(0, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(2, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(4, 6));
		// The outer columns at x = ±5 hold mushrooms here and on the row below, so the edges of
		// the two bottom rows match.
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-5, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(-3, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(-1, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(1, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(3, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(5, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-5, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-3, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-1, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(1, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(3, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(5, 2));
		return xstageInfo;
	}

	/// <summary>
	/// The paired wave comes first, followed by two single eight-and-one formations, then the home
	/// wave. Owls appear here for the first time in this episode, on the top row of the home
	/// formation.
	/// </summary>
	private static XStageInfo ConstructStageInfo_3_6()
	{
		XStageInfo xstageInfo = new XStageInfo();
		XWaveInfo xwaveInfo = XDatabase.AddWave(xstageInfo, 0f);
		// TOP_TOUCH with the integers 4 and 3 and FLIPY. Nine enemies: 2 snails, 5 mushrooms and 2
		// starfish. Its twin adds FLIPX on top of FLIPY.
		XFormationInfo xformationInfo = XDatabase.AddFormationFly(xwaveInfo, 0f, ENTRYTYPE.TOP_TOUCH, 4, 3, FLAG.FLIPY, SPEED_D, 88f);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.STARFISH, null);
		// The same roster in the same wave, flagged FLIPX | FLIPY. Compared with its partner, only
		// the X flip differs.
		XFormationInfo xformationInfo2 = XDatabase.AddFormationFly(xwaveInfo, 0f, ENTRYTYPE.TOP_TOUCH, 4, 3, FLAG.FLIPX | FLAG.FLIPY, SPEED_D, 88f);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.STARFISH, null);
		XWaveInfo xwaveInfo2 = XDatabase.AddWave(xstageInfo, 0f);
		// The integers 8 and 1 with FLIPX | FLIPY. Ten enemies: 2 honeybees, 4 snails and 4
		// mushrooms. The next wave repeats this list unflipped.
		XFormationInfo xformationInfo3 = XDatabase.AddFormationFly(xwaveInfo2, 0f, ENTRYTYPE.UPPER, 8, 1, FLAG.FLIPX | FLAG.FLIPY, SPEED_S, 88f);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XWaveInfo xwaveInfo3 = XDatabase.AddWave(xstageInfo, 0f);
		// The same roster, entry type and integers as the previous wave, with FLAG.NONE.
		XFormationInfo xformationInfo4 = XDatabase.AddFormationFly(xwaveInfo3, 0f, ENTRYTYPE.UPPER, 8, 1, FLAG.NONE, SPEED_S, 88f);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XWaveInfo xwaveInfo4 = XDatabase.AddWave(xstageInfo, 0f);
		XFormationInfo xformationInfo5 = XDatabase.AddFormationHome(xwaveInfo4, 0f);
		// The owls on row 10 sit at x = -3, 0 and 3, a spacing of three rather than the two used
		// elsewhere in the grid. Below them are rows of 5, 6, 5 and 6 at alternating even and odd
		// x, for a total of 25.
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.OWL, new JIntVector2(-3, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.OWL, new JIntVector2(0, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.OWL, new JIntVector2(3, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-4, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(-2, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(0, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(2, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(4, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-5, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-3, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(-1, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(1, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(3, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(5, 6));
		// Row 4 is mushroom, snail, jellyfish, snail, mushroom at even x from -4 to 4. It centres
		// a jellyfish at x=0, matching the jellyfish pair at x = ±1 on row 6.
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-4, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(-2, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(0, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(2, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(4, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-5, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-3, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(-1, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(1, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(3, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(5, 2));
		return xstageInfo;
	}

	/// <summary>
	/// Three flying waves and a 26-enemy home formation. In the home layout the x=0 column is empty
	/// on every row. The left half of row 8 holds sea urchins and the right half holds jellyfish.
	/// </summary>
	private static XStageInfo ConstructStageInfo_3_7()
	{
		XStageInfo xstageInfo = new XStageInfo();
		XWaveInfo xwaveInfo = XDatabase.AddWave(xstageInfo, 0f);
		// Ten enemies in the repeating order honeybee ×2, snail ×2, mushroom ×2, snail ×2,
		// mushroom ×2, with TOP_TOUCH and the integers 11 and 0. Because these enemies have no
		// positions, the call order is the only record of this interleaving.
		XFormationInfo xformationInfo = XDatabase.AddFormationFly(xwaveInfo, 0f, ENTRYTYPE.TOP_TOUCH, 11, 0, FLAG.NONE, SPEED_S, 88f);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XWaveInfo xwaveInfo2 = XDatabase.AddWave(xstageInfo, 0f);
		// Repeats the first wave exactly except for FLIPX. Both formations use SPEED_S, consistent
		// with each being alone in its wave.
		XFormationInfo xformationInfo2 = XDatabase.AddFormationFly(xwaveInfo2, 0f, ENTRYTYPE.TOP_TOUCH, 11, 0, FLAG.FLIPX, SPEED_S, 88f);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XWaveInfo xwaveInfo3 = XDatabase.AddWave(xstageInfo, 0f);
		// The integers 2 and 0. Nine enemies: 2 snails, 3 starfish and 4 mushrooms. The formation
		// is mirrored with FLIPX in the same wave.
		XFormationInfo xformationInfo3 = XDatabase.AddFormationFly(xwaveInfo3, 0f, ENTRYTYPE.UPPER, 2, 0, FLAG.NONE, SPEED_D, 88f);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XFormationInfo xformationInfo4 = XDatabase.AddFormationFly(xwaveInfo3, 0f, ENTRYTYPE.UPPER, 2, 0, FLAG.FLIPX, SPEED_D, 88f);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XWaveInfo xwaveInfo4 = XDatabase.AddWave(xstageInfo, 0f);
		XFormationInfo xformationInfo5 = XDatabase.AddFormationHome(xwaveInfo4, 0f);
		// Only two owls on row 10, at x = -4 and 4. Every other row has six cells at x = ±2, ±4,
		// ±6 and skips x=0.
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.OWL, new JIntVector2(-4, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.OWL, new JIntVector2(4, 10));
		// Row 8 is split by side: sea urchins at x = -6, -4 and -2, jellyfish at 2, 4 and 6. Cell
		// positions are symmetric, but enemy types are not mirrored across x=0 on this row.
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(-6, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(-4, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(-2, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(2, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(4, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(6, 8));
		// Each of the remaining three rows uses a single type across all six cells: honeybees on
		// row 6, snails on row 4 and mushrooms on row 2.
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(-6, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(-4, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(-2, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(2, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(4, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(6, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(-6, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(-4, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(-2, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(2, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(4, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(6, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-6, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-4, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-2, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(2, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(4, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(6, 2));
		return xstageInfo;
	}

	/// <summary>
	/// Four waves. The two single flying formations use the integers 1 and 3, and the paired wave
	/// is the first in this episode to use the REV flag. The home formation holds 27 enemies, with
	/// a honeybee cluster running down the centre.
	/// </summary>
	private static XStageInfo ConstructStageInfo_3_8()
	{
		XStageInfo xstageInfo = new XStageInfo();
		XWaveInfo xwaveInfo = XDatabase.AddWave(xstageInfo, 0f);
		// UPPER_TOUCH with FLIPX and the integers 1 and 3. Ten enemies: 1 honeybee, 4 snails and 5
		// mushrooms. The next wave repeats this with FLAG.NONE.
		XFormationInfo xformationInfo = XDatabase.AddFormationFly(xwaveInfo, 0f, ENTRYTYPE.UPPER_TOUCH, 1, 3, FLAG.FLIPX, SPEED_S, 88f);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XWaveInfo xwaveInfo2 = XDatabase.AddWave(xstageInfo, 0f);
		// Identical to the first wave except that the flag is NONE instead of FLIPX.
		XFormationInfo xformationInfo2 = XDatabase.AddFormationFly(xwaveInfo2, 0f, ENTRYTYPE.UPPER_TOUCH, 1, 3, FLAG.NONE, SPEED_S, 88f);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XWaveInfo xwaveInfo3 = XDatabase.AddWave(xstageInfo, 0f);
		// REV is the only flag on this formation. Its twin combines FLIPX | REV, so the pair
		// differs only by the X flip and both carry REV. Each holds ten enemies: 2 snails, 3
		// mushrooms and 5 starfish.
		XFormationInfo xformationInfo3 = XDatabase.AddFormationFly(xwaveInfo3, 0f, ENTRYTYPE.TOP, 2, 4, FLAG.REV, SPEED_D, 88f);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.STARFISH, null);
		// Shares the wave with the REV formation and has the same ten-enemy list. Dropping REV
		// from one twin but not the other would make the two halves differ in more than mirroring.
		XFormationInfo xformationInfo4 = XDatabase.AddFormationFly(xwaveInfo3, 0f, ENTRYTYPE.TOP, 2, 4, FLAG.FLIPX | FLAG.REV, SPEED_D, 88f);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.STARFISH, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.STARFISH, null);
		XWaveInfo xwaveInfo4 = XDatabase.AddWave(xstageInfo, 0f);
		XFormationInfo xformationInfo5 = XDatabase.AddFormationHome(xwaveInfo4, 0f);
		// Row 10 has owls at x = -3, 0, 3. Row 8 has sea urchins at x = ±2 and ±4 with a honeybee
		// at 0. Row 6 has jellyfish at ±3 and ±5 with honeybees at ±1. Row 4 has snails at ±4 and
		// ±6 with honeybees at -2, 0 and 2. Row 2 has 6 mushrooms. Total: 27.
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.OWL, new JIntVector2(-3, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.OWL, new JIntVector2(0, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.OWL, new JIntVector2(3, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(-4, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(-2, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(0, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(2, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(4, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(-5, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(-3, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(-1, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(1, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(3, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(5, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(-6, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(-4, 4));
		// Row 4 spans seven cells from x=-6 to 6, so it is wider than the rows above and below it.
		// Its three honeybees line up under the central honeybees of rows 8 and 6.
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(-2, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(0, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(2, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(4, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(6, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-5, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-3, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-1, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(1, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(3, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(5, 2));
		return xstageInfo;
	}

	/// <summary>
	/// The paired wave comes first, with ten enemies per half, followed by two single TOP_TOUCH
	/// waves. The 28-enemy home formation stacks full single-type rows of sea urchins, mushrooms
	/// and snails.
	/// </summary>
	private static XStageInfo ConstructStageInfo_3_9()
	{
		XStageInfo xstageInfo = new XStageInfo();
		XWaveInfo xwaveInfo = XDatabase.AddWave(xstageInfo, 0f);
		// TOP with the integers 7 and 1. Ten enemies: 3 snails and 7 mushrooms. Its FLIPX twin in
		// the same wave repeats the list.
		XFormationInfo xformationInfo = XDatabase.AddFormationFly(xwaveInfo, 0f, ENTRYTYPE.TOP, 7, 1, FLAG.NONE, SPEED_D, 88f);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XFormationInfo xformationInfo2 = XDatabase.AddFormationFly(xwaveInfo, 0f, ENTRYTYPE.TOP, 7, 1, FLAG.FLIPX, SPEED_D, 88f);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XWaveInfo xwaveInfo2 = XDatabase.AddWave(xstageInfo, 0f);
		// TOP_TOUCH with FLIPY and the integers 6 and 0. Ten enemies: 3 honeybees and 7 mushrooms.
		// The next wave changes only the flag, to FLIPX.
		XFormationInfo xformationInfo3 = XDatabase.AddFormationFly(xwaveInfo2, 0f, ENTRYTYPE.TOP_TOUCH, 6, 0, FLAG.FLIPY, SPEED_S, 88f);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XWaveInfo xwaveInfo3 = XDatabase.AddWave(xstageInfo, 0f);
		// Same roster and integers as the previous wave, with FLIPX instead of FLIPY.
		XFormationInfo xformationInfo4 = XDatabase.AddFormationFly(xwaveInfo3, 0f, ENTRYTYPE.TOP_TOUCH, 6, 0, FLAG.FLIPX, SPEED_S, 88f);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XWaveInfo xwaveInfo4 = XDatabase.AddWave(xstageInfo, 0f);
		XFormationInfo xformationInfo5 = XDatabase.AddFormationHome(xwaveInfo4, 0f);
		// Row 10 has owls at -3, 0 and 3. Row 8 has 5 sea urchins at even x from -4 to 4. Row 6
		// has honeybees at ±4 and ±6 around jellyfish at -2, 0 and 2. Row 4 has 7 mushrooms from
		// -6 to 6. Row 2 has 6 snails at odd x. Total: 3 + 5 + 7 + 7 + 6 = 28.
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.OWL, new JIntVector2(-3, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.OWL, new JIntVector2(0, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.OWL, new JIntVector2(3, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(-4, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(-2, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(0, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(2, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(4, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(-6, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(-4, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(-2, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(0, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(2, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(4, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(6, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-6, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-4, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-2, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(0, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(2, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(4, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(6, 4));
		// The bottom row uses odd x from -5 to 5, offset by one column from the seven-wide even
		// rows above it.
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(-5, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(-3, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(-1, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(1, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(3, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(5, 2));
		return xstageInfo;
	}

	/// <summary>
	/// Three flying waves around a paired middle wave. The first and third waves use the same
	/// ten-enemy roster with the integers 1 and 1 and differ only in their flags. The home
	/// formation holds 29 enemies, the largest count among this episode's home formations.
	/// </summary>
	private static XStageInfo ConstructStageInfo_3_10()
	{
		XStageInfo xstageInfo = new XStageInfo();
		XWaveInfo xwaveInfo = XDatabase.AddWave(xstageInfo, 0f);
		// FLIPX | FLIPY, with the same interleaved honeybee, snail and mushroom order as stage
		// 3_7. The third wave repeats this list under FLIPY alone.
		XFormationInfo xformationInfo = XDatabase.AddFormationFly(xwaveInfo, 0f, ENTRYTYPE.TOP, 1, 1, FLAG.FLIPX | FLAG.FLIPY, SPEED_S, 88f);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XWaveInfo xwaveInfo2 = XDatabase.AddWave(xstageInfo, 0f);
		// UPPER with the integers 9 and 1. Nine enemies: 2 snails and 7 mushrooms. Unlike other
		// pairs, neither twin here is unflagged: the first uses FLIPY and the second FLIPX.
		XFormationInfo xformationInfo2 = XDatabase.AddFormationFly(xwaveInfo2, 0f, ENTRYTYPE.UPPER, 9, 1, FLAG.FLIPY, SPEED_D, 88f);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		// Same roster and integers as its partner in this wave, but flagged FLIPX rather than
		// FLIPY. The two halves therefore differ by more than a single left-right mirror.
		XFormationInfo xformationInfo3 = XDatabase.AddFormationFly(xwaveInfo2, 0f, ENTRYTYPE.UPPER, 9, 1, FLAG.FLIPX, SPEED_D, 88f);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XWaveInfo xwaveInfo3 = XDatabase.AddWave(xstageInfo, 0f);
		// Same entry type, integers and enemy order as the first wave, flagged FLIPY only.
		// Dropping FLIPX is the only difference between the two waves.
		XFormationInfo xformationInfo4 = XDatabase.AddFormationFly(xwaveInfo3, 0f, ENTRYTYPE.TOP, 1, 1, FLAG.FLIPY, SPEED_S, 88f);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XWaveInfo xwaveInfo4 = XDatabase.AddWave(xstageInfo, 0f);
		XFormationInfo xformationInfo5 = XDatabase.AddFormationHome(xwaveInfo4, 0f);
		// Row 10 has owls at -3, 0 and 3. Row 8 has jellyfish at ±5 around 4 sea urchins at odd x.
		// Rows 6 and 4 both centre honeybees at -2, 0 and 2, with jellyfish and mushrooms
		// respectively at ±4 and ±6. Row 2 has mushrooms at ±5 around 4 snails. Total: 29.
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.OWL, new JIntVector2(-3, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.OWL, new JIntVector2(0, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.OWL, new JIntVector2(3, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(-5, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(-3, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(-1, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(1, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(3, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(5, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(-6, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(-4, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(-2, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(0, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(2, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(4, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(6, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-6, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-4, 4));
		// This row repeats the honeybee centre of the row above, at x = -2, 0 and 2, so the
		// honeybees form a three-by-two block in the middle of the grid.
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(-2, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(0, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(2, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(4, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(6, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(-5, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(-3, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(-1, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(1, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(3, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.MUSHROOM, new JIntVector2(5, 2));
		return xstageInfo;
	}

	/// <summary>
	/// The last regular stage. The single flying waves use REV with the integers 12 and 2, and the
	/// paired wave uses TOP_TOUCH with FLIPY. The home formation spreads from x=-7 to 7 and holds
	/// four owls in the central column area.
	/// </summary>
	private static XStageInfo ConstructStageInfo_3_11()
	{
		XStageInfo xstageInfo = new XStageInfo();
		XWaveInfo xwaveInfo = XDatabase.AddWave(xstageInfo, 0f);
		// UPPER_TOUCH, REV and SPEED_S. Ten enemies: 1 jellyfish, 1 honeybee, 4 snails and 4
		// mushrooms. It is the only flying roster in this episode that includes a jellyfish.
		XFormationInfo xformationInfo = XDatabase.AddFormationFly(xwaveInfo, 0f, ENTRYTYPE.UPPER_TOUCH, 12, 2, FLAG.REV, SPEED_S, 88f);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.JELLYFISH, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo, ENEMYTYPE.MUSHROOM, null);
		XWaveInfo xwaveInfo2 = XDatabase.AddWave(xstageInfo, 0f);
		// Same roster as the first wave, with FLIPX added to REV through bitwise OR.
		XFormationInfo xformationInfo2 = XDatabase.AddFormationFly(xwaveInfo2, 0f, ENTRYTYPE.UPPER_TOUCH, 12, 2, FLAG.FLIPX | FLAG.REV, SPEED_S, 88f);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.JELLYFISH, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.HONEYBEE, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo2, ENEMYTYPE.MUSHROOM, null);
		XWaveInfo xwaveInfo3 = XDatabase.AddWave(xstageInfo, 0f);
		// TOP_TOUCH with the integers 10 and 3 and FLIPY. Nine enemies: 3 snails and 6 mushrooms.
		// Its twin adds FLIPX, so the pair differs only by the X flip.
		XFormationInfo xformationInfo3 = XDatabase.AddFormationFly(xwaveInfo3, 0f, ENTRYTYPE.TOP_TOUCH, 10, 3, FLAG.FLIPY, SPEED_D, 88f);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo3, ENEMYTYPE.MUSHROOM, null);
		XFormationInfo xformationInfo4 = XDatabase.AddFormationFly(xwaveInfo3, 0f, ENTRYTYPE.TOP_TOUCH, 10, 3, FLAG.FLIPX | FLAG.FLIPY, SPEED_D, 88f);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.SNAIL, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XDatabase.AddEnemy(xformationInfo4, ENEMYTYPE.MUSHROOM, null);
		XWaveInfo xwaveInfo4 = XDatabase.AddWave(xstageInfo, 0f);
		XFormationInfo xformationInfo5 = XDatabase.AddFormationHome(xwaveInfo4, 0f);
		// Row 10 has sea urchins at ±3 and ±5 with an owl at 0. Row 8 has snails at ±7, honeybees
		// at ±5 and owls at ±2. Row 6 has snails at ±6, honeybees at ±4 and an owl at 0. Row 4 has
		// snails at ±5, honeybees at ±3 and jellyfish at ±1. Row 2 has snails at ±4, honeybees at
		// ±2 and a jellyfish at 0. Total: 27.
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(-5, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(-3, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.OWL, new JIntVector2(0, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(3, 10));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SEAURCHIN, new JIntVector2(5, 10));
		// x = -7 and 7 are the outermost cells used in this episode. Snails occupy the outer edge
		// of every row from 8 down, moving one column inward per row (7, 6, 5, 4).
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(-7, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(-5, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.OWL, new JIntVector2(-2, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.OWL, new JIntVector2(2, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(5, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(7, 8));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(-6, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(-4, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.OWL, new JIntVector2(0, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(4, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(6, 6));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(-5, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(-3, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(-1, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(1, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(3, 4));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(5, 4));
		// The bottom row narrows to five cells, from x=-4 to 4. Together with the rows above it,
		// the snails and honeybees form inward-sloping diagonals down each side.
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(-4, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(-2, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.JELLYFISH, new JIntVector2(0, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.HONEYBEE, new JIntVector2(2, 2));
		XDatabase.AddEnemy(xformationInfo5, ENEMYTYPE.SNAIL, new JIntVector2(4, 2));
		return xstageInfo;
	}

	/// <summary>
	/// Creates a stage, sets m_bossType to 1 and adds no waves or formations, so nothing in this
	/// file gives it enemies. Its other fields keep whatever values XStageInfo's constructor gives
	/// them.
	/// </summary>
	private static XStageInfo ConstructStageInfo_3_12()
	{
		XStageInfo xstageInfo = new XStageInfo();
		// The only place in this file where m_bossType is written. Every other stage leaves it at
		// XStageInfo's default.
		xstageInfo.m_bossType = 1;
		return xstageInfo;
	}
}
