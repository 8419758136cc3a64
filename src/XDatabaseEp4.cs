/*
 * Builds the fixed data for one episode: eleven wave stages, a twelfth stage that only names a
 * boss, and episode-wide tuning numbers, all returned inside one new XEpisodeInfo.
 * ContructEpisodeInfo is the only public entry point. It sets the episode numbers, then calls each
 * private stage builder once, in stage order, and adds each result to m_stageList. Each stage
 * builder creates a new XStageInfo and calls XDatabase.AddWave on it once per block. Each wave is
 * handed to AddFormationFly or AddFormationHome, and the formation that call returns is filled
 * through XDatabase.AddEnemy. This file keeps no state of its own; the only values shared by all
 * builders are the two speed constants.
 */
using UnityEngine;


/// <summary>
/// Holds only two constants and static builders, so nothing carries over from one call to the next.
/// The stage builders have no access modifier, which makes them private, so outside code reaches
/// them only through ContructEpisodeInfo.
/// </summary>
public static class XDatabaseEp4
{
	/// <summary>
	/// Speed passed to the formation in every wave that has exactly one AddFormationFly call. Each
	/// of the eleven wave stages has two such waves, so changing this value retunes twenty-two
	/// formations at once. It is 30 higher than SPEED_D.
	/// </summary>
	const float SPEED_S = 340.0f;
	/// <summary>
	/// Speed passed to both formations of every wave that makes two AddFormationFly calls. Each
	/// wave stage has one such wave, so this value also reaches twenty-two formations. At 310 it is
	/// 30 below SPEED_S.
	/// </summary>
	const float SPEED_D = 310.0f;

    /// <summary>
    /// Stage one has the four-wave layout most stages here share: two single-formation fly waves,
    /// one wave with two fly formations, and a final AddFormationHome wave. The fly waves hold 11 +
    /// 11 + 9 + 9 = 40 enemies and the grid holds 25, so the stage places 65 enemies in all.
    /// </summary>
    static XStageInfo ConstructStageInfo_4_1() {
        XStageInfo info = new XStageInfo();

        {
            // Each wave gets its own brace block, so the local name wave1 can be reused in every
            // block without a compile error. Every block passes the same info and the same 0 to
            // AddWave, which ties all four waves to this one stage object.
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // The 0 after the wave and the trailing 88 are the same in every AddFormationFly
                // call in this file. The roster below is 2 HONEYBEE, 4 SNAIL and 5 MUSHROOM, 11 in
                // all. The AddEnemy calls reach ft in the order written, so reordering lines
                // changes the sequence ft receives.
                var ft = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.TOP_TOUCH, 8, 1, FLAG.FLIPX, SPEED_S, 88);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
            }
        }
        {
            // Copies the previous wave's entry type, 8, 1, speed and roster exactly; only the flag
            // changes, from FLIPX to NONE. Editing one wave of this pair without the other breaks
            // that match.
            var wave1 = XDatabase.AddWave(info, 0);

            {
                var ft = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.TOP_TOUCH, 8, 1, FLAG.NONE, SPEED_S, 88);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // First of two formations in one wave. Both take SPEED_D, as in every
                // two-formation wave here, and share ENTRYTYPE.UPPER, 8 and 3. Each holds 9
                // enemies: 3 SNAIL followed by 6 MUSHROOM.
                var ft1 = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.UPPER, 8, 3, FLAG.FLIPY, SPEED_D, 88);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);

                // Matches ft1 in every argument and in roster except the flag, which is FLIPX here
                // and FLIPY on ft1. ft1 and ft2 come from separate calls, so each AddEnemy line
                // must name the formation it belongs to.
                var ft2 = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.UPPER, 8, 3, FLAG.FLIPX, SPEED_D, 88);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // AddFormationHome takes no entry type, flag or speed. Its enemies use the
                // AddEnemy overload that also takes a JIntVector2 cell. The rows sit at y = 10, 8,
                // 6, 4 and 2 and grow by one enemy per row, 3 + 4 + 5 + 6 + 7 = 25.
                var ft = XDatabase.AddFormationHome(wave1, 0);
                // Neighbouring cells in a row are 2 apart, and each row is mirrored about x = 0.
                // The rows alternate x parity: y = 10 uses even x (-2, 0, 2), y = 8 odd x (-3 to
                // 3), y = 6 even x again, and so on down.
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(-2, 10));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(0, 10));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(2, 10));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(-3, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(-1, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(1, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(3, 8));
                // Row y = 6 holds five RABBIT from x = -4 to 4. Each row further down adds one
                // enemy and reaches one column further out on each side.
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(-4, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(-2, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(0, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(2, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(4, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-5, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-3, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-1, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(1, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(3, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(5, 4));
                // The bottom row spans x = -6 to 6 with seven MUSHROOM, the widest row of this
                // grid.
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(-6, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(-4, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(-2, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(0, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(2, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(4, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(6, 2));
            }
        }

        // The filled stage is returned to ContructEpisodeInfo, which adds it to m_stageList first.
        return info;
    }

    /// <summary>
    /// Stage two keeps stage one's wave order: two single fly waves of 11, a pair of 9 each, then a
    /// 27-enemy grid, 67 enemies in all.
    /// </summary>
    static XStageInfo ConstructStageInfo_4_2() {
        XStageInfo info = new XStageInfo();

        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // FLIPX and FLIPY are combined with |, so FLAG values are used as a bit set. The
                // partner wave below passes NONE, so this pair differs in both flags rather than
                // one. Roster: 1 JELLYFISH, 3 HONEYBEE, 4 MUSHROOM, 3 SNAIL.
                var ft = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.UPPER, 10, 0, FLAG.FLIPX | FLAG.FLIPY, SPEED_S, 88);
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // Same formation as the previous wave, but with FLAG.NONE. The entry type, 10, 0,
                // speed and roster must stay in step with it to keep the pair matched.
                var ft = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.UPPER, 10, 0, FLAG.NONE, SPEED_S, 88);
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // Pair entering by TOP_TOUCH with 11 and 1 at SPEED_D. Each formation holds 1
                // HONEYBEE, 6 MUSHROOM and 2 SNAIL, 9 in all.
                var ft1 = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.TOP_TOUCH, 11, 1, FLAG.NONE, SPEED_D, 88);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);

                // Differs from ft1 only by FLIPX.
                var ft2 = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.TOP_TOUCH, 11, 1, FLAG.FLIPX, SPEED_D, 88);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // Grid of 27: three JELLYFISH on the top row, then four rows of six.
                var ft = XDatabase.AddFormationHome(wave1, 0);
                // The top row is spaced by 5 (x = -5, 0, 5) instead of the usual step of 2.
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(-5, 10));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(0, 10));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(5, 10));
                // Rows y = 8 to 2 all reuse the columns -6, -4, -1, 1, 4, 6, which leaves gaps of
                // 3 between -4 and -1 and between 1 and 4. Row y = 8 is all SNAIL_RED.
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(-6, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(-4, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(-1, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(1, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(4, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(6, 8));
                // From y = 6 down, every row repeats the same column pattern: RABBIT on the left
                // pair, HONEYBEE on the middle pair, MUSHROOM on the right pair. The cells are
                // mirrored about x = 0, but the types are not.
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(-6, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(-4, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-1, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(1, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(4, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(6, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(-6, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(-4, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-1, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(1, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(4, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(6, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(-6, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(-4, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-1, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(1, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(4, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(6, 2));
            }
        }

        // Becomes the second entry of m_stageList.
        return info;
    }

    /// <summary>
    /// Stage three puts its two-formation wave first, then the two single waves, then a 25-enemy
    /// grid. The fly total is still 9 + 9 + 11 + 11 = 40.
    /// </summary>
    static XStageInfo ConstructStageInfo_4_3() {
        XStageInfo info = new XStageInfo();

        {
            // Because the paired wave comes first, this stage opens at SPEED_D, while stages one
            // and two open at SPEED_S.
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // ENTRYTYPE.TOP with 13 and 1. Roster: 1 HONEYBEE, 2 MUSHROOM, 3 SNAIL, 3
                // MUSHROOM, 9 in all. The SNAIL lines split the MUSHROOM into two runs.
                var ft1 = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.TOP, 13, 1, FLAG.FLIPY, SPEED_D, 88);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);

                // Adds FLIPX to ft1's FLIPY; every other argument and the roster match ft1.
                var ft2 = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.TOP, 13, 1, FLAG.FLIPX | FLAG.FLIPY, SPEED_D, 88);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // UPPER_TOUCH with 13 and 1 at SPEED_S. Roster: 1 JELLYFISH, 3 MUSHROOM, 3
                // HONEYBEE, 4 SNAIL, 11 in all.
                var ft = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.UPPER_TOUCH, 13, 1, FLAG.NONE, SPEED_S, 88);
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // Repeats the previous wave, with FLIPX added.
                var ft = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.UPPER_TOUCH, 13, 1, FLAG.FLIPX, SPEED_S, 88);
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // Grid of 25 in rows of 3, 5, 6, 6, 5 from y = 10 down to 2. This top row is the
                // first use of PENGUIN in the episode.
                var ft = XDatabase.AddFormationHome(wave1, 0);
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(-2, 10));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(0, 10));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(2, 10));
                // Row y = 8 mirrors its types as well as its cells: HONEYBEE, JELLYFISH, SNAIL_RED
                // at the centre, then JELLYFISH, HONEYBEE.
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-4, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(-2, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(0, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(2, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(4, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-5, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-3, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(-1, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(1, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(3, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(5, 6));
                // This row is listed from x = 5 down to -5, the reverse of the other rows, so ft
                // receives these six in right-to-left order. The set of cells is the same either
                // way.
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(5, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(3, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(1, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(-1, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(-3, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(-5, 4));
                // The bottom row goes back to even x, five cells from -4 to 4, keeping the parity
                // alternation of the rows above.
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(-4, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(-2, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(0, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(2, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(4, 2));
            }
        }

        // Becomes the third entry of m_stageList.
        return info;
    }

    /// <summary>
    /// Stage four: two single waves that both carry FLAG.REV, then a pair, then a 24-enemy grid,
    /// with 40 fly enemies again.
    /// </summary>
    static XStageInfo ConstructStageInfo_4_4() {
        XStageInfo info = new XStageInfo();

        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // UPPER_TOUCH with 3 and 3 and FLAG.REV. Roster: 1 JELLYFISH, 2 HONEYBEE, 3 SNAIL,
                // 3 MUSHROOM, 2 HONEYBEE, 11 in all; HONEYBEE appears both near the front and at
                // the end.
                var ft = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.UPPER_TOUCH, 3, 3, FLAG.REV, SPEED_S, 88);
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // FLIPX is joined to REV with |, so both waves of this pair keep REV and differ
                // only by FLIPX.
                var ft = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.UPPER_TOUCH, 3, 3, FLAG.FLIPX | FLAG.REV, SPEED_S, 88);
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // TOP with 10 and 4. Each formation holds 9: a lead HONEYBEE, then SNAIL and
                // MUSHROOM alternating in pairs.
                var ft = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.TOP, 10, 4, FLAG.NONE, SPEED_D, 88);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);

                // Differs from ft only by FLIPX. The first formation of this pair is named ft
                // rather than ft1.
                var ft2 = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.TOP, 10, 4, FLAG.FLIPX, SPEED_D, 88);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // Grid of 24 in rows of 3, 4, 5, 6, 6.
                var ft = XDatabase.AddFormationHome(wave1, 0);
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(-2, 10));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(0, 10));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(2, 10));
                // Row y = 8 is listed right to left, from x = 3 down to -3: four JELLYFISH on odd
                // columns.
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(3, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(1, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(-1, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(-3, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(-4, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(-2, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(0, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(2, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(4, 6));
                // Rows y = 4 and y = 2 both use odd x from -5 to 5, which breaks the parity
                // alternation of the rows above. These twelve cells stack in columns: HONEYBEE at
                // ±5 and ±3, RABBIT at ±1.
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-5, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-3, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(-1, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(1, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(3, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(5, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-5, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-3, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(-1, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(1, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(3, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(5, 2));
            }
        }

        // Becomes the fourth entry of m_stageList.
        return info;
    }

    /// <summary>
    /// Stage five: two single waves, a pair, then a 25-enemy grid, the first grid in this episode
    /// to place BAT.
    /// </summary>
    static XStageInfo ConstructStageInfo_4_5() {
        XStageInfo info = new XStageInfo();

        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // TOP_TOUCH with 5 and 0. The roster opens with RABBIT and closes with JELLYFISH:
                // 1 RABBIT, 3 HONEYBEE, 3 SNAIL, 3 MUSHROOM, 1 JELLYFISH.
                var ft1 = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.TOP_TOUCH, 5, 0, FLAG.NONE, SPEED_S, 88);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.JELLYFISH);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // Named ft2 although it is the only formation in its wave; it repeats the previous
                // wave with FLIPX added.
                var ft2 = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.TOP_TOUCH, 5, 0, FLAG.FLIPX, SPEED_S, 88);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.JELLYFISH);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // TOP_TOUCH with 1 and 3. ft1 sets FLIPY alone and ft2 sets both flags. Each holds
                // 1 HONEYBEE, 5 SNAIL and 3 MUSHROOM.
                var ft1 = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.TOP_TOUCH, 1, 3, FLAG.FLIPY, SPEED_D, 88);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);



                // Same arguments and roster as ft1, with FLIPX added.
                var ft2 = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.TOP_TOUCH, 1, 3, FLAG.FLIPX | FLAG.FLIPY, SPEED_D, 88);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // Grid rows hold 3, 5, 6, 5, 6, 25 in all. The top row places BAT at x = -3, 0 and
                // 3, spaced by 3.
                var ft = XDatabase.AddFormationHome(wave1, 0);
                XDatabase.AddEnemy(ft, ENEMYTYPE.BAT, new JIntVector2(-3, 10));
                XDatabase.AddEnemy(ft, ENEMYTYPE.BAT, new JIntVector2(0, 10));
                XDatabase.AddEnemy(ft, ENEMYTYPE.BAT, new JIntVector2(3, 10));
                // Row y = 8 has HONEYBEE at both ends and PENGUIN in the three centre cells.
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-4, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(-2, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(0, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(2, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(4, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-5, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-3, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(-1, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(1, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(3, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(5, 6));
                // Row y = 4 has five cells on even x with JELLYFISH at the centre. Row y = 2 goes
                // back to odd x with six cells.
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(-4, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(-2, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(0, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(2, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(4, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(-5, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(-3, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(-1, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(1, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(3, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(5, 2));
            }
        }

        // Becomes the fifth entry of m_stageList.
        return info;
    }

    /// <summary>
    /// Stage six opens with the paired wave, then two single waves, then a 27-enemy grid laid out
    /// as six single-type columns.
    /// </summary>
    static XStageInfo ConstructStageInfo_4_6() {
        XStageInfo info = new XStageInfo();

        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // UPPER with 3 and 0 at SPEED_D. Each formation holds 3 MUSHROOM, 2 SNAIL, 2
                // HONEYBEE and 2 SNAIL, 9 in all.
                var ft = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.UPPER, 3, 0, FLAG.NONE, SPEED_D, 88);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);


                // Only FLIPX separates ft2 from ft.
                var ft2 = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.UPPER, 3, 0, FLAG.FLIPX, SPEED_D, 88);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
            }

        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // TOP_TOUCH with 6 and 1 and both flags. Roster: 1 JELLYFISH, 2 HONEYBEE, 3
                // MUSHROOM, 3 SNAIL, 2 RABBIT, 11 in all.
                var ft1 = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.TOP_TOUCH, 6, 1, FLAG.FLIPX | FLAG.FLIPY, SPEED_S, 88);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.JELLYFISH);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.RABBIT);
            }

        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // Same as the previous wave but with FLAG.NONE, so the two waves differ in both
                // flags.
                var ft2 = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.TOP_TOUCH, 6, 1, FLAG.NONE, SPEED_S, 88);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.JELLYFISH);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.RABBIT);
            }

        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // Grid: three BAT on y = 10, then four rows of six on odd x from -5 to 5.
                var ft = XDatabase.AddFormationHome(wave1, 0);
                XDatabase.AddEnemy(ft, ENEMYTYPE.BAT, new JIntVector2(-3, 10));
                XDatabase.AddEnemy(ft, ENEMYTYPE.BAT, new JIntVector2(0, 10));
                XDatabase.AddEnemy(ft, ENEMYTYPE.BAT, new JIntVector2(3, 10));
                // Each column keeps one type on all four lower rows: x = -5 HONEYBEE, -3 RABBIT,
                // -1 JELLYFISH, 1 PENGUIN, 3 SNAIL_RED, 5 MUSHROOM. Changing a column's type means
                // editing four lines, one in each row group.
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-5, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(-3, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(-1, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(1, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(3, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(5, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-5, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(-3, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(-1, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(1, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(3, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(5, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-5, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(-3, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(-1, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(1, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(3, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(5, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-5, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(-3, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(-1, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(1, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(3, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(5, 2));
            }
        }

        // Becomes the sixth entry of m_stageList.
        return info;
    }

    /// <summary>
    /// Stage seven: two REV single waves, a pair, and a 27-enemy grid that is the first to place
    /// JELLYFISH_KING.
    /// </summary>
    static XStageInfo ConstructStageInfo_4_7() {
        XStageInfo info = new XStageInfo();

        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // UPPER_TOUCH with 14 and 0 and REV. Roster: 1 JELLYFISH, 2 SNAIL, 2 RABBIT, 3
                // HONEYBEE, 3 MUSHROOM.
                var ft = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.UPPER_TOUCH, 14, 0, FLAG.REV, SPEED_S, 88);
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // FLIPX is added to REV; everything else matches the previous wave.
                var ft = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.UPPER_TOUCH, 14, 0, FLAG.FLIPX | FLAG.REV, SPEED_S, 88);
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // TOP_TOUCH with 7 and 2. Each formation holds three each of MUSHROOM, SNAIL and
                // HONEYBEE, in that order.
                var ft1 = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.TOP_TOUCH, 7, 2, FLAG.NONE, SPEED_D, 88);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.HONEYBEE);

                // Differs from ft1 only by FLIPX.
                var ft2 = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.TOP_TOUCH, 7, 2, FLAG.FLIPX, SPEED_D, 88);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.HONEYBEE);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // Rows of 3, 5, 6, 7, 6 give 27.
                var ft = XDatabase.AddFormationHome(wave1, 0);
                XDatabase.AddEnemy(ft, ENEMYTYPE.BAT, new JIntVector2(-3, 10));
                XDatabase.AddEnemy(ft, ENEMYTYPE.BAT, new JIntVector2(0, 10));
                XDatabase.AddEnemy(ft, ENEMYTYPE.BAT, new JIntVector2(3, 10));
                // Row y = 8 places four PENGUIN around a single RABBIT at x = 0.
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(-4, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(-2, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(0, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(2, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(4, 8));
                // JELLYFISH_KING sits at both ends of row y = 6, at x = -5 and 5. No
                // AddFormationFly formation in this file receives this type; it is only placed on
                // grids.
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(-5, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(-3, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(-1, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(1, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(3, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(5, 6));
                // Row y = 4 runs from -6 to 6 with seven cells, the widest row in this grid.
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(-6, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(-4, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-2, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(0, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(2, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(4, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(6, 4));
                // The bottom row holds six MUSHROOM on odd x.
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(-5, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(-3, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(-1, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(1, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(3, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(5, 2));
            }
        }

        // Becomes the seventh entry of m_stageList.
        return info;
    }

    /// <summary>
    /// Stage eight: two single waves, a pair, and a 28-enemy grid.
    /// </summary>
    static XStageInfo ConstructStageInfo_4_8() {
        XStageInfo info = new XStageInfo();

        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // UPPER_TOUCH with 10 and 4 and both flags. Roster: 1 JELLYFISH, 2 RABBIT, 3
                // HONEYBEE, 2 MUSHROOM, 3 SNAIL.
                var ft = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.UPPER_TOUCH, 10, 4, FLAG.FLIPX | FLAG.FLIPY, SPEED_S, 88);
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH);
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // The FLAG.NONE twin of the previous wave.
                var ft = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.UPPER_TOUCH, 10, 4, FLAG.NONE, SPEED_S, 88);
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH);
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // TOP with 12 and 0. ft1 takes FLIPY and ft2 takes FLIPX, so the two share no
                // flag. Each holds 3 HONEYBEE, 2 SNAIL, 2 MUSHROOM and 2 SNAIL.
                var ft1 = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.TOP, 12, 0, FLAG.FLIPY, SPEED_D, 88);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);

                // Same arguments and roster as ft1 apart from the flag.
                var ft2 = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.TOP, 12, 0, FLAG.FLIPX, SPEED_D, 88);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // Rows of 3, 5, 7, 7, 6 give 28; the blank lines below only separate the rows.
                var ft = XDatabase.AddFormationHome(wave1, 0);
                XDatabase.AddEnemy(ft, ENEMYTYPE.BAT, new JIntVector2(-3, 10));
                XDatabase.AddEnemy(ft, ENEMYTYPE.BAT, new JIntVector2(0, 10));
                XDatabase.AddEnemy(ft, ENEMYTYPE.BAT, new JIntVector2(3, 10));
                // Row y = 8 has five cells at x = -5, -2, 0, 2 and 5, so each JELLYFISH_KING is 3
                // away from the nearest PENGUIN instead of the usual 2.
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(-5, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(-2, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(0, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(2, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(5, 8));

                // Rows y = 6 and y = 4 both use even x from -6 to 6, seven cells each, so their
                // cells stack directly in columns.
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(-6, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(-4, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(-2, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(0, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(2, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(4, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(6, 6));

                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-6, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-4, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-2, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(0, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(2, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(4, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(6, 4));

                // The bottom row is on odd x: MUSHROOM at both ends and four SNAIL_RED between
                // them.
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(-5, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(-3, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(-1, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(1, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(3, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM, new JIntVector2(5, 2));
            }
        }

        // Becomes the eighth entry of m_stageList.
        return info;
    }

    /// <summary>
    /// Stage nine opens with the paired wave, then two single waves, then a 27-enemy grid.
    /// </summary>
    static XStageInfo ConstructStageInfo_4_9() {
        XStageInfo info = new XStageInfo();

        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // TOP_TOUCH with 13 and 1. Each formation holds 3 HONEYBEE, 5 SNAIL and 1
                // MUSHROOM.
                var ft1 = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.TOP_TOUCH, 13, 1, FLAG.FLIPY, SPEED_D, 88);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft1, ENEMYTYPE.MUSHROOM);

                // Adds FLIPX to ft1's FLIPY.
                var ft2 = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.TOP_TOUCH, 13, 1, FLAG.FLIPX | FLAG.FLIPY, SPEED_D, 88);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.MUSHROOM);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // TOP with 14 and 1 at SPEED_S. Roster: 1 JELLYFISH, 3 HONEYBEE, 2 MUSHROOM, 2
                // SNAIL, 3 RABBIT.
                var ft = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.TOP, 14, 1, FLAG.NONE, SPEED_S, 88);
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // Repeats the previous wave with FLIPX.
                var ft = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.TOP, 14, 1, FLAG.FLIPX, SPEED_S, 88);
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.MUSHROOM);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // Rows of 3, 6, 5, 7, 6 give 27.
                var ft = XDatabase.AddFormationHome(wave1, 0);
                XDatabase.AddEnemy(ft, ENEMYTYPE.BAT, new JIntVector2(-3, 10));
                XDatabase.AddEnemy(ft, ENEMYTYPE.BAT, new JIntVector2(0, 10));
                XDatabase.AddEnemy(ft, ENEMYTYPE.BAT, new JIntVector2(3, 10));
                // Row y = 8 is on odd x and mirrored in type: PENGUIN, JELLYFISH, two
                // JELLYFISH_KING, JELLYFISH, PENGUIN.
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(-5, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(-3, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(-1, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(1, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(3, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(5, 8));

                // Row y = 6 has five cells and skips x = ±2, which leaves one JELLYFISH_KING alone
                // at the centre.
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(-6, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(-4, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(0, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(4, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(6, 6));

                // Row y = 4 has seven cells on even x, with three SNAIL_RED in the middle.
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-6, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-4, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(-2, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(0, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(2, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(4, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(6, 4));

                // The bottom row places HONEYBEE at ±5 and four RABBIT between them.
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-5, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(-3, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(-1, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(1, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT, new JIntVector2(3, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(5, 2));
            }
        }

        // Becomes the ninth entry of m_stageList.
        return info;
    }




    /// <summary>
    /// Stage ten: two REV single waves, a pair, and a 26-enemy grid that reaches further sideways
    /// than any other grid in the episode.
    /// </summary>
    static XStageInfo ConstructStageInfo_4_10() {
        XStageInfo info = new XStageInfo();

        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // UPPER_TOUCH with 11 and 0, with FLIPX and REV. Roster: 1 JELLYFISH, 3 RABBIT, 4
                // SNAIL, 3 HONEYBEE. Here the FLIPX wave comes first and the plain REV wave
                // second.
                var ft = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.UPPER_TOUCH, 11, 0, FLAG.FLIPX | FLAG.REV, SPEED_S, 88);
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH);
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // REV alone; otherwise identical to the previous wave.
                var ft = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.UPPER_TOUCH, 11, 0, FLAG.REV, SPEED_S, 88);
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH);
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // UPPER_TOUCH with 6 and 0. Each formation holds 6 SNAIL and 3 HONEYBEE. ft sets
                // no flag while ft2 sets both.
                var ft = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.UPPER_TOUCH, 6, 0, FLAG.NONE, SPEED_D, 88);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);

                // Both flags are set, while ft has none.
                var ft2 = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.UPPER_TOUCH, 6, 0, FLAG.FLIPX | FLAG.FLIPY, SPEED_D, 88);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.HONEYBEE);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // Rows of 4, 6, 5, 6, 5 give 26.
                var ft = XDatabase.AddFormationHome(wave1, 0);
                // The top row has four cells, at x = -6, -3, 3 and 6, and leaves the centre empty.
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(-6, 10));
                XDatabase.AddEnemy(ft, ENEMYTYPE.BAT, new JIntVector2(-3, 10));
                XDatabase.AddEnemy(ft, ENEMYTYPE.BAT, new JIntVector2(3, 10));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(6, 10));

                // JELLYFISH_KING at x = ±7 are the outermost cells of any grid in this file. BAT
                // also appears on this row, at ±2.
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(-7, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(-5, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.BAT, new JIntVector2(-2, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.BAT, new JIntVector2(2, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(5, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(7, 8));

                // Row y = 6 skips ±2, leaving one JELLYFISH_KING at x = 0.
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(-6, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-4, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(0, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(4, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(6, 6));

                // Row y = 4 is on odd x; row y = 2 is on even x and narrows to -4 through 4.
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(-5, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-3, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(-1, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(1, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(3, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(5, 4));

                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(-4, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-2, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(0, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(2, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(4, 2));
            }
        }

        // Becomes the tenth entry of m_stageList.
        return info;
    }



    /// <summary>
    /// Stage eleven is the last stage with waves: two single waves, a pair, and a 28-enemy grid.
    /// </summary>
    static XStageInfo ConstructStageInfo_4_11() {
        XStageInfo info = new XStageInfo();

        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // TOP with 3 and 1 and FLIPY. JELLYFISH sits at both ends of an 11-enemy roster,
                // with 3 RABBIT, 3 SNAIL and 3 HONEYBEE between.
                var ft = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.TOP, 3, 1, FLAG.FLIPY, SPEED_S, 88);
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH);
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // Adds FLIPX to FLIPY; the roster matches the previous wave.
                var ft = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.TOP, 3, 1, FLAG.FLIPX | FLAG.FLIPY, SPEED_S, 88);
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH);
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // TOP_TOUCH with 4 and 3. Each formation holds 1 RABBIT, 2 HONEYBEE and 6 SNAIL.
                var ft = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.TOP_TOUCH, 4, 3, FLAG.NONE, SPEED_D, 88);
                XDatabase.AddEnemy(ft, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL);


                // Differs from ft only by FLIPX.
                var ft2 = XDatabase.AddFormationFly(wave1, 0, ENTRYTYPE.TOP_TOUCH, 4, 3, FLAG.FLIPX, SPEED_D, 88);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.RABBIT);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.HONEYBEE);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
                XDatabase.AddEnemy(ft2, ENEMYTYPE.SNAIL);
            }
        }
        {
            var wave1 = XDatabase.AddWave(info, 0);

            {
                // Rows of 3, 7, 6, 6, 6 give 28.
                var ft = XDatabase.AddFormationHome(wave1, 0);
                // The top row puts JELLYFISH_KING at x = 0 between BAT at ±3.
                XDatabase.AddEnemy(ft, ENEMYTYPE.BAT, new JIntVector2(-3, 10));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(0, 10));
                XDatabase.AddEnemy(ft, ENEMYTYPE.BAT, new JIntVector2(3, 10));

                // Row y = 8 is on even x: JELLYFISH on the outside, JELLYFISH_KING at ±2, HONEYBEE
                // at the centre.
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(-6, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(-4, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(-2, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(0, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH_KING, new JIntVector2(2, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(4, 8));
                XDatabase.AddEnemy(ft, ENEMYTYPE.JELLYFISH, new JIntVector2(6, 8));

                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(-5, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(-3, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-1, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(1, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(3, 6));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(5, 6));

                // Row y = 4 keeps even spacing but skips x = 0, so it has six cells.
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(-6, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(-4, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-2, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(2, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.SNAIL_RED, new JIntVector2(4, 4));
                XDatabase.AddEnemy(ft, ENEMYTYPE.PENGUIN, new JIntVector2(6, 4));

                // The bottom row mixes spacings: BAT at ±6 and HONEYBEE at ±3 and ±1.
                XDatabase.AddEnemy(ft, ENEMYTYPE.BAT, new JIntVector2(-6, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-3, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(-1, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(1, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.HONEYBEE, new JIntVector2(3, 2));
                XDatabase.AddEnemy(ft, ENEMYTYPE.BAT, new JIntVector2(6, 2));
            }
        }

        // Becomes the eleventh entry of m_stageList.
        return info;
    }


    /// <summary>
    /// Boss stage: a new XStageInfo with only m_bossType set. It makes no AddWave call, so it holds
    /// no waves or formations.
    /// </summary>
    static XStageInfo ConstructStageInfo_4_12() {
        XStageInfo info = new XStageInfo();

        info.m_bossType = (int) XBossManager.TYPE.MUDCRAB;
        // Returned as the twelfth and last entry of m_stageList.
        return info;
    }


    /// <summary>
    /// Builds the whole episode on every call: it sets the tuning values, then runs the twelve
    /// stage builders in order. Each call creates fresh XEpisodeInfo and XStageInfo objects here.
    /// </summary>
    public static XEpisodeInfo ContructEpisodeInfo() {
        XEpisodeInfo epi = new XEpisodeInfo();
        // Crab life for this episode is 165.
        epi.m_crabLife = 165;
        // Five entries: the first three are zero, then 2 and 3. The gold array below also has five
        // entries.
        epi.m_crabStones = new int[] { 0, 0, 0, 2, 3 };
        // The gold array has a single non-zero entry, 6, in its last slot.
        epi.m_crabStonesGold = new int[] { 0, 0, 0, 0, 6 };

        // A pair of floats, 2.5 and 5.0, with x below y.
        epi.m_nextAttackDelay = new Vector2(2.5f, 5.0f);
        // A pair of 7.5 and 27.5, again with x below y, a span of 20.
        epi.m_nextBulletDelay = new Vector2(7.5f, 27.5f);

        // Limits of 5 and 4 are set before the stage list is filled; no stage builder in this file
        // reads them.
        epi.MaxNumAttacks = 5;
        epi.MaxNumDropBullets = 4;
        // The stage builders run here in order, 4_1 through 4_12, one call each. The boss stage is
        // added last, after the eleven wave stages.
        epi.m_stageList.Add(ConstructStageInfo_4_1());
        epi.m_stageList.Add(ConstructStageInfo_4_2());
        epi.m_stageList.Add(ConstructStageInfo_4_3());
        epi.m_stageList.Add(ConstructStageInfo_4_4());
        epi.m_stageList.Add(ConstructStageInfo_4_5());
        epi.m_stageList.Add(ConstructStageInfo_4_6());
        epi.m_stageList.Add(ConstructStageInfo_4_7());
        epi.m_stageList.Add(ConstructStageInfo_4_8());
        epi.m_stageList.Add(ConstructStageInfo_4_9());
        epi.m_stageList.Add(ConstructStageInfo_4_10());
        epi.m_stageList.Add(ConstructStageInfo_4_11());
        epi.m_stageList.Add(ConstructStageInfo_4_12());


        // Returns the finished episode; this class keeps no reference to it.
        return epi;
    }


}
