/*
 * Builds the fixed data for episode five: one XEpisodeInfo holding tuning values and a list of
 * twelve stages. ContructEpisodeInfo creates the episode, then calls the twelve stage builders in
 * a fixed sequence and appends each result to m_stageList. Each stage builder creates a new
 * XStageInfo and fills it through the XDatabase helpers. AddWave hangs a wave on the stage,
 * AddFormationFly or AddFormationHome hangs a formation on a wave, and AddEnemy adds one enemy to
 * a formation. Nothing is cached, so every call builds a new object graph. Stages 5_1 to 5_11 have
 * four waves each, and stage 5_12 sets only m_bossType.
 */
using UnityEngine;

/// <summary>
/// The class has no fields besides three private constants, so it keeps no state between calls and
/// its builders can run in any order. The one public entry point is ContructEpisodeInfo; every
/// stage builder is private and is reached only through it.
/// </summary>
public static class XDatabaseEp5
{
    /// <summary>
    /// Passed only to fly formations that are alone in their wave. Stages 5_1 to 5_11 each have two
    /// such waves, so this constant feeds 22 calls, and changing it retunes all of them together.
    /// As a const with no access modifier it is private to this class and is compiled into each
    /// call site.
    /// </summary>
    const float SPEED_S = 340.0f;
    /// <summary>
    /// Passed only to fly formations that share their wave with exactly one other formation. Stages
    /// 5_1 to 5_10 each have one such paired wave, so this constant feeds 20 calls.
    /// </summary>
    const float SPEED_D = 300.0f;
    /// <summary>
    /// Passed only to the four fly formations that make up wave2 of stage 5_11. Compared by value,
    /// 340 &gt; 300 &gt; 280: the more formations a wave holds, the smaller the speed value passed
    /// here.
    /// </summary>
    const float SPEED_Q = 280.0f;
    
    /// <summary>
    /// Returns a fresh episode holding its tuning values and all twelve stages. The stage builders
    /// run in a fixed order, so m_stageList index i holds stage 5_(i+1). For example, index 0 comes
    /// from ConstructStageInfo_5_1 and index 11 from ConstructStageInfo_5_12. Each call allocates
    /// new objects, so a caller may change the returned episode without affecting what a later call
    /// returns.
    /// </summary>
    public static XEpisodeInfo ContructEpisodeInfo()
    {
        XEpisodeInfo einfo = new XEpisodeInfo();
        // The fields set from here to the stage list are literals. None of them depends on the
        // stages built below, so these assignments and the list appends could run in either order.
        einfo.m_crabLife = 180;
        // This array and m_crabStonesGold below both have five entries. Their nonzero values sit
        // at the end: 2 and 3 here, and a single 6 as the last gold entry. The totals are 5 here
        // and 6 for the gold array.
        einfo.m_crabStones = new int[]{ 0, 0, 0, 2, 3 };
        einfo.m_crabStonesGold = new int[]{ 0, 0, 0, 0, 6 };

        // Both delay vectors hold two floats with x smaller than y. For the attack delay the
        // values are 2.5 and 5.0, a span of 2.5. For the bullet delay below they are 7.5 and 27.5,
        // a span of 20.0.
        einfo.m_nextAttackDelay = new Vector2( 2.5f, 5.0f );
        einfo.m_nextBulletDelay = new Vector2( 7.5f, 27.5f );
        // These two counts are set through members without the m_ prefix that the other fields
        // use. The values are 6 for attacks and 4 for dropped bullets.
        einfo.MaxNumAttacks = 6;
        einfo.MaxNumDropBullets = 4;
        

        // The twelve appends run in this order, so reordering these lines reorders the stage list.
        // m_stageList must already be non-null when XEpisodeInfo is constructed, because nothing
        // here creates it and Add on a null list throws.
        einfo.m_stageList.Add( ConstructStageInfo_5_1() );
        einfo.m_stageList.Add( ConstructStageInfo_5_2() );
        einfo.m_stageList.Add( ConstructStageInfo_5_3() );
        einfo.m_stageList.Add( ConstructStageInfo_5_4() );
        einfo.m_stageList.Add( ConstructStageInfo_5_5() );
        einfo.m_stageList.Add( ConstructStageInfo_5_6() );
        einfo.m_stageList.Add( ConstructStageInfo_5_7() );
        einfo.m_stageList.Add( ConstructStageInfo_5_8() );
        einfo.m_stageList.Add( ConstructStageInfo_5_9() );
        einfo.m_stageList.Add( ConstructStageInfo_5_10() );
        einfo.m_stageList.Add( ConstructStageInfo_5_11() );
        einfo.m_stageList.Add( ConstructStageInfo_5_12() );
        
        return einfo;
    }
    /// <summary>
    /// Builds stage 5_1 from four waves: two lone fly formations of 11 enemies each, one wave of
    /// two fly formations of 9 enemies each, and one home formation of 25 enemies. The total is 11
    /// + 11 + 18 + 25 = 65 enemies. All stages from 5_1 to 5_11 follow this four-wave outline,
    /// though some put the two-formation wave first.
    /// </summary>
    static XStageInfo ConstructStageInfo_5_1()
    {
        XStageInfo sinfo = new XStageInfo();

        // Every AddWave call in this file passes 0.0f. The second argument of every formation call
        // is also 0.0f, so these values never tell one wave or formation apart from another.
        XWaveInfo wave0 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // The arguments are, in order: parent wave, 0.0f, entry type, two integers, flags,
            // speed, and 88.0f. The trailing 88.0f is identical in every fly formation in the
            // file. Here the integers are 9 and 1, and the speed is SPEED_S because this formation
            // is alone in its wave.
            XFormationInfo formation = XDatabase.AddFormationFly(wave0, 0.0f, ENTRYTYPE.TOP, 9, 1, FLAG.NONE, SPEED_S, 88.0f);
            // Adds 11 enemies: 1 JELLYFISH, 4 RABBIT, 5 SNAIL and 1 BUTTERFLY. Every lone fly
            // formation in this file holds exactly 11 enemies, although the mix of types varies
            // between stages.
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
        }

        XWaveInfo wave1 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // Matches wave0 in entry type, integers, speed and the order of all 11 enemies; only
            // the flags differ. Here FLIPX and FLIPY are combined with bitwise OR instead of NONE.
            // In every stage the two lone waves share their entry type and integer pair in this
            // way.
            XFormationInfo formation = XDatabase.AddFormationFly(wave1, 0.0f, ENTRYTYPE.TOP, 9, 1, FLAG.FLIPX|FLAG.FLIPY, SPEED_S, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
        }

        XWaveInfo wave2 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // Two formations share this wave. Both use SPEED_D, entry type UPPER_TOUCH and
            // integers 1 and 3, and they differ only in flags: NONE here and FLIPX in the next
            // block. The bare braces give each block its own scope, so each can declare a local
            // named formation.
            XFormationInfo formation = XDatabase.AddFormationFly(wave2, 0.0f, ENTRYTYPE.UPPER_TOUCH, 1, 3, FLAG.NONE, SPEED_D, 88.0f);
            // Adds 9 enemies: 1 BUTTERFLY, 2 RABBIT and 6 SNAIL. Each formation in a two-formation
            // wave in this file holds 9 enemies, so the wave adds 18.
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
        }
        {
            // Repeats the block above with the same enemy sequence. The only change is FLIPX in
            // place of NONE.
            XFormationInfo formation = XDatabase.AddFormationFly(wave2, 0.0f, ENTRYTYPE.UPPER_TOUCH, 1, 3, FLAG.FLIPX, SPEED_D, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
        }

        XWaveInfo wave3 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // The last wave of stages 5_1 to 5_11 holds one home formation, created from just the
            // wave and 0.0f. Unlike fly formations, every enemy added to it below carries an
            // explicit JIntVector2 cell.
            XFormationInfo formation = XDatabase.AddFormationHome(wave3, 0.0f);
            // Home cells use y = 10, 8, 6, 4 and 2 in every home formation in this file, with x
            // between -7 and 7. In this stage the rows grow by one from top to bottom: 3, 4, 5, 6
            // and 7 enemies, 25 in all. Each row is symmetric about x = 0.
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(-2, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(0, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(2, 10));
            // The four SNAIL_RED sit at odd x (-3, -1, 1, 3), while the rows above and below use
            // even x. This gives a staggered layout.
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(-3, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(-1, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(1, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(3, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-4, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-2, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(0, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(2, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(4, 6));
            // Six SQUID at odd x from -5 to 5 form the second-widest row.
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(-5, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(-3, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(-1, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(1, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(3, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(5, 4));
            // Seven RABBIT at even x from -6 to 6 form the widest row of this layout.
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT, new JIntVector2(-6, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT, new JIntVector2(-4, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT, new JIntVector2(-2, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT, new JIntVector2(0, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT, new JIntVector2(2, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT, new JIntVector2(4, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT, new JIntVector2(6, 2));
        }

        // Only sinfo is returned; the wave and formation locals are dropped. Everything built
        // above therefore reaches the caller only through what the XDatabase helpers recorded on
        // sinfo. The same holds for every stage builder in this class.
        return sinfo;
    }
    /// <summary>
    /// Stage 5_2 keeps the 5_1 outline. It has two lone UPPER_TOUCH fly formations of 11 with
    /// integers 0 and 1, a TOP_TOUCH pair of 9 each with integers 3 and 3, and a home formation of
    /// 27. The total is 11 + 11 + 18 + 27 = 67 enemies.
    /// </summary>
    static XStageInfo ConstructStageInfo_5_2()
    {
        XStageInfo sinfo = new XStageInfo();

        XWaveInfo wave0 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // Adds 11 enemies: 1 JELLYFISH, 2 BUTTERFLY, 4 SNAIL and 4 RABBIT. The flags are FLIPX
            // here and NONE in wave1, the opposite order to stage 5_1, where NONE came first.
            XFormationInfo formation = XDatabase.AddFormationFly(wave0, 0.0f, ENTRYTYPE.UPPER_TOUCH, 0, 1, FLAG.FLIPX, SPEED_S, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
        }

        XWaveInfo wave1 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // Same entry type, integers, speed and 11-enemy sequence as wave0, with the flag set
            // to NONE.
            XFormationInfo formation = XDatabase.AddFormationFly(wave1, 0.0f, ENTRYTYPE.UPPER_TOUCH, 0, 1, FLAG.NONE, SPEED_S, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
        }

        XWaveInfo wave2 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // Both formations of this pair use TOP_TOUCH with integers 3 and 3 at SPEED_D. The
            // second block adds FLIPX and FLIPY together, so the pair differs in two flags. Each
            // formation holds 2 BUTTERFLY, 6 SNAIL and 1 RABBIT.
            XFormationInfo formation = XDatabase.AddFormationFly(wave2, 0.0f, ENTRYTYPE.TOP_TOUCH, 3, 3, FLAG.NONE, SPEED_D, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
        }
        {
            // Same arguments and enemy order as the block above, with FLIPX and FLIPY set
            // together.
            XFormationInfo formation = XDatabase.AddFormationFly(wave2, 0.0f, ENTRYTYPE.TOP_TOUCH, 3, 3, FLAG.FLIPX|FLAG.FLIPY, SPEED_D, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
        }

        XWaveInfo wave3 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // This home formation has 27 cells: three on the top row and four rows of six below
            // it.
            XFormationInfo formation = XDatabase.AddFormationHome(wave3, 0.0f);
            // Three SEAURCHIN sit on the top row at x = -2, 0 and 2. Every lower row uses odd x
            // from -5 to 5.
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(-2, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(0, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(2, 10));
            // Row y = 8 has a JELLYFISH_KING at each end (x = -5 and 5) with four SNAIL_RED
            // between them.
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(-5, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(-3, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(-1, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(1, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(3, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(5, 8));
            // The three lower rows alternate two-cell blocks. Row y = 6 reads BUTTERFLY,
            // BUTTERFLY, SQUID, SQUID, BUTTERFLY, BUTTERFLY. Row y = 4 swaps in SQUID and RABBIT,
            // and row y = 2 swaps in RABBIT and BUTTERFLY, so each type moves position from row to
            // row.
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-5, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-3, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(-1, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(1, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(3, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(5, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(-5, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(-3, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT, new JIntVector2(-1, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT, new JIntVector2(1, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(3, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(5, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT, new JIntVector2(-5, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT, new JIntVector2(-3, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-1, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(1, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT, new JIntVector2(3, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT, new JIntVector2(5, 2));
        }

        return sinfo;
    }
    /// <summary>
    /// Stage 5_3 puts its two-formation wave first. Wave0 is an UPPER_TOUCH pair at SPEED_D,
    /// followed by two lone TOP_TOUCH waves at SPEED_S and then the home formation. Only the order
    /// of the waves changes; the counts are still 18, 11, 11 and 27, for 67 enemies.
    /// </summary>
    static XStageInfo ConstructStageInfo_5_3()
    {
        XStageInfo sinfo = new XStageInfo();

        XWaveInfo wave0 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // Both formations of wave0 use integers 2 and 3. The enemy order is BUTTERFLY, 3
            // SNAIL, 3 RABBIT, 2 SNAIL, so the snails come in two separate runs around the
            // rabbits.
            XFormationInfo formation = XDatabase.AddFormationFly(wave0, 0.0f, ENTRYTYPE.UPPER_TOUCH, 2, 3, FLAG.NONE, SPEED_D, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
        }
        {
            // Same enemy sequence as the block above; the only change is FLIPX in place of NONE.
            XFormationInfo formation = XDatabase.AddFormationFly(wave0, 0.0f, ENTRYTYPE.UPPER_TOUCH, 2, 3, FLAG.FLIPX, SPEED_D, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
        }

        XWaveInfo wave1 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // First appearance of REV in this file, combined here with FLIPX, while wave2 uses REV
            // alone. The integer pair is 3 and 0, and the 11 enemies are 1 JELLYFISH, 3 RABBIT, 4
            // SNAIL and 3 BUTTERFLY.
            XFormationInfo formation = XDatabase.AddFormationFly(wave1, 0.0f, ENTRYTYPE.TOP_TOUCH, 3, 0, FLAG.FLIPX|FLAG.REV, SPEED_S, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
        }

        XWaveInfo wave2 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // Same as wave1 except that FLIPX is dropped; the REV flag and the 11-enemy sequence
            // are kept.
            XFormationInfo formation = XDatabase.AddFormationFly(wave2, 0.0f, ENTRYTYPE.TOP_TOUCH, 3, 0,  FLAG.REV, SPEED_S, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
        }

        XWaveInfo wave3 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // This home formation has 27 cells in rows of 3, 6, 7, 6 and 5, with three PENGUIN at
            // x = -2, 0 and 2 on the top row.
            XFormationInfo formation = XDatabase.AddFormationHome(wave3, 0.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(-2, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(0, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(2, 10));
            // Row y = 8 reads BUTTERFLY, SEAURCHIN, JELLYFISH_KING, JELLYFISH_KING, SEAURCHIN,
            // BUTTERFLY at odd x from -5 to 5, symmetric about x = 0.
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-5, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(-3, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(-1, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(1, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(3, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(5, 8));
            // Row y = 6 is listed from x = 6 down to x = -6, while every other row of this stage
            // runs from low x to high. The cells and types are still symmetric about x = 0: RABBIT
            // at both ends and a JELLYFISH_KING at the center.
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT, new JIntVector2(6, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(4, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(2, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(0, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(-2, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-4, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT, new JIntVector2(-6, 6));
            // Four SNAIL_RED fill the middle of row y = 4, with a BUTTERFLY at each end. Five
            // SQUID at even x from -4 to 4 then close the layout on row y = 2.
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-5, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(-3, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(-1, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(1, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(3, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(5, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(-4, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(-2, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(0, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(2, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(4, 2));
        }

        return sinfo;
    }
    /// <summary>
    /// Stage 5_4 has two lone UPPER_TOUCH waves with integers 4 and 1, a TOP_TOUCH pair with
    /// integers 6 and 3, and a home formation of 28. The total is 11 + 11 + 18 + 28 = 68 enemies.
    /// </summary>
    static XStageInfo ConstructStageInfo_5_4()
    {
        XStageInfo sinfo = new XStageInfo();

        XWaveInfo wave0 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // Adds 11 enemies in the order JELLYFISH, 3 RABBIT, 3 BUTTERFLY, 2 SNAIL, 2 RABBIT, so
            // the five rabbits come in runs of 3 and 2.
            XFormationInfo formation = XDatabase.AddFormationFly(wave0, 0.0f, ENTRYTYPE.UPPER_TOUCH, 4, 1, FLAG.FLIPX, SPEED_S, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
        }

        XWaveInfo wave1 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // Repeats wave0 with FLIPY in place of FLIPX. The two lone waves of this stage
            // therefore differ in both flip flags.
            XFormationInfo formation = XDatabase.AddFormationFly(wave1, 0.0f, ENTRYTYPE.UPPER_TOUCH, 4, 1, FLAG.FLIPY, SPEED_S, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
        }

        XWaveInfo wave2 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // Both formations of the pair set FLIPY, and the second also sets FLIPX. Each holds 2
            // RABBIT, 5 SNAIL and 2 BUTTERFLY.
            XFormationInfo formation = XDatabase.AddFormationFly(wave2, 0.0f, ENTRYTYPE.TOP_TOUCH, 6, 3, FLAG.FLIPY, SPEED_D, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
        }
        {
            XFormationInfo formation = XDatabase.AddFormationFly(wave2, 0.0f, ENTRYTYPE.TOP_TOUCH, 6, 3, FLAG.FLIPX|FLAG.FLIPY, SPEED_D, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
        }

        XWaveInfo wave3 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // This home formation has 28 cells in rows of 4, 5, 6, 7 and 6.
            XFormationInfo formation = XDatabase.AddFormationHome(wave3, 0.0f);
            // Four PENGUIN at odd x from -3 to 3. This is the first home formation in the file
            // with four enemies on row y = 10.
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(-3, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(-1, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(1, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(3, 10));
            // Row y = 8 reads SQUID, three SEAURCHIN, SQUID at even x from -4 to 4.
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(-4, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(-2, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(0, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(2, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(4, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(-5, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(-3, 6));
            // The JELLYFISH_KING cells (-1, 6), (1, 6) and (0, 4) form a triangle at the middle of
            // the layout.
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(-1, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(1, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(3, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(5, 6));
            // Row y = 4 is the widest at seven cells. It has BUTTERFLY pairs at both ends and
            // RABBIT on each side of the central JELLYFISH_KING.
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-6, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-4, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT, new JIntVector2(-2, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(0, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT, new JIntVector2(2, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(4, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(6, 4));
            // The bottom row repeats the y = 2 layout of stage 5_3's row y = 4: a BUTTERFLY at
            // each end with four SNAIL_RED between.
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-5, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(-3, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(-1, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(1, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(3, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(5, 2));
        }

        return sinfo;
    }
    
    /// <summary>
    /// Stage 5_5 sets REV on all four of its fly formations. Both lone formations use TOP with
    /// integers 7 and 2, the pair uses UPPER_TOUCH with integers 3 and 3, and the home formation
    /// has 29 enemies. The total is 11 + 11 + 18 + 29 = 69.
    /// </summary>
    static XStageInfo ConstructStageInfo_5_5()
    {
        XStageInfo sinfo = new XStageInfo();

        XWaveInfo wave0 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // Adds 11 enemies: 1 JELLYFISH, 3 RABBIT, 3 BUTTERFLY and then 4 more RABBIT, so 7 of
            // the 11 are rabbits and there are no SNAIL. The flags are FLIPY with REV.
            XFormationInfo formation = XDatabase.AddFormationFly(wave0, 0.0f, ENTRYTYPE.TOP, 7, 2, FLAG.FLIPY|FLAG.REV, SPEED_S, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
        }

        XWaveInfo wave1 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // Sets three flags at once. Because they are combined with bitwise OR, the order in
            // which they are written does not change the value.
            XFormationInfo formation = XDatabase.AddFormationFly(wave1, 0.0f, ENTRYTYPE.TOP, 7, 2, FLAG.FLIPX|FLAG.FLIPY|FLAG.REV, SPEED_S, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
        }

        XWaveInfo wave2 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // Both formations set REV, and each sets one flip: FLIPX here and FLIPY in the next
            // block. Each holds 2 BUTTERFLY, 3 RABBIT and 4 SNAIL.
            XFormationInfo formation = XDatabase.AddFormationFly(wave2, 0.0f, ENTRYTYPE.UPPER_TOUCH, 3, 3, FLAG.FLIPX|FLAG.REV, SPEED_D, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
        }
        {
            XFormationInfo formation = XDatabase.AddFormationFly(wave2, 0.0f, ENTRYTYPE.UPPER_TOUCH, 3, 3, FLAG.FLIPY|FLAG.REV, SPEED_D, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
        }

        XWaveInfo wave3 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // This home formation has 29 cells in rows of 5, 5, 6, 7 and 6.
            XFormationInfo formation = XDatabase.AddFormationHome(wave3, 0.0f);
            // Row y = 10 places a SQUID at x = -4 and 4 around three JELLYFISH_KING.
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(-4, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(-2, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(0, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(2, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(4, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(-4, 8));
            // The four SNAIL_RED cells (0, 8), (-1, 6), (1, 6) and (0, 4) form a diamond at the
            // center. PENGUIN cells flank it on rows y = 8 and y = 6.
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(-2, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(0, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(2, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(4, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(-5, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(-3, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(-1, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(1, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(3, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(5, 6));
            // Row y = 4 has SQUID pairs at both ends. Row y = 2 has four BUTTERFLY between two
            // RABBIT.
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(-6, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(-4, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-2, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(0, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(2, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(4, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(6, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT, new JIntVector2(-5, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-3, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-1, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(1, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(3, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT, new JIntVector2(5, 2));
        }

        return sinfo;
    }
    
    /// <summary>
    /// Stage 5_6 starts with its pair wave, as 5_3 does. It has a TOP_TOUCH pair with integers 10
    /// and 3, then two lone TOP waves with integers 11 and 0, then a home formation of 29 that
    /// reaches x = -7 and 7. The total is 18 + 11 + 11 + 29 = 69.
    /// </summary>
    static XStageInfo ConstructStageInfo_5_6()
    {
        XStageInfo sinfo = new XStageInfo();

        XWaveInfo wave0 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // Both formations of the pair set FLIPY, and the second also sets FLIPX. Each holds 2
            // BUTTERFLY, 3 RABBIT and 4 SNAIL, the same mix as the pair in stage 5_5.
            XFormationInfo formation = XDatabase.AddFormationFly(wave0, 0.0f, ENTRYTYPE.TOP_TOUCH, 10, 3, FLAG.FLIPY, SPEED_D, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
        }
        {
            XFormationInfo formation = XDatabase.AddFormationFly(wave0, 0.0f, ENTRYTYPE.TOP_TOUCH, 10, 3, FLAG.FLIPX|FLAG.FLIPY, SPEED_D, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
        }

        XWaveInfo wave1 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // Adds 11 enemies: JELLYFISH, then two runs of 2 BUTTERFLY plus 3 RABBIT, giving 4
            // BUTTERFLY and 6 RABBIT. The flags are FLIPY with REV.
            XFormationInfo formation = XDatabase.AddFormationFly(wave1, 0.0f, ENTRYTYPE.TOP, 11, 0, FLAG.FLIPY|FLAG.REV, SPEED_S, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
        }

        XWaveInfo wave2 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // Same as wave1 with FLIPX also set.
            XFormationInfo formation = XDatabase.AddFormationFly(wave2, 0.0f, ENTRYTYPE.TOP, 11, 0, FLAG.FLIPX|FLAG.FLIPY|FLAG.REV, SPEED_S, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
        }

        XWaveInfo wave3 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // This home formation has 29 cells in rows of 5, 6, 7, 6 and 5.
            XFormationInfo formation = XDatabase.AddFormationHome(wave3, 0.0f);
            // Row y = 10 leaves the cells at x = -1 and 1 empty (it uses -5, -3, 0, 3, 5). A
            // PENGUIN at (0, 10) and two at (-1, 8) and (1, 8) form a triangle.
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(-5, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(-3, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(0, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(3, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(5, 10));
            // Row y = 8 skips x = ±3 and reaches x = ±7. From here down, every row is framed by a
            // SNAIL_RED at each end: ±7, ±6, ±5 and ±4.
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(-7, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-5, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(-1, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(1, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(5, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(7, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(-6, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-4, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(-2, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(0, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(2, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(4, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(6, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(-5, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-3, 4));
            // The JELLYFISH_KING cells (-1, 4), (1, 4) and (0, 2) form a triangle, with a
            // BUTTERFLY on each side in both rows.
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(-1, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(1, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(3, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(5, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(-4, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-2, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(0, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(2, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(4, 2));
        }

        return sinfo;
    }
    /// <summary>
    /// Stage 5_7 has two lone TOP waves with integers 12 and 2, an UPPER_TOUCH pair with integers 8
    /// and 3, and a home formation of 30, the largest in this file. DRAGONFLY appears here for the
    /// first time. The total is 11 + 11 + 18 + 30 = 70.
    /// </summary>
    static XStageInfo ConstructStageInfo_5_7()
    {
        XStageInfo sinfo = new XStageInfo();

        XWaveInfo wave0 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // Adds 11 enemies: JELLYFISH, 3 BUTTERFLY, 6 RABBIT, JELLYFISH. These are the only
            // lone formations in the file that start and end with a JELLYFISH.
            XFormationInfo formation = XDatabase.AddFormationFly(wave0, 0.0f, ENTRYTYPE.TOP, 12, 2, FLAG.NONE, SPEED_S, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
        }

        XWaveInfo wave1 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // Same sequence as wave0, with FLIPX and FLIPY set together instead of NONE.
            XFormationInfo formation = XDatabase.AddFormationFly(wave1, 0.0f, ENTRYTYPE.TOP, 12, 2, FLAG.FLIPX|FLAG.FLIPY, SPEED_S, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
        }

        XWaveInfo wave2 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // The first formation of the pair sets FLIPY and the second sets FLIPX. Each holds 3
            // SNAIL, 4 RABBIT and 2 BUTTERFLY.
            XFormationInfo formation = XDatabase.AddFormationFly(wave2, 0.0f, ENTRYTYPE.UPPER_TOUCH, 8, 3, FLAG.FLIPY, SPEED_D, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
        }
        {
            XFormationInfo formation = XDatabase.AddFormationFly(wave2, 0.0f, ENTRYTYPE.UPPER_TOUCH, 8, 3, FLAG.FLIPX, SPEED_D, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
        }

        XWaveInfo wave3 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // This home formation has 30 cells: 2 on the top row and four full rows of 7 below.
            XFormationInfo formation = XDatabase.AddFormationHome(wave3, 0.0f);
            // Two DRAGONFLY sit on the top row at x = -2 and 2. Each lower row fills every even x
            // from -6 to 6.
            XDatabase.AddEnemy(formation, ENEMYTYPE.DRAGONFLY, new JIntVector2(-2, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.DRAGONFLY, new JIntVector2(2, 10));
            // Each lower row is built from blocks that are symmetric about x = 0. Row y = 8 reads
            // RABBIT, RABBIT, then three SQUID, then RABBIT, RABBIT.
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT, new JIntVector2(-6, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT, new JIntVector2(-4, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(-2, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(0, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(2, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT, new JIntVector2(4, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT, new JIntVector2(6, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-6, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-4, 6));
            // Rows y = 6, 4 and 2 follow the same two-three-two block pattern. The centers are
            // three JELLYFISH_KING, three PENGUIN and three SNAIL_RED, and the sides are
            // BUTTERFLY, SEAURCHIN and SQUID.
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(-2, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(0, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(2, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(4, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(6, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(-6, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(-4, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(-2, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(0, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(2, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(4, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(6, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(-6, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(-4, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(-2, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(0, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(2, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(4, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(6, 2));
        }

        return sinfo;
    }
        /// <summary>
        /// Stage 5_8 has two lone TOP_TOUCH waves with integers 7 and 1, both with REV set, a
        /// TOP_TOUCH pair with integers 13 and 0, and a home formation of 27. The total is 11 + 11
        /// + 18 + 27 = 67.
        /// </summary>
        static XStageInfo ConstructStageInfo_5_8()
    {
        XStageInfo sinfo = new XStageInfo();

        XWaveInfo wave0 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // Adds 11 enemies: 2 JELLYFISH, 4 BUTTERFLY and 5 RABBIT. The flags are FLIPX with REV
            // here, and REV alone in wave1.
            XFormationInfo formation = XDatabase.AddFormationFly(wave0, 0.0f, ENTRYTYPE.TOP_TOUCH, 7, 1, FLAG.FLIPX|FLAG.REV, SPEED_S, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
        }

        XWaveInfo wave1 = XDatabase.AddWave(sinfo, 0.0f);
        {
            XFormationInfo formation = XDatabase.AddFormationFly(wave1, 0.0f, ENTRYTYPE.TOP_TOUCH, 7, 1, FLAG.REV, SPEED_S, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
        }

        XWaveInfo wave2 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // Both formations of the pair set FLIPY, and the second also sets FLIPX. Each holds 3
            // BUTTERFLY, 3 RABBIT and 3 SNAIL.
            XFormationInfo formation = XDatabase.AddFormationFly(wave2, 0.0f, ENTRYTYPE.TOP_TOUCH, 13, 0, FLAG.FLIPY, SPEED_D, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
        }
        {
            XFormationInfo formation = XDatabase.AddFormationFly(wave2, 0.0f, ENTRYTYPE.TOP_TOUCH, 13, 0, FLAG.FLIPX|FLAG.FLIPY, SPEED_D, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
        }

        XWaveInfo wave3 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // This home formation has 27 cells: three on the top row and four rows of six below
            // it.
            XFormationInfo formation = XDatabase.AddFormationHome(wave3, 0.0f);
            // Three DRAGONFLY sit on the top row at x = -3, 0 and 3, spaced three apart.
            XDatabase.AddEnemy(formation, ENEMYTYPE.DRAGONFLY, new JIntVector2(-3, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.DRAGONFLY, new JIntVector2(0, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.DRAGONFLY, new JIntVector2(3, 10));
            // The four lower rows are identical. At odd x from -5 to 5 each reads BUTTERFLY,
            // PENGUIN, SEAURCHIN, SQUID, JELLYFISH_KING, SNAIL_RED, so each type fills one column
            // of four cells. This layout is not symmetric about x = 0: a cell's type depends only
            // on its x.
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-5, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(-3, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(-1, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(1, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(3, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(5, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-5, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(-3, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(-1, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(1, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(3, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(5, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-5, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(-3, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(-1, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(1, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(3, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(5, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-5, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(-3, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(-1, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(1, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(3, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(5, 2));
        }

        return sinfo;
    }
    
    /// <summary>
    /// Stage 5_9 opens with its pair wave: UPPER_TOUCH with integers 14 and 2. Two lone TOP_TOUCH
    /// waves with integers 5 and 1 follow, then a home formation of 29. The total is 18 + 11 + 11 +
    /// 29 = 69.
    /// </summary>
    static XStageInfo ConstructStageInfo_5_9()
    {
        XStageInfo sinfo = new XStageInfo();

        XWaveInfo wave0 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // Each formation of the pair holds 3 SNAIL, 2 BUTTERFLY, 2 RABBIT and 2 more
            // BUTTERFLY. The first sets FLIPY and the second sets FLIPX and FLIPY.
            XFormationInfo formation = XDatabase.AddFormationFly(wave0, 0.0f, ENTRYTYPE.UPPER_TOUCH, 14, 2, FLAG.FLIPY, SPEED_D, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
        }
        {
            XFormationInfo formation = XDatabase.AddFormationFly(wave0, 0.0f, ENTRYTYPE.UPPER_TOUCH, 14, 2, FLAG.FLIPX|FLAG.FLIPY, SPEED_D, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
        }

        XWaveInfo wave1 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // Adds 11 enemies: JELLYFISH, 2 SEAURCHIN, 4 RABBIT and 4 BUTTERFLY. These are the
            // first lone formations in the file to include SEAURCHIN.
            XFormationInfo formation = XDatabase.AddFormationFly(wave1, 0.0f, ENTRYTYPE.TOP_TOUCH, 5, 1, FLAG.NONE, SPEED_S, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
        }

        XWaveInfo wave2 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // Same as wave1 with FLIPX in place of NONE.
            XFormationInfo formation = XDatabase.AddFormationFly(wave2, 0.0f, ENTRYTYPE.TOP_TOUCH, 5, 1, FLAG.FLIPX, SPEED_S, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
        }

        XWaveInfo wave3 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // This home formation has 29 cells in rows of 3, 6, 7, 7 and 6.
            XFormationInfo formation = XDatabase.AddFormationHome(wave3, 0.0f);
            // Three DRAGONFLY sit on the top row at x = -3, 0 and 3, the same top row as stage
            // 5_8.
            XDatabase.AddEnemy(formation, ENEMYTYPE.DRAGONFLY, new JIntVector2(-3, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.DRAGONFLY, new JIntVector2(0, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.DRAGONFLY, new JIntVector2(3, 10));
            // Four JELLYFISH_KING fill the middle of row y = 8, with a SNAIL_RED at each end. Row
            // y = 6 then has SNAIL_RED pairs at both ends around three PENGUIN.
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(-5, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(-3, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(-1, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(1, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(3, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(5, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(-6, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(-4, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(-2, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(0, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(2, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(4, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(6, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-6, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-4, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(-2, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(0, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(2, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(4, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(6, 4));
            // Four SEAURCHIN fill the middle of the bottom row, with a BUTTERFLY at each end.
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-5, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(-3, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(-1, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(1, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(3, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(5, 2));
        }

        return sinfo;
    }
    /// <summary>
    /// Stage 5_10 has two lone TOP_TOUCH waves with integers 4 and 0, an UPPER_TOUCH pair with
    /// integers 12 and 2 and REV set on both, and a home formation of 28 with four DRAGONFLY on
    /// top. The total is 11 + 11 + 18 + 28 = 68.
    /// </summary>
    static XStageInfo ConstructStageInfo_5_10()
    {
        XStageInfo sinfo = new XStageInfo();

        XWaveInfo wave0 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // Adds 11 enemies: 2 JELLYFISH, 3 BUTTERFLY, 4 RABBIT and 2 SEAURCHIN. The flags are
            // FLIPX here and FLIPX with FLIPY in wave1, so the two lone waves differ only in
            // FLIPY.
            XFormationInfo formation = XDatabase.AddFormationFly(wave0, 0.0f, ENTRYTYPE.TOP_TOUCH, 4, 0, FLAG.FLIPX, SPEED_S, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN);
        }

        XWaveInfo wave1 = XDatabase.AddWave(sinfo, 0.0f);
        {
            XFormationInfo formation = XDatabase.AddFormationFly(wave1, 0.0f, ENTRYTYPE.TOP_TOUCH, 4, 0, FLAG.FLIPX|FLAG.FLIPY, SPEED_S, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN);
        }

        XWaveInfo wave2 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // Each formation of the pair holds 2 BUTTERFLY, 3 RABBIT, 2 SNAIL and 2 more
            // BUTTERFLY. The second formation adds FLIPX to REV.
            XFormationInfo formation = XDatabase.AddFormationFly(wave2, 0.0f, ENTRYTYPE.UPPER_TOUCH, 12, 2, FLAG.REV, SPEED_D, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
        }
        {
            XFormationInfo formation = XDatabase.AddFormationFly(wave2, 0.0f, ENTRYTYPE.UPPER_TOUCH, 12, 2, FLAG.FLIPX|FLAG.REV, SPEED_D, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
        }

        XWaveInfo wave3 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // This home formation has 28 cells in rows of 4, 7, 6, 5 and 6.
            XFormationInfo formation = XDatabase.AddFormationHome(wave3, 0.0f);
            // Four DRAGONFLY sit on the top row at x = -6, -2, 2 and 6, spaced four apart.
            XDatabase.AddEnemy(formation, ENEMYTYPE.DRAGONFLY, new JIntVector2(-6, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.DRAGONFLY, new JIntVector2(-2, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.DRAGONFLY, new JIntVector2(2, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.DRAGONFLY, new JIntVector2(6, 10));
            // Row y = 8 has five BUTTERFLY between two SQUID, and row y = 6 has four
            // JELLYFISH_KING between two SQUID.
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(-6, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-4, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(-2, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(0, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(2, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY, new JIntVector2(4, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(6, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(-5, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(-3, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(-1, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(1, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(3, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(5, 6));
            // Row y = 4 is the narrowest lower row, with five cells from x = -4 to 4. The bottom
            // row places a PENGUIN at each end around four SNAIL_RED.
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(-4, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(-2, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(0, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(2, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(4, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(-5, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(-3, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(-1, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(1, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(3, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(5, 2));
        }

        return sinfo;
    }
    /// <summary>
    /// Stage 5_11 is the only stage with a four-formation wave. It has two lone UPPER_TOUCH waves
    /// with integers 15 and 0, then four TOP formations at SPEED_Q, then a home formation of 27.
    /// The total is 11 + 11 + 4 × 7 + 27 = 77, the most of any stage in this file.
    /// </summary>
    static XStageInfo ConstructStageInfo_5_11()
    {
        XStageInfo sinfo = new XStageInfo();

        XWaveInfo wave0 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // Adds 11 enemies: 3 JELLYFISH, 3 BUTTERFLY, 3 RABBIT and 2 SEAURCHIN. No other lone
            // formation in the file has more JELLYFISH.
            XFormationInfo formation = XDatabase.AddFormationFly(wave0, 0.0f, ENTRYTYPE.UPPER_TOUCH, 15, 0, FLAG.NONE, SPEED_S, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN);
        }

        XWaveInfo wave1 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // Same as wave0 with FLIPX in place of NONE.
            XFormationInfo formation = XDatabase.AddFormationFly(wave1, 0.0f, ENTRYTYPE.UPPER_TOUCH, 15, 0, FLAG.FLIPX, SPEED_S, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN);
        }

        XWaveInfo wave2 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // The four formations share TOP and integers 4 and 3. Together they cover all four
            // combinations of FLIPX and FLIPY: neither, X, Y, and both. REV is set only on the
            // first two. Each holds 7 enemies (1 BUTTERFLY, 2 RABBIT, 4 SNAIL), so the wave adds
            // 28.
            XFormationInfo formation = XDatabase.AddFormationFly(wave2, 0.0f, ENTRYTYPE.TOP, 4, 3, FLAG.REV, SPEED_Q, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
        }
        {
            XFormationInfo formation = XDatabase.AddFormationFly(wave2, 0.0f, ENTRYTYPE.TOP, 4, 3, FLAG.FLIPX|FLAG.REV, SPEED_Q, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
        }
        {
            XFormationInfo formation = XDatabase.AddFormationFly(wave2, 0.0f, ENTRYTYPE.TOP, 4, 3, FLAG.FLIPY, SPEED_Q, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
        }
        {
            XFormationInfo formation = XDatabase.AddFormationFly(wave2, 0.0f, ENTRYTYPE.TOP, 4, 3, FLAG.FLIPX|FLAG.FLIPY, SPEED_Q, 88.0f);
            XDatabase.AddEnemy(formation, ENEMYTYPE.BUTTERFLY);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.RABBIT);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL);
        }

        XWaveInfo wave3 = XDatabase.AddWave(sinfo, 0.0f);
        {
            // This home formation has 27 cells in rows of 5, 6, 5, 6 and 5.
            XFormationInfo formation = XDatabase.AddFormationHome(wave3, 0.0f);
            // Row y = 10 has three DRAGONFLY at x = -3, 0 and 3 between SEAURCHIN at x = ±6. Row y
            // = 8 adds two more DRAGONFLY at x = ±2, so this layout holds five DRAGONFLY.
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(-6, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.DRAGONFLY, new JIntVector2(-3, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.DRAGONFLY, new JIntVector2(0, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.DRAGONFLY, new JIntVector2(3, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(6, 10));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(-7, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(-5, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.DRAGONFLY, new JIntVector2(-2, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.DRAGONFLY, new JIntVector2(2, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SEAURCHIN, new JIntVector2(5, 8));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(7, 8));
            // Row y = 6 leaves x = -2 and 2 empty around its central SQUID.
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(-6, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(-4, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(0, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(4, 6));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SNAIL_RED, new JIntVector2(6, 6));
            // Rows y = 4 and y = 2 each have a JELLYFISH_KING at both ends with PENGUIN and SQUID
            // between them.
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(-5, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(-3, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(-1, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(1, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(3, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(5, 4));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(-4, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(-2, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.SQUID, new JIntVector2(0, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.PENGUIN, new JIntVector2(2, 2));
            XDatabase.AddEnemy(formation, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(4, 2));
        }

        return sinfo;
    }
    
    /// <summary>
    /// Stage 5_12 adds no waves, formations or enemies here. The only field it sets is m_bossType.
    /// </summary>
    static XStageInfo ConstructStageInfo_5_12()
    {
        XStageInfo sinfo = new XStageInfo();
        // The integer 4 is stored as written. Nothing in this class reads m_bossType, and the
        // other stage builders never set it.
        sinfo.m_bossType = 4;
        
        return sinfo;
    }
}
