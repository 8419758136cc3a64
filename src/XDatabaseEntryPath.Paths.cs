/*
 * Fills m_pathGroupList with a fixed table of waypoint paths in one straight pass that takes no
 * input and has no branches. It first appends ten empty List<XEntryPathGroup> instances. It then
 * repeats one step: build a new List<JIntVector2>, fill it with integer waypoints in flight order,
 * and pass it to AddEntryPath with an ENTRYTYPE and a pattern number. Calls are grouped by entry
 * type, and within a type the pattern numbers rise from 0 with no gaps. Each pattern has one to
 * five variants, which usually differ by width, depth or a sideways shift. No waypoint list is
 * reused or changed after its AddEntryPath call.
 */
using UnityEngine;
using System.Collections.Generic;

public static partial class XDatabaseEntryPath
{
    /// <summary>
    /// Takes no arguments and returns nothing; its whole effect is the ten appended group lists
    /// plus whatever each AddEntryPath call records. Across all paths below, x runs from -10 to 12
    /// and y from -16 to 16. Side entries begin at x = -10, top entries at y = 16, and the three
    /// BOTTOM types finish at y = -16. Clockwise and counterclockwise in the comments below are
    /// taken with y increasing upward.
    /// </summary>
    private static void ConstructEntryPathList()
    {
        // Appends exactly ten empty lists to m_pathGroupList before the first AddEntryPath call.
        // Add never clears, so running this method a second time leaves twenty lists and repeats
        // every AddEntryPath call below. Nine distinct ENTRYTYPE values are passed to AddEntryPath
        // in this method.
        for (int i = 0; i < 10; i++)
        {
            // Each iteration creates a new List<XEntryPathGroup>, so the ten slots never share one
            // instance, and all ten start with Count 0.
            m_pathGroupList.Add(new List<XEntryPathGroup>());
        }

        // TOP pattern 0 has four variants, and all of them share one layout: enter at y = 16, drop
        // to a turn near y = 4, cut back toward the middle below y = 0, and leave sideways at x =
        // ±10. Here the path runs from (-2,16) down to (-5,4), swings right to (-1,-3) and exits
        // at (10,-5), so the last leg is the long, nearly flat one.
        List<JIntVector2> pkPath1 = new List<JIntVector2>();
        pkPath1.Add(new JIntVector2(-2, 16));
        pkPath1.Add(new JIntVector2(-5, 4));
        pkPath1.Add(new JIntVector2(-1, -3));
        pkPath1.Add(new JIntVector2(10, -5));

        // Every AddEntryPath call in this method passes a list created just above it and used
        // nowhere else, so no two calls receive the same list instance.
        AddEntryPath(ENTRYTYPE.TOP, 0, pkPath1);

        // A wider, lower copy of pkPath1. The start moves from x -2 to -4 and the first turn from
        // -5 to -7. The low turn drops from (-1,-3) to (-2,-4), and the exit drops from y -5 to
        // -6.
        List<JIntVector2> pkPath2 = new List<JIntVector2>();
        pkPath2.Add(new JIntVector2(-4, 16));
        pkPath2.Add(new JIntVector2(-7, 4));
        pkPath2.Add(new JIntVector2(-2, -4));
        pkPath2.Add(new JIntVector2(10, -6));

        AddEntryPath(ENTRYTYPE.TOP, 0, pkPath2);

        // Shifted 2 to the right of pkPath1 at the start and first turn, giving (0,16) and (-3,4).
        // The low turn and the exit also sit one row higher, at (1,-2) and (10,-4).
        List<JIntVector2> pkPath3 = new List<JIntVector2>();
        pkPath3.Add(new JIntVector2(0, 16));
        pkPath3.Add(new JIntVector2(-3, 4));
        pkPath3.Add(new JIntVector2(1, -2));
        pkPath3.Add(new JIntVector2(10, -4));

        AddEntryPath(ENTRYTYPE.TOP, 0, pkPath3);

        // The only TOP pattern-0 variant that exits left. Its first turn (-1,4) lies right of the
        // start (-3,16), and the path then drifts left through (-4,-3) to (-10,-6), reversing the
        // sideways swing of the other three.
        List<JIntVector2> pkPath4 = new List<JIntVector2>();
        pkPath4.Add(new JIntVector2(-3, 16));
        pkPath4.Add(new JIntVector2(-1, 4));
        pkPath4.Add(new JIntVector2(-4, -3));
        pkPath4.Add(new JIntVector2(-10, -6));

        AddEntryPath(ENTRYTYPE.TOP, 0, pkPath4);

        // TOP pattern 1 is a dive that returns: the first and last waypoints are identical, so the
        // path leaves through the exact point it entered. pkPath5 drops from (0,16) to (-4,-2),
        // bottoms out at (0,-5), climbs to (4,-2) and returns to (0,16). The turning points are
        // symmetric about x = 0.
        List<JIntVector2> pkPath5 = new List<JIntVector2>();
        pkPath5.Add(new JIntVector2(0, 16));
        pkPath5.Add(new JIntVector2(-4, -2));
        pkPath5.Add(new JIntVector2(0, -5));
        pkPath5.Add(new JIntVector2(4, -2));
        pkPath5.Add(new JIntVector2(0, 16));

        AddEntryPath(ENTRYTYPE.TOP, 1, pkPath5);

        // Wider variant: the side turns move out to x = ±6 and the bottom drops to y = -6, so the
        // U is 12 units across instead of 8.
        List<JIntVector2> pkPath6 = new List<JIntVector2>();
        pkPath6.Add(new JIntVector2(0, 16));
        pkPath6.Add(new JIntVector2(-6, -2));
        pkPath6.Add(new JIntVector2(0, -6));
        pkPath6.Add(new JIntVector2(6, -2));
        pkPath6.Add(new JIntVector2(0, 16));

        AddEntryPath(ENTRYTYPE.TOP, 1, pkPath6);

        // Narrow variant: the sides sit at x = ±2, one row lower at y = -3, and the bottom stays
        // at (0,-5), giving a steep, tight U.
        List<JIntVector2> pkPath7 = new List<JIntVector2>();
        pkPath7.Add(new JIntVector2(0, 16));
        pkPath7.Add(new JIntVector2(-2, -3));
        pkPath7.Add(new JIntVector2(0, -5));
        pkPath7.Add(new JIntVector2(2, -3));
        pkPath7.Add(new JIntVector2(0, 16));

        AddEntryPath(ENTRYTYPE.TOP, 1, pkPath7);

        // The tight U of pkPath7 centred on x = -4 instead of 0. Every x is 4 less (sides at -6
        // and -2), and the path enters and returns at (-4,16).
        List<JIntVector2> pkPath8 = new List<JIntVector2>();
        pkPath8.Add(new JIntVector2(-4, 16));
        pkPath8.Add(new JIntVector2(-6, -3));
        pkPath8.Add(new JIntVector2(-4, -5));
        pkPath8.Add(new JIntVector2(-2, -3));        
        pkPath8.Add(new JIntVector2(-4, 16));

        AddEntryPath(ENTRYTYPE.TOP, 1, pkPath8);

        // The same tight U placed around x = 4: sides at 2 and 6, bottom (4,-5), entry and return
        // at (4,16).
        List<JIntVector2> pkPath9 = new List<JIntVector2>();
        pkPath9.Add(new JIntVector2(4, 16));
        pkPath9.Add(new JIntVector2(2, -3));
        pkPath9.Add(new JIntVector2(4, -5));
        pkPath9.Add(new JIntVector2(6, -3));
        pkPath9.Add(new JIntVector2(4, 16));

        AddEntryPath(ENTRYTYPE.TOP, 1, pkPath9);
   
        // TOP pattern 2 loops once around a diamond and then leaves to the side. pkPath10 drops
        // from (1,16) to the left corner (-4,0) and visits bottom (0,-4), right (4,0) and top
        // (0,4). That is a counterclockwise lap of a radius-4 diamond centred on the origin. The
        // path then flies out left along y = 0 to (-10,0).
        List<JIntVector2> pkPath10 = new List<JIntVector2>();
        pkPath10.Add(new JIntVector2(1, 16));
        pkPath10.Add(new JIntVector2(-4, 0));
        pkPath10.Add(new JIntVector2(0, -4));
        pkPath10.Add(new JIntVector2(4, 0));
        pkPath10.Add(new JIntVector2(0, 4));
        pkPath10.Add(new JIntVector2(-10, 0));

        AddEntryPath(ENTRYTYPE.TOP, 2, pkPath10);

        // Radius-6 version of the same lap, with corners at (-6,0), (0,-6), (6,0) and (0,6). The
        // exit ends one row up, at (-10,1).
        List<JIntVector2> pkPath11 = new List<JIntVector2>();
        pkPath11.Add(new JIntVector2(0, 16));
        pkPath11.Add(new JIntVector2(-6, 0));
        pkPath11.Add(new JIntVector2(0, -6));
        pkPath11.Add(new JIntVector2(6, 0));
        pkPath11.Add(new JIntVector2(0, 6));
        pkPath11.Add(new JIntVector2(-10, 1));

        AddEntryPath(ENTRYTYPE.TOP, 2, pkPath11);

        // The diamond moved 2 to the right, centred on (2,0) with corners (-2,0), (2,-4), (6,0)
        // and (2,4). It shares the start (1,16) and the exit (-10,0) with pkPath10.
        List<JIntVector2> pkPath12 = new List<JIntVector2>();
        pkPath12.Add(new JIntVector2(1, 16));
        pkPath12.Add(new JIntVector2(-2, 0));
        pkPath12.Add(new JIntVector2(2, -4));
        pkPath12.Add(new JIntVector2(6, 0));
        pkPath12.Add(new JIntVector2(2, 4));
        pkPath12.Add(new JIntVector2(-10, 0));

        AddEntryPath(ENTRYTYPE.TOP, 2, pkPath12);

        // Diamond centred on (-4,0) and taller than it is wide: half-width 3 (x from -7 to -1) and
        // half-height 5 (y from -5 to 5). It is lapped counterclockwise from the left corner
        // before the exit to (-10,0).
        List<JIntVector2> pkPath13 = new List<JIntVector2>();
        pkPath13.Add(new JIntVector2(-3, 16));
        pkPath13.Add(new JIntVector2(-7, 0));
        pkPath13.Add(new JIntVector2(-4, -5));
        pkPath13.Add(new JIntVector2(-1, 0));
        pkPath13.Add(new JIntVector2(-4, 5));
        pkPath13.Add(new JIntVector2(-10, 0));

        AddEntryPath(ENTRYTYPE.TOP, 2, pkPath13);

        // Same centre and size as pkPath13, but lapped the other way. It enters at the right
        // corner (-1,0), goes bottom, left, top, and then leaves to the right at (10,-4) instead
        // of to the left.
        List<JIntVector2> pkPath14 = new List<JIntVector2>();
        pkPath14.Add(new JIntVector2(-5, 16));
        pkPath14.Add(new JIntVector2(-1, 0));
        pkPath14.Add(new JIntVector2(-4, -5));
        pkPath14.Add(new JIntVector2(-7, 0));
        pkPath14.Add(new JIntVector2(-4, 5));
        pkPath14.Add(new JIntVector2(10, -4));

        AddEntryPath(ENTRYTYPE.TOP, 2, pkPath14);

        // TOP pattern 3 is pattern 2 with an extra half lap. pkPath15 repeats pkPath10's corners,
        // then after the top corner (0,4) it revisits the left corner (-4,0) and the bottom corner
        // (0,-4). Only then does it exit right to (10,-2), so it leaves from the bottom of the
        // diamond rather than the top.
        List<JIntVector2> pkPath15 = new List<JIntVector2>();
        pkPath15.Add(new JIntVector2(1, 16));
        pkPath15.Add(new JIntVector2(-4, 0));
        pkPath15.Add(new JIntVector2(0, -4));
        pkPath15.Add(new JIntVector2(4, 0));
        pkPath15.Add(new JIntVector2(0, 4));
        pkPath15.Add(new JIntVector2(-4, 0));
        pkPath15.Add(new JIntVector2(0, -4));
        pkPath15.Add(new JIntVector2(10, -2));

        AddEntryPath(ENTRYTYPE.TOP, 3, pkPath15);

        // Radius-6 copy of pkPath15, with corners at ±6, ending at (10,-3).
        List<JIntVector2> pkPath16 = new List<JIntVector2>();
        pkPath16.Add(new JIntVector2(0, 16));
        pkPath16.Add(new JIntVector2(-6, 0));
        pkPath16.Add(new JIntVector2(0, -6));
        pkPath16.Add(new JIntVector2(6, 0));
        pkPath16.Add(new JIntVector2(0, 6));
        pkPath16.Add(new JIntVector2(-6, 0));
        pkPath16.Add(new JIntVector2(0, -6));
        pkPath16.Add(new JIntVector2(10, -3));

        AddEntryPath(ENTRYTYPE.TOP, 3, pkPath16);

        // pkPath12's diamond centred on (2,0), extended by the repeated left and bottom corners
        // (-2,0) and (2,-4) before exiting at (10,-2).
        List<JIntVector2> pkPath17 = new List<JIntVector2>();
        pkPath17.Add(new JIntVector2(1, 16));
        pkPath17.Add(new JIntVector2(-2, 0));
        pkPath17.Add(new JIntVector2(2, -4));
        pkPath17.Add(new JIntVector2(6, 0));
        pkPath17.Add(new JIntVector2(2, 4));
        pkPath17.Add(new JIntVector2(-2, 0));
        pkPath17.Add(new JIntVector2(2, -4));
        pkPath17.Add(new JIntVector2(10, -2));

        AddEntryPath(ENTRYTYPE.TOP, 3, pkPath17);

        // pkPath13's tall left-side diamond, lapped counterclockwise one and a quarter times,
        // leaving from its bottom corner (-4,-5) to (10,-2).
        List<JIntVector2> pkPath18 = new List<JIntVector2>();
        pkPath18.Add(new JIntVector2(-3, 16));
        pkPath18.Add(new JIntVector2(-7, 0));
        pkPath18.Add(new JIntVector2(-4, -5));
        pkPath18.Add(new JIntVector2(-1, 0));
        pkPath18.Add(new JIntVector2(-4, 5));
        pkPath18.Add(new JIntVector2(-7, 0));
        pkPath18.Add(new JIntVector2(-4, -5));
        pkPath18.Add(new JIntVector2(10, -2));

        AddEntryPath(ENTRYTYPE.TOP, 3, pkPath18);

        // Clockwise counterpart of pkPath18. From the right corner (-1,0) it runs bottom, left,
        // top, right, bottom and then exits left to (-10,-4), the only left exit in this pattern.
        List<JIntVector2> pkPath19 = new List<JIntVector2>();
        pkPath19.Add(new JIntVector2(-5, 16));
        pkPath19.Add(new JIntVector2(-1, 0));
        pkPath19.Add(new JIntVector2(-4, -5));
        pkPath19.Add(new JIntVector2(-7, 0));
        pkPath19.Add(new JIntVector2(-4, 5));
        pkPath19.Add(new JIntVector2(-1, 0));
        pkPath19.Add(new JIntVector2(-4, -5));
        pkPath19.Add(new JIntVector2(-10, -4));

        AddEntryPath(ENTRYTYPE.TOP, 3, pkPath19);

        // TOP pattern 4 laps one and a half times and then climbs back out of the top. pkPath20
        // lands on the left corner of a radius-5 diamond and visits (-5,0), (0,-5), (5,0), (0,5),
        // (-5,0), (0,-5) and (5,0). It then returns to y = 16 at x = -1, which is the start x of 1
        // reflected about 0.
        List<JIntVector2> pkPath20 = new List<JIntVector2>();
        pkPath20.Add(new JIntVector2(1, 16));
        pkPath20.Add(new JIntVector2(-5, 0));
        pkPath20.Add(new JIntVector2(0, -5));
        pkPath20.Add(new JIntVector2(5, 0));
        pkPath20.Add(new JIntVector2(0, 5));
        pkPath20.Add(new JIntVector2(-5, 0));
        pkPath20.Add(new JIntVector2(0, -5));
        pkPath20.Add(new JIntVector2(5, 0));
        pkPath20.Add(new JIntVector2(-1, 16));

        AddEntryPath(ENTRYTYPE.TOP, 4, pkPath20);
        
        // Radius-6 version whose entry and exit point is the same, (0,16), so the path leaves
        // exactly where it came in.
        List<JIntVector2> pkPath21 = new List<JIntVector2>();
        pkPath21.Add(new JIntVector2(0, 16));
        pkPath21.Add(new JIntVector2(-6, 0));
        pkPath21.Add(new JIntVector2(0, -6));
        pkPath21.Add(new JIntVector2(6, 0));
        pkPath21.Add(new JIntVector2(0, 6));
        pkPath21.Add(new JIntVector2(-6, 0));
        pkPath21.Add(new JIntVector2(0, -6));
        pkPath21.Add(new JIntVector2(6, 0));
        pkPath21.Add(new JIntVector2(0, 16));

        AddEntryPath(ENTRYTYPE.TOP, 4, pkPath21);
        
        // Narrow diamond around the origin, with half-width 3 and half-height 5. It has the same
        // (1,16) entry and (-1,16) exit as pkPath20.
        List<JIntVector2> pkPath22 = new List<JIntVector2>();
        pkPath22.Add(new JIntVector2(1, 16));
        pkPath22.Add(new JIntVector2(-3, 0));
        pkPath22.Add(new JIntVector2(0, -5));
        pkPath22.Add(new JIntVector2(3, 0));
        pkPath22.Add(new JIntVector2(0, 5));
        pkPath22.Add(new JIntVector2(-3, 0));
        pkPath22.Add(new JIntVector2(0, -5));
        pkPath22.Add(new JIntVector2(3, 0));
        pkPath22.Add(new JIntVector2(-1, 16));

        AddEntryPath(ENTRYTYPE.TOP, 4, pkPath22);

        // The tall diamond centred on (-4,0) (x from -7 to -1, y from -5 to 5), lapped one and a
        // half times. It enters at x = -3 and climbs out at x = -5.
        List<JIntVector2> pkPath23 = new List<JIntVector2>();
        pkPath23.Add(new JIntVector2(-3, 16));
        pkPath23.Add(new JIntVector2(-7, 0));
        pkPath23.Add(new JIntVector2(-4, -5));
        pkPath23.Add(new JIntVector2(-1, 0));
        pkPath23.Add(new JIntVector2(-4, 5));
        pkPath23.Add(new JIntVector2(-7, 0));
        pkPath23.Add(new JIntVector2(-4, -5));
        pkPath23.Add(new JIntVector2(-1, 0));
        pkPath23.Add(new JIntVector2(-5, 16));

        AddEntryPath(ENTRYTYPE.TOP, 4, pkPath23);

        // The pkPath23 shape placed around (4,0): x runs from 1 to 7, the entry is at x = 5 and
        // the exit at x = 3.
        List<JIntVector2> pkPath24 = new List<JIntVector2>();
        pkPath24.Add(new JIntVector2(5, 16));
        pkPath24.Add(new JIntVector2(1, 0));
        pkPath24.Add(new JIntVector2(4, -5));
        pkPath24.Add(new JIntVector2(7, 0));
        pkPath24.Add(new JIntVector2(4, 5));
        pkPath24.Add(new JIntVector2(1, 0));
        pkPath24.Add(new JIntVector2(4, -5));
        pkPath24.Add(new JIntVector2(7, 0));
        pkPath24.Add(new JIntVector2(3, 16));

        AddEntryPath(ENTRYTYPE.TOP, 4, pkPath24);
        
        // TOP pattern 5 zigzags down and leaves to the side. pkPath25 swings left to (-4,8),
        // crosses to (4,0), comes back to (0,-5) and exits left at (-10,-4). The two swing points
        // are 8 rows apart and the same distance either side of x = 0.
        List<JIntVector2> pkPath25 = new List<JIntVector2>();
        pkPath25.Add(new JIntVector2(0, 16));
        pkPath25.Add(new JIntVector2(-4, 8));
        pkPath25.Add(new JIntVector2(4, 0));
        pkPath25.Add(new JIntVector2(0, -5));
        pkPath25.Add(new JIntVector2(-10, -4));

        AddEntryPath(ENTRYTYPE.TOP, 5, pkPath25);

        // Wider zigzag: the swings reach x = ±6, while the low point (0,-5) and the exit (-10,-4)
        // stay unchanged.
        List<JIntVector2> pkPath26 = new List<JIntVector2>();
        pkPath26.Add(new JIntVector2(0, 16));
        pkPath26.Add(new JIntVector2(-6, 8));
        pkPath26.Add(new JIntVector2(6, 0));
        pkPath26.Add(new JIntVector2(0, -5));
        pkPath26.Add(new JIntVector2(-10, -4));

        AddEntryPath(ENTRYTYPE.TOP, 5, pkPath26);

        // Narrow zigzag with swings at x = ±2; the low point moves left to (-2,-5).
        List<JIntVector2> pkPath27 = new List<JIntVector2>();
        pkPath27.Add(new JIntVector2(0, 16));
        pkPath27.Add(new JIntVector2(-2, 8));
        pkPath27.Add(new JIntVector2(2, 0));
        pkPath27.Add(new JIntVector2(-2, -5));
        pkPath27.Add(new JIntVector2(-10, -4));

        AddEntryPath(ENTRYTYPE.TOP, 5, pkPath27);

        // Zigzag centred on x = -4. The swing points are (-7,8) and (-1,0), the low point is
        // (-5,-5), and the exit is one row lower than pkPath25, at (-10,-5).
        List<JIntVector2> pkPath28 = new List<JIntVector2>();
        pkPath28.Add(new JIntVector2(-4, 16));
        pkPath28.Add(new JIntVector2(-7, 8));
        pkPath28.Add(new JIntVector2(-1, 0));
        pkPath28.Add(new JIntVector2(-5, -5));
        pkPath28.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.TOP, 5, pkPath28);

        // Zigzag reversed left to right. The first swing goes inward to (-1,8), then out to
        // (-7,0), then to (-3,-5). It ends at (10,-2), the only right exit in this pattern.
        List<JIntVector2> pkPath29 = new List<JIntVector2>();
        pkPath29.Add(new JIntVector2(-4, 16));
        pkPath29.Add(new JIntVector2(-1, 8));
        pkPath29.Add(new JIntVector2(-7, 0));
        pkPath29.Add(new JIntVector2(-3, -5));
        pkPath29.Add(new JIntVector2(10, -2));

        AddEntryPath(ENTRYTYPE.TOP, 5, pkPath29);

        // TOP pattern 6 is a crossed dive that returns to its start. pkPath30 goes to (-5,8), runs
        // diagonally to (5,-1), bottoms at (0,-5), climbs to (-5,-1) and crosses back up to (5,8)
        // before reaching (0,16). The second half is the first half reflected about x = 0, so the
        // two long diagonals cross once, near (0,3).
        List<JIntVector2> pkPath30 = new List<JIntVector2>();
        pkPath30.Add(new JIntVector2(0, 16));
        pkPath30.Add(new JIntVector2(-5, 8));
        pkPath30.Add(new JIntVector2(5, -1));
        pkPath30.Add(new JIntVector2(0, -5));
        pkPath30.Add(new JIntVector2(-5, -1));
        pkPath30.Add(new JIntVector2(5, 8));
        pkPath30.Add(new JIntVector2(0, 16));

        AddEntryPath(ENTRYTYPE.TOP, 6, pkPath30);
        
        // The same crossed dive, widened to x = ±6 and taken down to (0,-6).
        List<JIntVector2> pkPath31 = new List<JIntVector2>();
        pkPath31.Add(new JIntVector2(0, 16));
        pkPath31.Add(new JIntVector2(-6, 8));
        pkPath31.Add(new JIntVector2(6, -1));
        pkPath31.Add(new JIntVector2(0, -6));
        pkPath31.Add(new JIntVector2(-6, -1));
        pkPath31.Add(new JIntVector2(6, 8));
        pkPath31.Add(new JIntVector2(0, 16));

        AddEntryPath(ENTRYTYPE.TOP, 6, pkPath31);
        
        // Narrow version at x = ±3; the bottom stays at (0,-5).
        List<JIntVector2> pkPath32 = new List<JIntVector2>();
        pkPath32.Add(new JIntVector2(0, 16));
        pkPath32.Add(new JIntVector2(-3, 8));
        pkPath32.Add(new JIntVector2(3, -1));
        pkPath32.Add(new JIntVector2(0, -5));
        pkPath32.Add(new JIntVector2(-3, -1));
        pkPath32.Add(new JIntVector2(3, 8));
        pkPath32.Add(new JIntVector2(0, 16));

        AddEntryPath(ENTRYTYPE.TOP, 6, pkPath32);

        // The crossed dive shifted so its centre line is x = -4. Its x values lie between -7 and
        // -1, and it enters and leaves at (-4,16).
        List<JIntVector2> pkPath33 = new List<JIntVector2>();
        pkPath33.Add(new JIntVector2(-4, 16));
        pkPath33.Add(new JIntVector2(-7, 8));
        pkPath33.Add(new JIntVector2(-1, -1));
        pkPath33.Add(new JIntVector2(-4, -5));
        pkPath33.Add(new JIntVector2(-7, -1));
        pkPath33.Add(new JIntVector2(-1, 8));
        pkPath33.Add(new JIntVector2(-4, 16));

        AddEntryPath(ENTRYTYPE.TOP, 6, pkPath33);

        // The same crossed dive centred on x = 4, with x between 1 and 7.
        List<JIntVector2> pkPath34 = new List<JIntVector2>();
        pkPath34.Add(new JIntVector2(4, 16));
        pkPath34.Add(new JIntVector2(1, 8));
        pkPath34.Add(new JIntVector2(7, -1));
        pkPath34.Add(new JIntVector2(4, -5));
        pkPath34.Add(new JIntVector2(1, -1));
        pkPath34.Add(new JIntVector2(7, 8));
        pkPath34.Add(new JIntVector2(4, 16));

        AddEntryPath(ENTRYTYPE.TOP, 6, pkPath34);

        // TOP pattern 7 swings across to the right corner of a radius-4 diamond and laps it
        // clockwise one and a quarter times: (4,0), (0,-4), (-4,0), (0,4), (4,0), (0,-4). From the
        // bottom corner it runs left through (-6,0) to (-10,0). The (-6,0) point makes the path
        // climb from y = -4 to 0 first and then fly flat.
        List<JIntVector2> pkPath35 = new List<JIntVector2>();
        pkPath35.Add(new JIntVector2(-2, 16));
        pkPath35.Add(new JIntVector2(-4, 8));
        pkPath35.Add(new JIntVector2(4, 0));
        pkPath35.Add(new JIntVector2(0, -4));
        pkPath35.Add(new JIntVector2(-4, 0));
        pkPath35.Add(new JIntVector2(0, 4));
        pkPath35.Add(new JIntVector2(4, 0));
        pkPath35.Add(new JIntVector2(0, -4));
        pkPath35.Add(new JIntVector2(-6, 0));
        pkPath35.Add(new JIntVector2(-10, 0));

        AddEntryPath(ENTRYTYPE.TOP, 7, pkPath35);

        // Radius-6 version. The entry swing starts at (-4,16) and passes (-6,13) before crossing
        // to (6,0). The run-out point is (-9,0), one column short of the exit.
        List<JIntVector2> pkPath36 = new List<JIntVector2>();
        pkPath36.Add(new JIntVector2(-4, 16));
        pkPath36.Add(new JIntVector2(-6, 13));
        pkPath36.Add(new JIntVector2(6, 0));
        pkPath36.Add(new JIntVector2(0, -6));
        pkPath36.Add(new JIntVector2(-6, 0));
        pkPath36.Add(new JIntVector2(0, 6));
        pkPath36.Add(new JIntVector2(6, 0));
        pkPath36.Add(new JIntVector2(0, -6));
        pkPath36.Add(new JIntVector2(-9, 0));
        pkPath36.Add(new JIntVector2(-10, 0));

        AddEntryPath(ENTRYTYPE.TOP, 7, pkPath36);
        
        // Diamond centred on (3,0), with x from -1 to 7 and y ±4, lapped clockwise one and a
        // quarter times as in pkPath35. The path then leaves through (-4,0) to (-10,0).
        List<JIntVector2> pkPath37 = new List<JIntVector2>();
        pkPath37.Add(new JIntVector2(0, 16));
        pkPath37.Add(new JIntVector2(-2, 8));
        pkPath37.Add(new JIntVector2(7, 0));
        pkPath37.Add(new JIntVector2(3, -4));
        pkPath37.Add(new JIntVector2(-1, 0));
        pkPath37.Add(new JIntVector2(3, 4));
        pkPath37.Add(new JIntVector2(7, 0));
        pkPath37.Add(new JIntVector2(3, -4));
        pkPath37.Add(new JIntVector2(-4, 0));
        pkPath37.Add(new JIntVector2(-10, 0));

        AddEntryPath(ENTRYTYPE.TOP, 7, pkPath37);

        // TOP pattern 8 is a long diagonal dive with a hook. pkPath38 slides from (-2,16) to
        // (-4,13), dives to (3,-3), hooks down to (1,-5) and flies flat along y = -5 to (-10,-5).
        List<JIntVector2> pkPath38 = new List<JIntVector2>();
        pkPath38.Add(new JIntVector2(-2, 16));
        pkPath38.Add(new JIntVector2(-4, 13));
        pkPath38.Add(new JIntVector2(3, -3));
        pkPath38.Add(new JIntVector2(1, -5));
        pkPath38.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.TOP, 8, pkPath38);

        // The same dive shifted right: the start and the first bend move by 3, and the hook moves
        // by 4 to (7,-3) and (5,-5).
        List<JIntVector2> pkPath39 = new List<JIntVector2>();
        pkPath39.Add(new JIntVector2(1, 16));
        pkPath39.Add(new JIntVector2(-1, 13));
        pkPath39.Add(new JIntVector2(7, -3));
        pkPath39.Add(new JIntVector2(5, -5));
        pkPath39.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.TOP, 8, pkPath39);
        
        // The dive shifted left: start (-5,16), bend (-7,13), hook (-1,-3) to (-3,-5). It still
        // leaves left along y = -5.
        List<JIntVector2> pkPath40 = new List<JIntVector2>();
        pkPath40.Add(new JIntVector2(-5, 16));
        pkPath40.Add(new JIntVector2(-7, 13));
        pkPath40.Add(new JIntVector2(-1, -3));
        pkPath40.Add(new JIntVector2(-3, -5));
        pkPath40.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.TOP, 8, pkPath40);     

        // A reflection of this pattern. The bend (-1,13) lies right of the start, the dive goes
        // left to (-7,-3) and (-5,-5), and the path then flies flat to the right to (10,-5).
        List<JIntVector2> pkPath41 = new List<JIntVector2>();
        pkPath41.Add(new JIntVector2(-3, 16));
        pkPath41.Add(new JIntVector2(-1, 13));
        pkPath41.Add(new JIntVector2(-7, -3));
        pkPath41.Add(new JIntVector2(-5, -5));
        pkPath41.Add(new JIntVector2(10, -5));

        AddEntryPath(ENTRYTYPE.TOP, 8, pkPath41);

        // TOP pattern 9 is a V: down from the upper left, a rounded bottom of three points, and
        // back up to the upper right. pkPath42 runs (-7,16), (-2,-2), (0,-4), (2,-2), (7,16). The
        // points are symmetric about x = 0, so the path leaves at the mirror of its entry rather
        // than at the entry itself.
        List<JIntVector2> pkPath42 = new List<JIntVector2>();
        pkPath42.Add(new JIntVector2(-7, 16));
        pkPath42.Add(new JIntVector2(-2, -2));
        pkPath42.Add(new JIntVector2(0, -4));
        pkPath42.Add(new JIntVector2(2, -2));
        pkPath42.Add(new JIntVector2(7, 16));

        AddEntryPath(ENTRYTYPE.TOP, 9, pkPath42);

        // Deeper, wider V: top corners at x = ±8 and bottom at (0,-6).
        List<JIntVector2> pkPath43 = new List<JIntVector2>();
        pkPath43.Add(new JIntVector2(-8, 16));
        pkPath43.Add(new JIntVector2(-2, -4));
        pkPath43.Add(new JIntVector2(0, -6));
        pkPath43.Add(new JIntVector2(2, -4));
        pkPath43.Add(new JIntVector2(8, 16));

        AddEntryPath(ENTRYTYPE.TOP, 9, pkPath43);

        // Shallow V: top corners at x = ±6, and the bottom only goes down to (0,-2).
        List<JIntVector2> pkPath44 = new List<JIntVector2>();
        pkPath44.Add(new JIntVector2(-6, 16));
        pkPath44.Add(new JIntVector2(-2, 0));
        pkPath44.Add(new JIntVector2(0, -2));
        pkPath44.Add(new JIntVector2(2, 0));
        pkPath44.Add(new JIntVector2(6, 16));

        AddEntryPath(ENTRYTYPE.TOP, 9, pkPath44);

        // Small V in the left half. It enters at x = -7, bottoms at (-4,-4) and climbs out at x =
        // -1, each 3 either side of x = -4.
        List<JIntVector2> pkPath45 = new List<JIntVector2>();
        pkPath45.Add(new JIntVector2(-7, 16));
        pkPath45.Add(new JIntVector2(-5, -3));
        pkPath45.Add(new JIntVector2(-4, -4));
        pkPath45.Add(new JIntVector2(-3, -3));
        pkPath45.Add(new JIntVector2(-1, 16));

        AddEntryPath(ENTRYTYPE.TOP, 9, pkPath45);

        // Small V in the right half, the same shape as pkPath45 moved 8 to the right: x = 1,
        // bottom (4,-4), x = 7.
        List<JIntVector2> pkPath46 = new List<JIntVector2>();
        pkPath46.Add(new JIntVector2(1, 16));
        pkPath46.Add(new JIntVector2(3, -3));
        pkPath46.Add(new JIntVector2(4, -4));
        pkPath46.Add(new JIntVector2(5, -3));
        pkPath46.Add(new JIntVector2(7, 16));

        AddEntryPath(ENTRYTYPE.TOP, 9, pkPath46);

        // TOP pattern 10 is pattern 6's crossed dive drawn from one side to the other. pkPath47
        // enters at (-6,16) via (-5,13), crosses to (5,-1), bottoms at (0,-6), crosses back
        // through (-5,-1) to (5,13) and leaves at (6,16). The entry and the exit are reflections
        // about x = 0, not the same point.
        List<JIntVector2> pkPath47 = new List<JIntVector2>();
        pkPath47.Add(new JIntVector2(-6, 16));
        pkPath47.Add(new JIntVector2(-5, 13));
        pkPath47.Add(new JIntVector2(5, -1));
        pkPath47.Add(new JIntVector2(0, -6));
        pkPath47.Add(new JIntVector2(-5, -1));
        pkPath47.Add(new JIntVector2(5, 13));
        pkPath47.Add(new JIntVector2(6, 16));

        AddEntryPath(ENTRYTYPE.TOP, 10, pkPath47);

        // Wider crossed dive with side points (7,0) and (-7,0); entry at (-5,16), exit at (5,16).
        List<JIntVector2> pkPath48 = new List<JIntVector2>();
        pkPath48.Add(new JIntVector2(-5, 16));
        pkPath48.Add(new JIntVector2(-4, 13));
        pkPath48.Add(new JIntVector2(7, 0));
        pkPath48.Add(new JIntVector2(0, -6));
        pkPath48.Add(new JIntVector2(-7, 0));
        pkPath48.Add(new JIntVector2(4, 13));
        pkPath48.Add(new JIntVector2(5, 16));

        AddEntryPath(ENTRYTYPE.TOP, 10, pkPath48);
        
        // Narrow crossed dive: the lower corners are only ±3 wide, while the entry and exit spread
        // out to x = ±8.
        List<JIntVector2> pkPath49 = new List<JIntVector2>();
        pkPath49.Add(new JIntVector2(-8, 16));
        pkPath49.Add(new JIntVector2(-7, 13));
        pkPath49.Add(new JIntVector2(3, -1));
        pkPath49.Add(new JIntVector2(0, -6));
        pkPath49.Add(new JIntVector2(-3, -1));
        pkPath49.Add(new JIntVector2(7, 13));
        pkPath49.Add(new JIntVector2(8, 16));

        AddEntryPath(ENTRYTYPE.TOP, 10, pkPath49);

        // Asymmetric variant whose dive stays on the left, looping through (-1,-1), (-5,-6) and
        // (-7,-2). One long diagonal then carries it from (-7,-2) all the way up to (7,13), and it
        // leaves at (8,16).
        List<JIntVector2> pkPath50 = new List<JIntVector2>();
        pkPath50.Add(new JIntVector2(-8, 16));
        pkPath50.Add(new JIntVector2(-7, 13));
        pkPath50.Add(new JIntVector2(-1, -1));
        pkPath50.Add(new JIntVector2(-5, -6));
        pkPath50.Add(new JIntVector2(-7, -2));
        pkPath50.Add(new JIntVector2(7, 13));
        pkPath50.Add(new JIntVector2(8, 16));

        AddEntryPath(ENTRYTYPE.TOP, 10, pkPath50);

        // Counterpart of pkPath50 with the low loop on the right, through (7,-2), (5,-6) and
        // (1,-1), before it climbs to (7,13) and (8,16).
        List<JIntVector2> pkPath51 = new List<JIntVector2>();
        pkPath51.Add(new JIntVector2(-8, 16));
        pkPath51.Add(new JIntVector2(-7, 13));
        pkPath51.Add(new JIntVector2(7, -2));
        pkPath51.Add(new JIntVector2(5, -6));
        pkPath51.Add(new JIntVector2(1, -1));
        pkPath51.Add(new JIntVector2(7, 13));
        pkPath51.Add(new JIntVector2(8, 16));

        AddEntryPath(ENTRYTYPE.TOP, 10, pkPath51);
        
        // TOP pattern 11 dives from the upper left onto the right corner of a diamond, goes three
        // quarters of the way round it clockwise, and then breaks away to the right. pkPath52
        // visits (5,0), (0,-5), (-5,0) and (0,5), then exits down to (10,-4).
        List<JIntVector2> pkPath52 = new List<JIntVector2>();
        pkPath52.Add(new JIntVector2(-6, 16));
        pkPath52.Add(new JIntVector2(-5, 13));
        pkPath52.Add(new JIntVector2(5, 0));
        pkPath52.Add(new JIntVector2(0, -5));
        pkPath52.Add(new JIntVector2(-5, 0));
        pkPath52.Add(new JIntVector2(0, 5));
        pkPath52.Add(new JIntVector2(10, -4));

        AddEntryPath(ENTRYTYPE.TOP, 11, pkPath52);
        
        // Diamond reaching 7 to each side and 6 up and down from the origin, entered from (-3,16)
        // via (-2,13); exits at (10,-1).
        List<JIntVector2> pkPath53 = new List<JIntVector2>();
        pkPath53.Add(new JIntVector2(-3, 16));
        pkPath53.Add(new JIntVector2(-2, 13));
        pkPath53.Add(new JIntVector2(7, 0));
        pkPath53.Add(new JIntVector2(0, -6));
        pkPath53.Add(new JIntVector2(-7, 0));
        pkPath53.Add(new JIntVector2(0, 6));
        pkPath53.Add(new JIntVector2(10, -1));

        AddEntryPath(ENTRYTYPE.TOP, 11, pkPath53);
        
        // Smallest diamond, radius 4, entered from the far left at (-8,16) via (-7,13); exits at
        // (10,-6).
        List<JIntVector2> pkPath54 = new List<JIntVector2>();
        pkPath54.Add(new JIntVector2(-8, 16));
        pkPath54.Add(new JIntVector2(-7, 13));
        pkPath54.Add(new JIntVector2(4, 0));
        pkPath54.Add(new JIntVector2(0, -4));
        pkPath54.Add(new JIntVector2(-4, 0));
        pkPath54.Add(new JIntVector2(0, 4));
        pkPath54.Add(new JIntVector2(10, -6));

        AddEntryPath(ENTRYTYPE.TOP, 11, pkPath54);

        // TOP pattern 12 completes the lap of pattern 11 and leaves through the bottom edge. After
        // the top corner it returns to the right corner (5,0), then flies diagonally to (-5,-13)
        // and (-6,-16). The exit pair is the entry pair (-6,16), (-5,13) with y negated, so this
        // TOP path ends at y = -16.
        List<JIntVector2> pkPath55 = new List<JIntVector2>();
        pkPath55.Add(new JIntVector2(-6, 16));
        pkPath55.Add(new JIntVector2(-5, 13));
        pkPath55.Add(new JIntVector2(5, 0));
        pkPath55.Add(new JIntVector2(0, -5));
        pkPath55.Add(new JIntVector2(-5, 0));
        pkPath55.Add(new JIntVector2(0, 5));
        pkPath55.Add(new JIntVector2(5, 0));
        pkPath55.Add(new JIntVector2(-5, -13));
        pkPath55.Add(new JIntVector2(-6, -16));

        AddEntryPath(ENTRYTYPE.TOP, 12, pkPath55);

        // The 7-by-6 diamond of pkPath53, with entry (-3,16), (-2,13) and the reflected exit
        // (-2,-13), (-3,-16).
        List<JIntVector2> pkPath56 = new List<JIntVector2>();
        pkPath56.Add(new JIntVector2(-3, 16));
        pkPath56.Add(new JIntVector2(-2, 13));
        pkPath56.Add(new JIntVector2(7, 0));
        pkPath56.Add(new JIntVector2(0, -6));
        pkPath56.Add(new JIntVector2(-7, 0));
        pkPath56.Add(new JIntVector2(0, 6));
        pkPath56.Add(new JIntVector2(7, 0));
        pkPath56.Add(new JIntVector2(-2, -13));
        pkPath56.Add(new JIntVector2(-3, -16));

        AddEntryPath(ENTRYTYPE.TOP, 12, pkPath56);

        // Radius-4 diamond entered through (-8,16) and (-7,13), and left through (-7,-13) and
        // (-8,-16).
        List<JIntVector2> pkPath57 = new List<JIntVector2>();
        pkPath57.Add(new JIntVector2(-8, 16));
        pkPath57.Add(new JIntVector2(-7, 13));
        pkPath57.Add(new JIntVector2(4, 0));
        pkPath57.Add(new JIntVector2(0, -4));
        pkPath57.Add(new JIntVector2(-4, 0));
        pkPath57.Add(new JIntVector2(0, 4));
        pkPath57.Add(new JIntVector2(4, 0));
        pkPath57.Add(new JIntVector2(-7, -13));
        pkPath57.Add(new JIntVector2(-8, -16));

        AddEntryPath(ENTRYTYPE.TOP, 12, pkPath57);

        // TOP pattern 13 laps the diamond once and falls through to the bottom edge. pkPath58
        // comes down from (0,16) to the left corner (-4,0), goes bottom, right, top and back to
        // the left corner, then falls to (0,-16). Its start and end share x = 0.
        List<JIntVector2> pkPath58 = new List<JIntVector2>();
        pkPath58.Add(new JIntVector2(0, 16));
        pkPath58.Add(new JIntVector2(-4, 0));
        pkPath58.Add(new JIntVector2(0, -4));
        pkPath58.Add(new JIntVector2(4, 0));
        pkPath58.Add(new JIntVector2(0, 4));
        pkPath58.Add(new JIntVector2(-4, 0));
        pkPath58.Add(new JIntVector2(0, -16));

        AddEntryPath(ENTRYTYPE.TOP, 13, pkPath58);
        
        // Radius-6 version; the entry and the exit are both at x = -1.
        List<JIntVector2> pkPath59 = new List<JIntVector2>();
        pkPath59.Add(new JIntVector2(-1, 16));
        pkPath59.Add(new JIntVector2(-6, 0));
        pkPath59.Add(new JIntVector2(0, -6));
        pkPath59.Add(new JIntVector2(6, 0));
        pkPath59.Add(new JIntVector2(0, 6));
        pkPath59.Add(new JIntVector2(-6, 0));
        pkPath59.Add(new JIntVector2(-1, -16));

        AddEntryPath(ENTRYTYPE.TOP, 13, pkPath59);
        
        // Diamond centred on (2,0) with corners (-2,0), (2,-4), (6,0) and (2,4); the entry and
        // exit are at x = 1.
        List<JIntVector2> pkPath60 = new List<JIntVector2>();
        pkPath60.Add(new JIntVector2(1, 16));
        pkPath60.Add(new JIntVector2(-2, 0));
        pkPath60.Add(new JIntVector2(2, -4));
        pkPath60.Add(new JIntVector2(6, 0));
        pkPath60.Add(new JIntVector2(2, 4));
        pkPath60.Add(new JIntVector2(-2, 0));
        pkPath60.Add(new JIntVector2(1, -16));

        AddEntryPath(ENTRYTYPE.TOP, 13, pkPath60);
        // Tall diamond centred on (-4,0), with half-width 3 and half-height 5, lapped
        // counterclockwise from the left corner (-7,0); the entry and exit are at x = -3.
        List<JIntVector2> pkPath61 = new List<JIntVector2>();
        pkPath61.Add(new JIntVector2(-3, 16));
        pkPath61.Add(new JIntVector2(-7, 0));
        pkPath61.Add(new JIntVector2(-4, -5));
        pkPath61.Add(new JIntVector2(-1, 0));
        pkPath61.Add(new JIntVector2(-4, 5));
        pkPath61.Add(new JIntVector2(-7, 0));
        pkPath61.Add(new JIntVector2(-3, -16));

        AddEntryPath(ENTRYTYPE.TOP, 13, pkPath61);

        // The same tall diamond lapped clockwise from its right corner (-1,0); the entry and exit
        // are at x = -5.
        List<JIntVector2> pkPath62 = new List<JIntVector2>();
        pkPath62.Add(new JIntVector2(-5, 16));
        pkPath62.Add(new JIntVector2(-1, 0));
        pkPath62.Add(new JIntVector2(-4, -5));
        pkPath62.Add(new JIntVector2(-7, 0));
        pkPath62.Add(new JIntVector2(-4, 5));
        pkPath62.Add(new JIntVector2(-1, 0));
        pkPath62.Add(new JIntVector2(-5, -16));

        AddEntryPath(ENTRYTYPE.TOP, 13, pkPath62);


        // TOP pattern 14 snakes straight down the whole height: (0,16), (-4,8), (4,0), (-4,-8),
        // (0,-16). The waypoints are a mirror image about y = 0, so the upper and lower halves of
        // the S match point for point.
        List<JIntVector2> pkPath63 = new List<JIntVector2>();
        pkPath63.Add(new JIntVector2(0, 16));
        pkPath63.Add(new JIntVector2(-4, 8));
        pkPath63.Add(new JIntVector2(4, 0));
        pkPath63.Add(new JIntVector2(-4, -8));
        pkPath63.Add(new JIntVector2(0, -16));

        AddEntryPath(ENTRYTYPE.TOP, 14, pkPath63);


        // Wider snake with swings at x = ±6 and both ends at x = -1.
        List<JIntVector2> pkPath64 = new List<JIntVector2>();
        pkPath64.Add(new JIntVector2(-1, 16));
        pkPath64.Add(new JIntVector2(-6, 8));
        pkPath64.Add(new JIntVector2(6, 0));
        pkPath64.Add(new JIntVector2(-6, -8));
        pkPath64.Add(new JIntVector2(-1, -16));

        AddEntryPath(ENTRYTYPE.TOP, 14, pkPath64);

        
        // Narrow snake with swings at x = ±2.
        List<JIntVector2> pkPath65 = new List<JIntVector2>();
        pkPath65.Add(new JIntVector2(0, 16));
        pkPath65.Add(new JIntVector2(-2, 8));
        pkPath65.Add(new JIntVector2(2, 0));
        pkPath65.Add(new JIntVector2(-2, -8));
        pkPath65.Add(new JIntVector2(0, -16));

        AddEntryPath(ENTRYTYPE.TOP, 14, pkPath65);       


        // Snake centred on x = -4: it swings to -7, -1 and -7, entering and leaving at x = -4.
        List<JIntVector2> pkPath66 = new List<JIntVector2>();
        pkPath66.Add(new JIntVector2(-4, 16));
        pkPath66.Add(new JIntVector2(-7, 8));
        pkPath66.Add(new JIntVector2(-1, 0));
        pkPath66.Add(new JIntVector2(-7, -8));
        pkPath66.Add(new JIntVector2(-4, -16));

        AddEntryPath(ENTRYTYPE.TOP, 14, pkPath66);


        // The same column at x = -4 with the swings reversed: -1, -7, -1.
        List<JIntVector2> pkPath67 = new List<JIntVector2>();
        pkPath67.Add(new JIntVector2(-4, 16));
        pkPath67.Add(new JIntVector2(-1, 8));
        pkPath67.Add(new JIntVector2(-7, 0));
        pkPath67.Add(new JIntVector2(-1, -8));
        pkPath67.Add(new JIntVector2(-4, -16));

        AddEntryPath(ENTRYTYPE.TOP, 14, pkPath67);

        // Every ENTRYTYPE.UPPER path begins at (-10,9), except pattern 13 at (-10,10). Pattern 0
        // is a three-point out-and-back: straight in to one turning point and straight back to
        // (-10,-5). The only thing that differs between its five variants is that turning point,
        // here (4,2).
        List<JIntVector2> pkPath68 = new List<JIntVector2>();
        pkPath68.Add(new JIntVector2(-10, 9));
        pkPath68.Add(new JIntVector2(4, 2));
        pkPath68.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 0, pkPath68);

        // Turning point (3,7): a shallow run that reverses close to the entry row.
        List<JIntVector2> pkPath69 = new List<JIntVector2>();
        pkPath69.Add(new JIntVector2(-10, 9));
        pkPath69.Add(new JIntVector2(3, 7));
        pkPath69.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 0, pkPath69);

        // Turning point (3,-3): the outbound leg falls 12 rows and the return leg only 2.
        List<JIntVector2> pkPath70 = new List<JIntVector2>();
        pkPath70.Add(new JIntVector2(-10, 9));
        pkPath70.Add(new JIntVector2(3, -3));
        pkPath70.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 0, pkPath70);

        // Turning point (-1,2): the shortest reach, stopping left of x = 0.
        List<JIntVector2> pkPath71 = new List<JIntVector2>();
        pkPath71.Add(new JIntVector2(-10, 9));
        pkPath71.Add(new JIntVector2(-1, 2));
        pkPath71.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 0, pkPath71);

        // Turning point (7,2): the longest reach to the right.
        List<JIntVector2> pkPath72 = new List<JIntVector2>();
        pkPath72.Add(new JIntVector2(-10, 9));
        pkPath72.Add(new JIntVector2(7, 2));
        pkPath72.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 0, pkPath72);

        // UPPER pattern 1 is a Z: out to a right-hand point, back to a lower-left point, then out
        // to the far side at (10,-5). pkPath73 uses (3,6) and (-3,-2), so the two middle points
        // are reflections of each other through (0,2).
        List<JIntVector2> pkPath73 = new List<JIntVector2>();
        pkPath73.Add(new JIntVector2(-10, 9));
        pkPath73.Add(new JIntVector2(3, 6));
        pkPath73.Add(new JIntVector2(-3, -2));
        pkPath73.Add(new JIntVector2(10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 1, pkPath73);

        // Wider Z through (6,6) and (-6,-2).
        List<JIntVector2> pkPath74 = new List<JIntVector2>();
        pkPath74.Add(new JIntVector2(-10, 9));
        pkPath74.Add(new JIntVector2(6, 6));
        pkPath74.Add(new JIntVector2(-6, -2));
        pkPath74.Add(new JIntVector2(10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 1, pkPath74);

        // Reversed Z: the first turn (-3,8) lies left of the second (3,-4), so the middle leg runs
        // down to the right instead of down to the left.
        List<JIntVector2> pkPath75 = new List<JIntVector2>();
        pkPath75.Add(new JIntVector2(-10, 9));
        pkPath75.Add(new JIntVector2(-3, 8));
        pkPath75.Add(new JIntVector2(3, -4));
        pkPath75.Add(new JIntVector2(10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 1, pkPath75);

        // Z shifted 4 to the left, through (-1,6) and (-7,-2).
        List<JIntVector2> pkPath76 = new List<JIntVector2>();
        pkPath76.Add(new JIntVector2(-10, 9));
        pkPath76.Add(new JIntVector2(-1, 6));
        pkPath76.Add(new JIntVector2(-7, -2));
        pkPath76.Add(new JIntVector2(10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 1, pkPath76);

        // Z shifted 4 to the right, through (7,6) and (1,-2).
        List<JIntVector2> pkPath77 = new List<JIntVector2>();
        pkPath77.Add(new JIntVector2(-10, 9));
        pkPath77.Add(new JIntVector2(7, 6));
        pkPath77.Add(new JIntVector2(1, -2));
        pkPath77.Add(new JIntVector2(10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 1, pkPath77);

        // UPPER pattern 2 adds a third turn and comes back to the entry side. pkPath78 zigzags
        // through (3,7), (-3,2) and (3,-3) and ends at (-10,-5). The turns are 5 rows apart and
        // alternate between x = 3 and x = -3.
        List<JIntVector2> pkPath78 = new List<JIntVector2>();
        pkPath78.Add(new JIntVector2(-10, 9));
        pkPath78.Add(new JIntVector2(3, 7));
        pkPath78.Add(new JIntVector2(-3, 2));
        pkPath78.Add(new JIntVector2(3, -3));
        pkPath78.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 2, pkPath78);

        // Zigzag amplitude 6: turns at x = 6, -6, 6.
        List<JIntVector2> pkPath79 = new List<JIntVector2>();
        pkPath79.Add(new JIntVector2(-10, 9));
        pkPath79.Add(new JIntVector2(6, 7));
        pkPath79.Add(new JIntVector2(-6, 2));
        pkPath79.Add(new JIntVector2(6, -3));
        pkPath79.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 2, pkPath79);

        // Zigzag amplitude 1: turns at x = 1, -1, 1, almost a straight drop down x = 0.
        List<JIntVector2> pkPath80 = new List<JIntVector2>();
        pkPath80.Add(new JIntVector2(-10, 9));
        pkPath80.Add(new JIntVector2(1, 7));
        pkPath80.Add(new JIntVector2(-1, 2));
        pkPath80.Add(new JIntVector2(1, -3));
        pkPath80.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 2, pkPath80);

        // Zigzag centred on x = -4: turns at -1, -7, -1.
        List<JIntVector2> pkPath81 = new List<JIntVector2>();
        pkPath81.Add(new JIntVector2(-10, 9));
        pkPath81.Add(new JIntVector2(-1, 7));
        pkPath81.Add(new JIntVector2(-7, 2));
        pkPath81.Add(new JIntVector2(-1, -3));
        pkPath81.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 2, pkPath81);

        // Zigzag centred on x = 4: turns at 7, 1, 7.
        List<JIntVector2> pkPath82 = new List<JIntVector2>();
        pkPath82.Add(new JIntVector2(-10, 9));
        pkPath82.Add(new JIntVector2(7, 7));
        pkPath82.Add(new JIntVector2(1, 2));
        pkPath82.Add(new JIntVector2(7, -3));
        pkPath82.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 2, pkPath82);

        // UPPER pattern 3 has four turns, 4 rows apart at y = 8, 4, 0 and -4. Its last turn is on
        // the left at (-3,-4), and it exits on the opposite side at (10,-5). Pattern 2 is the
        // mirror case: its last turn is on the right and it exits left.
        List<JIntVector2> pkPath83 = new List<JIntVector2>();
        pkPath83.Add(new JIntVector2(-10, 9));
        pkPath83.Add(new JIntVector2(3, 8));
        pkPath83.Add(new JIntVector2(-3, 4));
        pkPath83.Add(new JIntVector2(3, 0));
        pkPath83.Add(new JIntVector2(-3, -4));
        pkPath83.Add(new JIntVector2(10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 3, pkPath83);

        // Amplitude 6: the turns alternate between x = 6 and -6.
        List<JIntVector2> pkPath84 = new List<JIntVector2>();
        pkPath84.Add(new JIntVector2(-10, 9));
        pkPath84.Add(new JIntVector2(6, 8));
        pkPath84.Add(new JIntVector2(-6, 4));
        pkPath84.Add(new JIntVector2(6, 0));
        pkPath84.Add(new JIntVector2(-6, -4));
        pkPath84.Add(new JIntVector2(10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 3, pkPath84);

        // Amplitude 1: the turns alternate between x = 1 and -1.
        List<JIntVector2> pkPath85 = new List<JIntVector2>();
        pkPath85.Add(new JIntVector2(-10, 9));
        pkPath85.Add(new JIntVector2(1, 8));
        pkPath85.Add(new JIntVector2(-1, 4));
        pkPath85.Add(new JIntVector2(1, 0));
        pkPath85.Add(new JIntVector2(-1, -4));
        pkPath85.Add(new JIntVector2(10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 3, pkPath85);

        // Centred on x = -4: the turns alternate between -1 and -7.
        List<JIntVector2> pkPath86 = new List<JIntVector2>();
        pkPath86.Add(new JIntVector2(-10, 9));
        pkPath86.Add(new JIntVector2(-1, 8));
        pkPath86.Add(new JIntVector2(-7, 4));
        pkPath86.Add(new JIntVector2(-1, 0));
        pkPath86.Add(new JIntVector2(-7, -4));
        pkPath86.Add(new JIntVector2(10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 3, pkPath86);

        // Centred on x = 4: the turns alternate between 7 and 1.
        List<JIntVector2> pkPath87 = new List<JIntVector2>();
        pkPath87.Add(new JIntVector2(-10, 9));
        pkPath87.Add(new JIntVector2(7, 8));
        pkPath87.Add(new JIntVector2(1, 4));
        pkPath87.Add(new JIntVector2(7, 0));
        pkPath87.Add(new JIntVector2(1, -4));
        pkPath87.Add(new JIntVector2(10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 3, pkPath87);
   
        // UPPER pattern 4 dips and comes back up to the entry row, leaving at (10,9). pkPath88
        // flies level to (-7,9), dives through (-3,-2) to a rounded bottom at (0,-4), and climbs
        // symmetrically through (3,-2) and (7,9). The short level legs at each end give it a flat
        // approach and a flat departure.
        List<JIntVector2> pkPath88 = new List<JIntVector2>();
        pkPath88.Add(new JIntVector2(-10, 9));
        pkPath88.Add(new JIntVector2(-7, 9));
        pkPath88.Add(new JIntVector2(-3, -2));
        pkPath88.Add(new JIntVector2(0, -4));
        pkPath88.Add(new JIntVector2(3, -2));
        pkPath88.Add(new JIntVector2(7, 9));
        pkPath88.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER, 4, pkPath88);

        // U with bowed sides. It drops from (-4,8) outward to (-5,-2), bottoms at (0,-5), then
        // passes (5,-2) and comes back in to (4,8), so the lower half is wider than the top.
        List<JIntVector2> pkPath89 = new List<JIntVector2>();
        pkPath89.Add(new JIntVector2(-10, 9));
        pkPath89.Add(new JIntVector2(-4, 8));
        pkPath89.Add(new JIntVector2(-5, -2));
        pkPath89.Add(new JIntVector2(0, -5));
        pkPath89.Add(new JIntVector2(5, -2));
        pkPath89.Add(new JIntVector2(4, 8));
        pkPath89.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER, 4, pkPath89);

        // Shallow dip: the bottom is only (0,-2), between (-5,0) and (5,0).
        List<JIntVector2> pkPath90 = new List<JIntVector2>();
        pkPath90.Add(new JIntVector2(-10, 9));
        pkPath90.Add(new JIntVector2(-8, 8));
        pkPath90.Add(new JIntVector2(-5, 0));
        pkPath90.Add(new JIntVector2(0, -2));
        pkPath90.Add(new JIntVector2(5, 0));
        pkPath90.Add(new JIntVector2(8, 8));
        pkPath90.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER, 4, pkPath90);

        // Single V in the left half: down from (-8,9) to (-4,-4), back up to (0,9), then level
        // across to (10,9).
        List<JIntVector2> pkPath91 = new List<JIntVector2>();
        pkPath91.Add(new JIntVector2(-10, 9));
        pkPath91.Add(new JIntVector2(-8, 9));
        pkPath91.Add(new JIntVector2(-4, -4));
        pkPath91.Add(new JIntVector2(0, 9));
        pkPath91.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER, 4, pkPath91);

        // Single V in the right half: level to (0,9), down to (4,-4), up to (8,9) and out.
        List<JIntVector2> pkPath92 = new List<JIntVector2>();
        pkPath92.Add(new JIntVector2(-10, 9));
        pkPath92.Add(new JIntVector2(0, 9));
        pkPath92.Add(new JIntVector2(4, -4));
        pkPath92.Add(new JIntVector2(8, 9));
        pkPath92.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER, 4, pkPath92);

        // UPPER pattern 5 goes down, up and down across the width and ends low at (10,-5).
        // pkPath93 passes (-9,9), a trough at (-3,-2), a peak at (3,6), then (9,-5). The first and
        // last legs are each one unit long and both level.
        List<JIntVector2> pkPath93 = new List<JIntVector2>();
        pkPath93.Add(new JIntVector2(-10, 9));
        pkPath93.Add(new JIntVector2(-9, 9));
        pkPath93.Add(new JIntVector2(-3, -2));
        pkPath93.Add(new JIntVector2(3, 6));
        pkPath93.Add(new JIntVector2(9, -5));
        pkPath93.Add(new JIntVector2(10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 5, pkPath93);

        // Full-height version: the trough reaches y = -5 and the peak comes back to y = 9.
        List<JIntVector2> pkPath94 = new List<JIntVector2>();
        pkPath94.Add(new JIntVector2(-10, 9));
        pkPath94.Add(new JIntVector2(-9, 9));
        pkPath94.Add(new JIntVector2(-3, -5));
        pkPath94.Add(new JIntVector2(3, 9));
        pkPath94.Add(new JIntVector2(9, -5));
        pkPath94.Add(new JIntVector2(10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 5, pkPath94);

        // Flattened version: the trough is at y = 1 and the peak at y = 3, so the middle leg is
        // nearly level.
        List<JIntVector2> pkPath95 = new List<JIntVector2>();
        pkPath95.Add(new JIntVector2(-10, 9));
        pkPath95.Add(new JIntVector2(-9, 9));
        pkPath95.Add(new JIntVector2(-3, 1));
        pkPath95.Add(new JIntVector2(3, 3));
        pkPath95.Add(new JIntVector2(9, -5));
        pkPath95.Add(new JIntVector2(10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 5, pkPath95);

        // UPPER pattern 6 is a W that leaves on the entry row at (10,9). It has troughs at (-5,-2)
        // and (5,-2), a centre peak at (0,6), and shoulders at (-6,8) and (6,8). All points are
        // symmetric about x = 0.
        List<JIntVector2> pkPath96 = new List<JIntVector2>();
        pkPath96.Add(new JIntVector2(-10, 9));
        pkPath96.Add(new JIntVector2(-6, 8));
        pkPath96.Add(new JIntVector2(-5, -2));
        pkPath96.Add(new JIntVector2(0, 6));
        pkPath96.Add(new JIntVector2(5, -2));
        pkPath96.Add(new JIntVector2(6, 8));
        pkPath96.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER, 6, pkPath96);

        // Deep W: the troughs are at y = -5 and the centre peak goes back up to the entry row, y =
        // 9.
        List<JIntVector2> pkPath97 = new List<JIntVector2>();
        pkPath97.Add(new JIntVector2(-10, 9));
        pkPath97.Add(new JIntVector2(-6, 8));
        pkPath97.Add(new JIntVector2(-5, -5));
        pkPath97.Add(new JIntVector2(0, 9));
        pkPath97.Add(new JIntVector2(5, -5));
        pkPath97.Add(new JIntVector2(6, 8));
        pkPath97.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER, 6, pkPath97);

        // Flat W: the troughs are at y = 1 and the centre peak at y = 3, with shoulders at x = ±8
        // on the top row.
        List<JIntVector2> pkPath98 = new List<JIntVector2>();
        pkPath98.Add(new JIntVector2(-10, 9));
        pkPath98.Add(new JIntVector2(-8, 9));
        pkPath98.Add(new JIntVector2(-4, 1));
        pkPath98.Add(new JIntVector2(0, 3));
        pkPath98.Add(new JIntVector2(4, 1));
        pkPath98.Add(new JIntVector2(8, 9));
        pkPath98.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER, 6, pkPath98);
        
        // UPPER pattern 7 adds one more dip: troughs at x = -5, 2 and 8 and peaks at x = -2 and 5,
        // spaced 3 or 4 apart. It ends low at (10,-5). In pkPath99 the first two troughs reach y =
        // -2, while the last drops to -5 to meet the exit row.
        List<JIntVector2> pkPath99 = new List<JIntVector2>();
        pkPath99.Add(new JIntVector2(-10, 9));
        pkPath99.Add(new JIntVector2(-8, 9));
        pkPath99.Add(new JIntVector2(-5, -2));
        pkPath99.Add(new JIntVector2(-2, 6));
        pkPath99.Add(new JIntVector2(2, -2));
        pkPath99.Add(new JIntVector2(5, 6));
        pkPath99.Add(new JIntVector2(8, -5));
        pkPath99.Add(new JIntVector2(10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 7, pkPath99);

        // Full swing: troughs at y = -5 and peaks back at the entry row, y = 9.
        List<JIntVector2> pkPath100 = new List<JIntVector2>();
        pkPath100.Add(new JIntVector2(-10, 9));
        pkPath100.Add(new JIntVector2(-8, 9));
        pkPath100.Add(new JIntVector2(-5, -5));
        pkPath100.Add(new JIntVector2(-2, 9));
        pkPath100.Add(new JIntVector2(2, -5));
        pkPath100.Add(new JIntVector2(5, 9));
        pkPath100.Add(new JIntVector2(8, -5));
        pkPath100.Add(new JIntVector2(10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 7, pkPath100);

        // Low-amplitude swing: troughs at y = 1 and peaks at y = 3, until the final drop to
        // (8,-5).
        List<JIntVector2> pkPath101 = new List<JIntVector2>();
        pkPath101.Add(new JIntVector2(-10, 9));
        pkPath101.Add(new JIntVector2(-8, 9));
        pkPath101.Add(new JIntVector2(-5, 1));
        pkPath101.Add(new JIntVector2(-2, 3));
        pkPath101.Add(new JIntVector2(2, 1));
        pkPath101.Add(new JIntVector2(5, 3));
        pkPath101.Add(new JIntVector2(8, -5));
        pkPath101.Add(new JIntVector2(10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 7, pkPath101);

        // UPPER pattern 8 runs in to just left of centre, loops a teardrop downward, and leaves on
        // the entry row at (10,9). pkPath102 passes (-1,6), goes out to (-4,-2), rounds the bottom
        // at (0,-6) and comes up through (4,-2) to (1,6). The top of the loop is only 2 wide, so
        // the two sides pinch together before the exit.
        List<JIntVector2> pkPath102 = new List<JIntVector2>();
        pkPath102.Add(new JIntVector2(-10, 9));
        pkPath102.Add(new JIntVector2(-1, 6));
        pkPath102.Add(new JIntVector2(-4, -2));
        pkPath102.Add(new JIntVector2(0, -6));
        pkPath102.Add(new JIntVector2(4, -2));
        pkPath102.Add(new JIntVector2(1, 6));
        pkPath102.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER, 8, pkPath102);

        // Wider teardrop with sides at x = ±6.
        List<JIntVector2> pkPath103 = new List<JIntVector2>();
        pkPath103.Add(new JIntVector2(-10, 9));
        pkPath103.Add(new JIntVector2(-1, 6));
        pkPath103.Add(new JIntVector2(-6, -2));
        pkPath103.Add(new JIntVector2(0, -6));
        pkPath103.Add(new JIntVector2(6, -2));
        pkPath103.Add(new JIntVector2(1, 6));
        pkPath103.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER, 8, pkPath103);
        
        // Slim teardrop with sides at x = ±3 on row -3.
        List<JIntVector2> pkPath104 = new List<JIntVector2>();
        pkPath104.Add(new JIntVector2(-10, 9));
        pkPath104.Add(new JIntVector2(-1, 6));
        pkPath104.Add(new JIntVector2(-3, -3));
        pkPath104.Add(new JIntVector2(0, -6));
        pkPath104.Add(new JIntVector2(3, -3));
        pkPath104.Add(new JIntVector2(1, 6));
        pkPath104.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER, 8, pkPath104);

        // Teardrop centred on x = -4: (-5,6), (-7,-3), (-4,-6), (-1,-3), (-3,6).
        List<JIntVector2> pkPath105 = new List<JIntVector2>();
        pkPath105.Add(new JIntVector2(-10, 9));
        pkPath105.Add(new JIntVector2(-5, 6));
        pkPath105.Add(new JIntVector2(-7, -3));
        pkPath105.Add(new JIntVector2(-4, -6));
        pkPath105.Add(new JIntVector2(-1, -3));
        pkPath105.Add(new JIntVector2(-3, 6));
        pkPath105.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER, 8, pkPath105);

        // Teardrop centred on x = 4: (3,6), (1,-3), (4,-6), (7,-3), (5,6).
        List<JIntVector2> pkPath106 = new List<JIntVector2>();
        pkPath106.Add(new JIntVector2(-10, 9));
        pkPath106.Add(new JIntVector2(3, 6));
        pkPath106.Add(new JIntVector2(1, -3));
        pkPath106.Add(new JIntVector2(4, -6));
        pkPath106.Add(new JIntVector2(7, -3));
        pkPath106.Add(new JIntVector2(5, 6));
        pkPath106.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER, 8, pkPath106);
        
        // UPPER pattern 9 is a bow. pkPath107 dives across to (4,-1), rounds the bottom at (0,-6),
        // comes up to (-4,-1) and then climbs right to (10,9). The inbound leg from (-10,9) and
        // the outbound leg to (10,9) cross each other above the bottom loop.
        List<JIntVector2> pkPath107 = new List<JIntVector2>();
        pkPath107.Add(new JIntVector2(-10, 9));
        pkPath107.Add(new JIntVector2(4, -1));
        pkPath107.Add(new JIntVector2(0, -6));
        pkPath107.Add(new JIntVector2(-4, -1));
        pkPath107.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER, 9, pkPath107);

        // Wider bow with lower corners at x = ±6.
        List<JIntVector2> pkPath108 = new List<JIntVector2>();
        pkPath108.Add(new JIntVector2(-10, 9));
        pkPath108.Add(new JIntVector2(6, -1));
        pkPath108.Add(new JIntVector2(0, -6));
        pkPath108.Add(new JIntVector2(-6, -1));
        pkPath108.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER, 9, pkPath108);

        // Narrow bow with lower corners at x = ±3.
        List<JIntVector2> pkPath109 = new List<JIntVector2>();
        pkPath109.Add(new JIntVector2(-10, 9));
        pkPath109.Add(new JIntVector2(3, -1));
        pkPath109.Add(new JIntVector2(0, -6));
        pkPath109.Add(new JIntVector2(-3, -1));
        pkPath109.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER, 9, pkPath109);

        // Closed loop on the left. (-4,5) appears twice, before and after the circuit through
        // (-1,-1), (-4,-6) and (-7,-1), so the path returns to the loop's entry point before
        // heading for (10,9).
        List<JIntVector2> pkPath110 = new List<JIntVector2>();
        pkPath110.Add(new JIntVector2(-10, 9));
        pkPath110.Add(new JIntVector2(-4, 5));
        pkPath110.Add(new JIntVector2(-1, -1));
        pkPath110.Add(new JIntVector2(-4, -6));
        pkPath110.Add(new JIntVector2(-7, -1));
        pkPath110.Add(new JIntVector2(-4, 5));
        pkPath110.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER, 9, pkPath110);

        // Closed loop on the right: the pkPath110 loop moved 8 to the right, with (4,5) repeated
        // as the entry and exit of the circuit.
        List<JIntVector2> pkPath111 = new List<JIntVector2>();
        pkPath111.Add(new JIntVector2(-10, 9));
        pkPath111.Add(new JIntVector2(4, 5));
        pkPath111.Add(new JIntVector2(7, -1));
        pkPath111.Add(new JIntVector2(4, -6));
        pkPath111.Add(new JIntVector2(1, -1));
        pkPath111.Add(new JIntVector2(4, 5));
        pkPath111.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER, 9, pkPath111);

        // UPPER pattern 10 is a crossed figure: pkPath112 goes (4,4), (-4,-3), (0,-6), (4,-3),
        // (-4,4), (10,9). Each point after the entry has a partner reflected about x = 0, so the
        // descending diagonal and the ascending diagonal cross once on x = 0.
        List<JIntVector2> pkPath112 = new List<JIntVector2>();
        pkPath112.Add(new JIntVector2(-10, 9));
        pkPath112.Add(new JIntVector2(4, 4));
        pkPath112.Add(new JIntVector2(-4, -3));
        pkPath112.Add(new JIntVector2(0, -6));
        pkPath112.Add(new JIntVector2(4, -3));
        pkPath112.Add(new JIntVector2(-4, 4));
        pkPath112.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER, 10, pkPath112);
       
        // Wider version with corners at x = ±6.
        List<JIntVector2> pkPath113 = new List<JIntVector2>();
        pkPath113.Add(new JIntVector2(-10, 9));
        pkPath113.Add(new JIntVector2(6, 4));
        pkPath113.Add(new JIntVector2(-6, -3));
        pkPath113.Add(new JIntVector2(0, -6));
        pkPath113.Add(new JIntVector2(6, -3));
        pkPath113.Add(new JIntVector2(-6, 4));
        pkPath113.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER, 10, pkPath113);

        // Narrow version with corners at x = ±2.
        List<JIntVector2> pkPath114 = new List<JIntVector2>();
        pkPath114.Add(new JIntVector2(-10, 9));
        pkPath114.Add(new JIntVector2(2, 4));
        pkPath114.Add(new JIntVector2(-2, -3));
        pkPath114.Add(new JIntVector2(0, -6));
        pkPath114.Add(new JIntVector2(2, -3));
        pkPath114.Add(new JIntVector2(-2, 4));
        pkPath114.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER, 10, pkPath114);
        
        // Version shifted left around x = -4, with x between -7 and -1.
        List<JIntVector2> pkPath115 = new List<JIntVector2>();
        pkPath115.Add(new JIntVector2(-10, 9));
        pkPath115.Add(new JIntVector2(-1, 4));
        pkPath115.Add(new JIntVector2(-7, -3));
        pkPath115.Add(new JIntVector2(-4, -6));
        pkPath115.Add(new JIntVector2(-1, -3));
        pkPath115.Add(new JIntVector2(-7, 4));
        pkPath115.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER, 10, pkPath115);

        // Version shifted right around x = 4, with x between 1 and 7.
        List<JIntVector2> pkPath116 = new List<JIntVector2>();
        pkPath116.Add(new JIntVector2(-10, 9));
        pkPath116.Add(new JIntVector2(7, 4));
        pkPath116.Add(new JIntVector2(1, -3));
        pkPath116.Add(new JIntVector2(4, -6));
        pkPath116.Add(new JIntVector2(7, -3));
        pkPath116.Add(new JIntVector2(1, 4));
        pkPath116.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER, 10, pkPath116);

        // UPPER pattern 11 flies level to the centre, laps a diamond clockwise, and drops to leave
        // left at (-10,-5). In pkPath117 the diamond is centred on (0,2) with radius 5. The path
        // visits right (5,2), bottom (0,-3), left (-5,2), top (0,7) and right again, then falls to
        // (0,-5) and runs out flat.
        List<JIntVector2> pkPath117 = new List<JIntVector2>();
        pkPath117.Add(new JIntVector2(-10, 9));
        pkPath117.Add(new JIntVector2(0, 9));
        pkPath117.Add(new JIntVector2(5, 2));
        pkPath117.Add(new JIntVector2(0, -3));
        pkPath117.Add(new JIntVector2(-5, 2));
        pkPath117.Add(new JIntVector2(0, 7));
        pkPath117.Add(new JIntVector2(5, 2));
        pkPath117.Add(new JIntVector2(0, -5));
        pkPath117.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 11, pkPath117);

        // Radius-6 diamond on the same centre, with corners (6,2), (0,-4), (-6,2) and (0,8). It is
        // entered from (1,9), and the path drops through (1,-5).
        List<JIntVector2> pkPath118 = new List<JIntVector2>();
        pkPath118.Add(new JIntVector2(-10, 9));
        pkPath118.Add(new JIntVector2(1, 9));
        pkPath118.Add(new JIntVector2(6, 2));
        pkPath118.Add(new JIntVector2(0, -4));
        pkPath118.Add(new JIntVector2(-6, 2));
        pkPath118.Add(new JIntVector2(0, 8));
        pkPath118.Add(new JIntVector2(6, 2));
        pkPath118.Add(new JIntVector2(1, -5));
        pkPath118.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 11, pkPath118);
        
        // Radius-4 diamond on the same centre, entered one row lower at (0,8); the path drops to
        // (0,-4).
        List<JIntVector2> pkPath119 = new List<JIntVector2>();
        pkPath119.Add(new JIntVector2(-10, 9));
        pkPath119.Add(new JIntVector2(0, 8));
        pkPath119.Add(new JIntVector2(4, 2));
        pkPath119.Add(new JIntVector2(0, -2));
        pkPath119.Add(new JIntVector2(-4, 2));
        pkPath119.Add(new JIntVector2(0, 6));
        pkPath119.Add(new JIntVector2(4, 2));
        pkPath119.Add(new JIntVector2(0, -4));
        pkPath119.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 11, pkPath119);

        // Diamond centred on (-4,2), with half-width 3 and half-height 4, entered from (-4,8); the
        // path drops to (-4,-4).
        List<JIntVector2> pkPath120 = new List<JIntVector2>();
        pkPath120.Add(new JIntVector2(-10, 9));
        pkPath120.Add(new JIntVector2(-4, 8));
        pkPath120.Add(new JIntVector2(-1, 2));
        pkPath120.Add(new JIntVector2(-4, -2));
        pkPath120.Add(new JIntVector2(-7, 2));
        pkPath120.Add(new JIntVector2(-4, 6));
        pkPath120.Add(new JIntVector2(-1, 2));
        pkPath120.Add(new JIntVector2(-4, -4));
        pkPath120.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 11, pkPath120);
        
        // The same diamond centred on (4,2), with x from 1 to 7, entered from (4,9); the path
        // drops to (4,-5).
        List<JIntVector2> pkPath121 = new List<JIntVector2>();
        pkPath121.Add(new JIntVector2(-10, 9));
        pkPath121.Add(new JIntVector2(4, 9));
        pkPath121.Add(new JIntVector2(7, 2));
        pkPath121.Add(new JIntVector2(4, -2));
        pkPath121.Add(new JIntVector2(1, 2));
        pkPath121.Add(new JIntVector2(4, 6));
        pkPath121.Add(new JIntVector2(7, 2));
        pkPath121.Add(new JIntVector2(4, -5));
        pkPath121.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 11, pkPath121);
        
        // UPPER pattern 12 dives, loops up, and falls back out on the entry side. pkPath122 goes
        // from (-8,9) down to (2,-4), counterclockwise round the right through (6,2) to the top
        // (2,8), then straight down-left to (-8,-5) and (-10,-5). That return diagonal crosses the
        // dive and closes the loop.
        List<JIntVector2> pkPath122 = new List<JIntVector2>();
        pkPath122.Add(new JIntVector2(-10, 9));
        pkPath122.Add(new JIntVector2(-8, 9));
        pkPath122.Add(new JIntVector2(2, -4));
        pkPath122.Add(new JIntVector2(6, 2));
        pkPath122.Add(new JIntVector2(2, 8));
        pkPath122.Add(new JIntVector2(-8, -5));
        pkPath122.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 12, pkPath122);

        // Taller loop: bottom (1,-5), right (5,2), top (1,9).
        List<JIntVector2> pkPath123 = new List<JIntVector2>();
        pkPath123.Add(new JIntVector2(-10, 9));
        pkPath123.Add(new JIntVector2(-8, 9));
        pkPath123.Add(new JIntVector2(1, -5));
        pkPath123.Add(new JIntVector2(5, 2));
        pkPath123.Add(new JIntVector2(1, 9));
        pkPath123.Add(new JIntVector2(-8, -5));
        pkPath123.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 12, pkPath123);

        // Tighter loop: bottom (3,-2), right (7,2), top (3,6).
        List<JIntVector2> pkPath124 = new List<JIntVector2>();
        pkPath124.Add(new JIntVector2(-10, 9));
        pkPath124.Add(new JIntVector2(-8, 9));
        pkPath124.Add(new JIntVector2(3, -2));
        pkPath124.Add(new JIntVector2(7, 2));
        pkPath124.Add(new JIntVector2(3, 6));
        pkPath124.Add(new JIntVector2(-8, -5));
        pkPath124.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 12, pkPath124);

        // Loop on the left: bottom (-4,-5), right (-1,2), top (-4,9). The return ends one column
        // further left, at (-9,-5).
        List<JIntVector2> pkPath125 = new List<JIntVector2>();
        pkPath125.Add(new JIntVector2(-10, 9));
        pkPath125.Add(new JIntVector2(-9, 9));
        pkPath125.Add(new JIntVector2(-4, -5));
        pkPath125.Add(new JIntVector2(-1, 2));
        pkPath125.Add(new JIntVector2(-4, 9));
        pkPath125.Add(new JIntVector2(-9, -5));
        pkPath125.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 12, pkPath125);

        // Loop on the right with extra points. It passes (-1,8) before the dive to (4,-5). After
        // the top (4,9) it stops at (-1,-4) before running out along y = -5.
        List<JIntVector2> pkPath126 = new List<JIntVector2>();
        pkPath126.Add(new JIntVector2(-10, 9));
        pkPath126.Add(new JIntVector2(-8, 9));
        pkPath126.Add(new JIntVector2(-1, 8));
        pkPath126.Add(new JIntVector2(4, -5));
        pkPath126.Add(new JIntVector2(7, 2));
        pkPath126.Add(new JIntVector2(4, 9));
        pkPath126.Add(new JIntVector2(-1, -4));
        pkPath126.Add(new JIntVector2(-8, -5));
        pkPath126.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.UPPER, 12, pkPath126);

        // UPPER pattern 13 enters one row higher than the rest of UPPER, at (-10,10). It dives
        // steeply to (0,-6), kicks right to (4,-5), and climbs back to the left edge at (-10,4),
        // so it enters and leaves on the same side.
        List<JIntVector2> pkPath127 = new List<JIntVector2>();
        pkPath127.Add(new JIntVector2(-10, 10));
        pkPath127.Add(new JIntVector2(-8, 10));
        pkPath127.Add(new JIntVector2(0, -6));
        pkPath127.Add(new JIntVector2(4, -5));
        pkPath127.Add(new JIntVector2(-10, 4));

        AddEntryPath(ENTRYTYPE.UPPER, 13, pkPath127);

        // The same hook 3 further right: (3,-6), then (7,-5).
        List<JIntVector2> pkPath128 = new List<JIntVector2>();
        pkPath128.Add(new JIntVector2(-10, 10));
        pkPath128.Add(new JIntVector2(-8, 10));
        pkPath128.Add(new JIntVector2(3, -6));
        pkPath128.Add(new JIntVector2(7, -5));
        pkPath128.Add(new JIntVector2(-10, 4));

        AddEntryPath(ENTRYTYPE.UPPER, 13, pkPath128);

        // The same hook on the left: (-4,-6), then (-1,-5).
        List<JIntVector2> pkPath129 = new List<JIntVector2>();
        pkPath129.Add(new JIntVector2(-10, 10));
        pkPath129.Add(new JIntVector2(-8, 10));
        pkPath129.Add(new JIntVector2(-4, -6));
        pkPath129.Add(new JIntVector2(-1, -5));
        pkPath129.Add(new JIntVector2(-10, 4));

        AddEntryPath(ENTRYTYPE.UPPER, 13, pkPath129);

        // UPPER pattern 14 zigzags down, rounds the bottom, and climbs back to leave left at mid
        // height. pkPath130 visits (4,4), (-4,-2), (1,-5), (4,-1) and (-4,4) and ends at (-10,2).
        // It is not symmetric: the bottom point (1,-5) sits right of centre.
        List<JIntVector2> pkPath130 = new List<JIntVector2>();
        pkPath130.Add(new JIntVector2(-10, 9));
        pkPath130.Add(new JIntVector2(4, 4));
        pkPath130.Add(new JIntVector2(-4, -2));
        pkPath130.Add(new JIntVector2(1, -5));
        pkPath130.Add(new JIntVector2(4, -1));
        pkPath130.Add(new JIntVector2(-4, 4));
        pkPath130.Add(new JIntVector2(-10, 2));

        AddEntryPath(ENTRYTYPE.UPPER, 14, pkPath130);
        
        // Wider swings to x = ±6, with the low point at (1,-4), a return through (0,5), and an
        // exit at (-10,3).
        List<JIntVector2> pkPath131 = new List<JIntVector2>();
        pkPath131.Add(new JIntVector2(-10, 9));
        pkPath131.Add(new JIntVector2(6, 6));
        pkPath131.Add(new JIntVector2(-6, -1));
        pkPath131.Add(new JIntVector2(1, -4));
        pkPath131.Add(new JIntVector2(6, 0));
        pkPath131.Add(new JIntVector2(0, 5));
        pkPath131.Add(new JIntVector2(-10, 3));

        AddEntryPath(ENTRYTYPE.UPPER, 14, pkPath131);

        // Swings between x = -2 and 3 on the way down, bottom at (1,-6), return through (-4,3),
        // exit at (-10,1).
        List<JIntVector2> pkPath132 = new List<JIntVector2>();
        pkPath132.Add(new JIntVector2(-10, 9));
        pkPath132.Add(new JIntVector2(2, 4));
        pkPath132.Add(new JIntVector2(-2, -3));
        pkPath132.Add(new JIntVector2(1, -6));
        pkPath132.Add(new JIntVector2(3, -2));
        pkPath132.Add(new JIntVector2(-4, 3));
        pkPath132.Add(new JIntVector2(-10, 1));

        AddEntryPath(ENTRYTYPE.UPPER, 14, pkPath132);

        // Swings kept right of x = 0 except for the return through (-2,5). The bottom is (6,-5)
        // and the exit (-10,2).
        List<JIntVector2> pkPath133 = new List<JIntVector2>();
        pkPath133.Add(new JIntVector2(-10, 9));
        pkPath133.Add(new JIntVector2(7, 4));
        pkPath133.Add(new JIntVector2(1, -3));
        pkPath133.Add(new JIntVector2(6, -5));
        pkPath133.Add(new JIntVector2(7, -1));
        pkPath133.Add(new JIntVector2(-2, 5));
        pkPath133.Add(new JIntVector2(-10, 2));

        AddEntryPath(ENTRYTYPE.UPPER, 14, pkPath133);

        // Swings kept left of x = 0: (-1,4), (-7,-3), (-2,-5), (-1,-1), (-4,2), ending at (-10,1).
        List<JIntVector2> pkPath134 = new List<JIntVector2>();
        pkPath134.Add(new JIntVector2(-10, 9));
        pkPath134.Add(new JIntVector2(-1, 4));
        pkPath134.Add(new JIntVector2(-7, -3));
        pkPath134.Add(new JIntVector2(-2, -5));
        pkPath134.Add(new JIntVector2(-1, -1));
        pkPath134.Add(new JIntVector2(-4, 2));
        pkPath134.Add(new JIntVector2(-10, 1));

        AddEntryPath(ENTRYTYPE.UPPER, 14, pkPath134);

        // UPPER pattern 15 has a single variant, a two-lap inward spiral. An outer clockwise
        // circuit passes (6,1), (0,-5), (-6,1) and (-1,6), then an inner one passes (4,1), (0,-3)
        // and (-4,1), before the path leaves right at (10,5). Each inner corner is 2 closer to the
        // centre (0,1) than the matching outer one.
        List<JIntVector2> pkPath135 = new List<JIntVector2>();
        pkPath135.Add(new JIntVector2(-10, 9));
        pkPath135.Add(new JIntVector2(2, 8));
        pkPath135.Add(new JIntVector2(6, 1));
        pkPath135.Add(new JIntVector2(0, -5));
        pkPath135.Add(new JIntVector2(-6, 1));
        pkPath135.Add(new JIntVector2(-1, 6));
        pkPath135.Add(new JIntVector2(4, 1));
        pkPath135.Add(new JIntVector2(0, -3));
        pkPath135.Add(new JIntVector2(-4, 1));
        pkPath135.Add(new JIntVector2(10, 5));

        AddEntryPath(ENTRYTYPE.UPPER, 15, pkPath135);

        // Every ENTRYTYPE.MIDDLE path begins at (-10,0), on the centre row. Pattern 0 is a single
        // dip: pkPath136 runs to (-8,0), down to (0,-4), up to (8,0) and out to (10,0), leaving on
        // the row it entered.
        List<JIntVector2> pkPath136 = new List<JIntVector2>();
        pkPath136.Add(new JIntVector2(-10, 0));
        pkPath136.Add(new JIntVector2(-8, 0));
        pkPath136.Add(new JIntVector2(0, -4));
        pkPath136.Add(new JIntVector2(8, 0));
        pkPath136.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE, 0, pkPath136);

        // Deeper dip to (0,-6).
        List<JIntVector2> pkPath137 = new List<JIntVector2>();
        pkPath137.Add(new JIntVector2(-10, 0));
        pkPath137.Add(new JIntVector2(-8, 0));
        pkPath137.Add(new JIntVector2(0, -6));
        pkPath137.Add(new JIntVector2(8, 0));
        pkPath137.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE, 0, pkPath137);

        // Shallow dip to (0,-2).
        List<JIntVector2> pkPath138 = new List<JIntVector2>();
        pkPath138.Add(new JIntVector2(-10, 0));
        pkPath138.Add(new JIntVector2(-8, 0));
        pkPath138.Add(new JIntVector2(0, -2));
        pkPath138.Add(new JIntVector2(8, 0));
        pkPath138.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE, 0, pkPath138);

        // Sharp dip on the left: down from (-7,-1) to (-4,-6), up to (-1,-1), then a long, nearly
        // level run to (10,0).
        List<JIntVector2> pkPath139 = new List<JIntVector2>();
        pkPath139.Add(new JIntVector2(-10, 0));
        pkPath139.Add(new JIntVector2(-7, -1));
        pkPath139.Add(new JIntVector2(-4, -6));
        pkPath139.Add(new JIntVector2(-1, -1));
        pkPath139.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE, 0, pkPath139);

        // Sharp dip on the right: a long, nearly level run to (1,-1), down to (4,-6), up to (7,-1)
        // and out.
        List<JIntVector2> pkPath140 = new List<JIntVector2>();
        pkPath140.Add(new JIntVector2(-10, 0));
        pkPath140.Add(new JIntVector2(1, -1));
        pkPath140.Add(new JIntVector2(4, -6));
        pkPath140.Add(new JIntVector2(7, -1));
        pkPath140.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE, 0, pkPath140);

        List<JIntVector2> pkPath141 = new List<JIntVector2>();
        pkPath141.Add(new JIntVector2(-10, 0));
        pkPath141.Add(new JIntVector2(-8, 0));
        pkPath141.Add(new JIntVector2(-3, -4));
        pkPath141.Add(new JIntVector2(3, 4));
        pkPath141.Add(new JIntVector2(8, 0));
        pkPath141.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE, 1, pkPath141);
        
        List<JIntVector2> pkPath142 = new List<JIntVector2>();
        pkPath142.Add(new JIntVector2(-10, 0));
        pkPath142.Add(new JIntVector2(-8, 0));
        pkPath142.Add(new JIntVector2(-3, -6));
        pkPath142.Add(new JIntVector2(3, 6));
        pkPath142.Add(new JIntVector2(8, 0));
        pkPath142.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE, 1, pkPath142);

        List<JIntVector2> pkPath143 = new List<JIntVector2>();
        pkPath143.Add(new JIntVector2(-10, 0));
        pkPath143.Add(new JIntVector2(-8, 0));
        pkPath143.Add(new JIntVector2(-3, -2));
        pkPath143.Add(new JIntVector2(3, 2));
        pkPath143.Add(new JIntVector2(8, 0));
        pkPath143.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE, 1, pkPath143);

        List<JIntVector2> pkPath144 = new List<JIntVector2>();
        pkPath144.Add(new JIntVector2(-10, 0));
        pkPath144.Add(new JIntVector2(-9, 0));
        pkPath144.Add(new JIntVector2(-5, -4));
        pkPath144.Add(new JIntVector2(0, 4));
        pkPath144.Add(new JIntVector2(5, -4));
        pkPath144.Add(new JIntVector2(9, 0));
        pkPath144.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE, 2, pkPath144);
        
        List<JIntVector2> pkPath145 = new List<JIntVector2>();
        pkPath145.Add(new JIntVector2(-10, 0));
        pkPath145.Add(new JIntVector2(-9, 0));
        pkPath145.Add(new JIntVector2(-5, -6));
        pkPath145.Add(new JIntVector2(0, 6));
        pkPath145.Add(new JIntVector2(5, -6));
        pkPath145.Add(new JIntVector2(9, 0));
        pkPath145.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE, 2, pkPath145);

        List<JIntVector2> pkPath146 = new List<JIntVector2>();
        pkPath146.Add(new JIntVector2(-10, 0));
        pkPath146.Add(new JIntVector2(-9, 0));
        pkPath146.Add(new JIntVector2(-5, -2));
        pkPath146.Add(new JIntVector2(0, 2));
        pkPath146.Add(new JIntVector2(5, -2));
        pkPath146.Add(new JIntVector2(9, 0));
        pkPath146.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE, 2, pkPath146);

        List<JIntVector2> pkPath147 = new List<JIntVector2>();
        pkPath147.Add(new JIntVector2(-10, 0));
        pkPath147.Add(new JIntVector2(0, -4));
        pkPath147.Add(new JIntVector2(4, 0));
        pkPath147.Add(new JIntVector2(0, 4));
        pkPath147.Add(new JIntVector2(-4, 0));
        pkPath147.Add(new JIntVector2(0, -4));
        pkPath147.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE, 3, pkPath147);

        List<JIntVector2> pkPath148 = new List<JIntVector2>();
        pkPath148.Add(new JIntVector2(-10, 0));
        pkPath148.Add(new JIntVector2(0, -6));
        pkPath148.Add(new JIntVector2(6, 0));
        pkPath148.Add(new JIntVector2(0, 6));
        pkPath148.Add(new JIntVector2(-6, 0));
        pkPath148.Add(new JIntVector2(0, -6));
        pkPath148.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE, 3, pkPath148);

        List<JIntVector2> pkPath149 = new List<JIntVector2>();
        pkPath149.Add(new JIntVector2(-10, 0));
        pkPath149.Add(new JIntVector2(0, -5));
        pkPath149.Add(new JIntVector2(3, 0));
        pkPath149.Add(new JIntVector2(0, 5));
        pkPath149.Add(new JIntVector2(-3, 0));
        pkPath149.Add(new JIntVector2(0, -5));
        pkPath149.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE, 3, pkPath149);

        List<JIntVector2> pkPath150 = new List<JIntVector2>();
        pkPath150.Add(new JIntVector2(-10, 0));
        pkPath150.Add(new JIntVector2(0, -4));
        pkPath150.Add(new JIntVector2(5, 0));
        pkPath150.Add(new JIntVector2(0, 4));
        pkPath150.Add(new JIntVector2(-10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE, 4, pkPath150);
        
        List<JIntVector2> pkPath151 = new List<JIntVector2>();
        pkPath151.Add(new JIntVector2(-10, 0));
        pkPath151.Add(new JIntVector2(0, -6));
        pkPath151.Add(new JIntVector2(6, 0));
        pkPath151.Add(new JIntVector2(0, 6));
        pkPath151.Add(new JIntVector2(-10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE, 4, pkPath151);

        List<JIntVector2> pkPath152 = new List<JIntVector2>();
        pkPath152.Add(new JIntVector2(-10, 0));
        pkPath152.Add(new JIntVector2(1, -2));
        pkPath152.Add(new JIntVector2(4, 0));
        pkPath152.Add(new JIntVector2(1, 2));
        pkPath152.Add(new JIntVector2(-10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE, 4, pkPath152);

        List<JIntVector2> pkPath153 = new List<JIntVector2>();
        pkPath153.Add(new JIntVector2(-10, 0));
        pkPath153.Add(new JIntVector2(0, -4));
        pkPath153.Add(new JIntVector2(4, 0));
        pkPath153.Add(new JIntVector2(0, 4));
        pkPath153.Add(new JIntVector2(-4, 0));
        pkPath153.Add(new JIntVector2(0, -4));
        pkPath153.Add(new JIntVector2(4, 0));
        pkPath153.Add(new JIntVector2(0, 4));
        pkPath153.Add(new JIntVector2(-10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE, 5, pkPath153);

        List<JIntVector2> pkPath154 = new List<JIntVector2>();
        pkPath154.Add(new JIntVector2(-10, 0));
        pkPath154.Add(new JIntVector2(0, -6));
        pkPath154.Add(new JIntVector2(6, 0));
        pkPath154.Add(new JIntVector2(0, 6));
        pkPath154.Add(new JIntVector2(-6, 0));
        pkPath154.Add(new JIntVector2(0, -6));
        pkPath154.Add(new JIntVector2(6, 0));
        pkPath154.Add(new JIntVector2(0, 6));
        pkPath154.Add(new JIntVector2(-10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE, 5, pkPath154);
        
        List<JIntVector2> pkPath155 = new List<JIntVector2>();
        pkPath155.Add(new JIntVector2(-10, 0));
        pkPath155.Add(new JIntVector2(0, -5));
        pkPath155.Add(new JIntVector2(3, 0));
        pkPath155.Add(new JIntVector2(0, 5));
        pkPath155.Add(new JIntVector2(-3, 0));
        pkPath155.Add(new JIntVector2(0, -5));
        pkPath155.Add(new JIntVector2(3, 0));
        pkPath155.Add(new JIntVector2(0, 5));
        pkPath155.Add(new JIntVector2(-10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE, 5, pkPath155);

        List<JIntVector2> pkPath156 = new List<JIntVector2>();
        pkPath156.Add(new JIntVector2(-4, 16));
        pkPath156.Add(new JIntVector2(-4, 4));
        pkPath156.Add(new JIntVector2(0, 0));
        pkPath156.Add(new JIntVector2(4, -4));
        pkPath156.Add(new JIntVector2(4, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 0, pkPath156);


        List<JIntVector2> pkPath157 = new List<JIntVector2>();
        pkPath157.Add(new JIntVector2(-6, 16));
        pkPath157.Add(new JIntVector2(-6, 3));
        pkPath157.Add(new JIntVector2(0, 0));
        pkPath157.Add(new JIntVector2(6, -3));
        pkPath157.Add(new JIntVector2(6, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 0, pkPath157);


        List<JIntVector2> pkPath158 = new List<JIntVector2>();
        pkPath158.Add(new JIntVector2(-2, 16));
        pkPath158.Add(new JIntVector2(-2, 5));
        pkPath158.Add(new JIntVector2(0, 0));
        pkPath158.Add(new JIntVector2(2, -5));
        pkPath158.Add(new JIntVector2(2, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 0, pkPath158);
        
        List<JIntVector2> pkPath159 = new List<JIntVector2>();
        pkPath159.Add(new JIntVector2(-6, 16));
        pkPath159.Add(new JIntVector2(-6, 4));
        pkPath159.Add(new JIntVector2(-4, 0));
        pkPath159.Add(new JIntVector2(-2, -4));
        pkPath159.Add(new JIntVector2(-2, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 0, pkPath159);

        List<JIntVector2> pkPath160 = new List<JIntVector2>();
        pkPath160.Add(new JIntVector2(-2, 16));
        pkPath160.Add(new JIntVector2(-2, 4));
        pkPath160.Add(new JIntVector2(-4, 0));
        pkPath160.Add(new JIntVector2(-6, -4));
        pkPath160.Add(new JIntVector2(-6, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 0, pkPath160);
        
        List<JIntVector2> pkPath161 = new List<JIntVector2>();
        pkPath161.Add(new JIntVector2(0, 16));
        pkPath161.Add(new JIntVector2(0, 14));
        pkPath161.Add(new JIntVector2(-5, 6));
        pkPath161.Add(new JIntVector2(5, -6));
        pkPath161.Add(new JIntVector2(0, -14));
        pkPath161.Add(new JIntVector2(0, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 1, pkPath161);

        List<JIntVector2> pkPath162 = new List<JIntVector2>();
        pkPath162.Add(new JIntVector2(0, 16));
        pkPath162.Add(new JIntVector2(0, 14));
        pkPath162.Add(new JIntVector2(-7, 7));
        pkPath162.Add(new JIntVector2(7, -7));
        pkPath162.Add(new JIntVector2(0, -14));
        pkPath162.Add(new JIntVector2(0, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 1, pkPath162);

        List<JIntVector2> pkPath163 = new List<JIntVector2>();
        pkPath163.Add(new JIntVector2(0, 16));
        pkPath163.Add(new JIntVector2(0, 14));
        pkPath163.Add(new JIntVector2(-3, 5));
        pkPath163.Add(new JIntVector2(3, -5));
        pkPath163.Add(new JIntVector2(0, -14));
        pkPath163.Add(new JIntVector2(0, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 1, pkPath163);
        
        List<JIntVector2> pkPath164 = new List<JIntVector2>();
        pkPath164.Add(new JIntVector2(-4, 16));
        pkPath164.Add(new JIntVector2(-4, 14));
        pkPath164.Add(new JIntVector2(-7, 5));
        pkPath164.Add(new JIntVector2(-1, -5));
        pkPath164.Add(new JIntVector2(-4, -14));
        pkPath164.Add(new JIntVector2(-4, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 1, pkPath164);

        List<JIntVector2> pkPath165 = new List<JIntVector2>();
        pkPath165.Add(new JIntVector2(-4, 16));
        pkPath165.Add(new JIntVector2(-4, 14));
        pkPath165.Add(new JIntVector2(-1, 5));
        pkPath165.Add(new JIntVector2(-7, -5));
        pkPath165.Add(new JIntVector2(-4, -14));
        pkPath165.Add(new JIntVector2(-4, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 1, pkPath165);

        List<JIntVector2> pkPath166 = new List<JIntVector2>();
        pkPath166.Add(new JIntVector2(0, 16));
        pkPath166.Add(new JIntVector2(0, 14));
        pkPath166.Add(new JIntVector2(-5, 8));
        pkPath166.Add(new JIntVector2(5, 0));
        pkPath166.Add(new JIntVector2(-5, -8));
        pkPath166.Add(new JIntVector2(0, -14));
        pkPath166.Add(new JIntVector2(0, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 2, pkPath166);

        List<JIntVector2> pkPath167 = new List<JIntVector2>();
        pkPath167.Add(new JIntVector2(0, 16));
        pkPath167.Add(new JIntVector2(0, 14));
        pkPath167.Add(new JIntVector2(-7, 8));
        pkPath167.Add(new JIntVector2(7, 0));
        pkPath167.Add(new JIntVector2(-7, -8));
        pkPath167.Add(new JIntVector2(0, -14));
        pkPath167.Add(new JIntVector2(0, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 2, pkPath167);

        List<JIntVector2> pkPath168 = new List<JIntVector2>();
        pkPath168.Add(new JIntVector2(0, 16));
        pkPath168.Add(new JIntVector2(0, 14));
        pkPath168.Add(new JIntVector2(-3, 8));
        pkPath168.Add(new JIntVector2(3, 0));
        pkPath168.Add(new JIntVector2(-3, -8));
        pkPath168.Add(new JIntVector2(0, -14));
        pkPath168.Add(new JIntVector2(0, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 2, pkPath168);

        List<JIntVector2> pkPath169 = new List<JIntVector2>();
        pkPath169.Add(new JIntVector2(-4, 16));
        pkPath169.Add(new JIntVector2(-4, 14));
        pkPath169.Add(new JIntVector2(-7, 8));
        pkPath169.Add(new JIntVector2(-1, 0));
        pkPath169.Add(new JIntVector2(-7, -8));
        pkPath169.Add(new JIntVector2(-4, -14));
        pkPath169.Add(new JIntVector2(-4, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 2, pkPath169);

        List<JIntVector2> pkPath170 = new List<JIntVector2>();
        pkPath170.Add(new JIntVector2(-4, 16));
        pkPath170.Add(new JIntVector2(-4, 14));
        pkPath170.Add(new JIntVector2(-1, 8));
        pkPath170.Add(new JIntVector2(-7, 0));
        pkPath170.Add(new JIntVector2(-1, -8));
        pkPath170.Add(new JIntVector2(-4, -14));
        pkPath170.Add(new JIntVector2(-4, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 2, pkPath170);
        
        List<JIntVector2> pkPath171 = new List<JIntVector2>();
        pkPath171.Add(new JIntVector2(0, 16));
        pkPath171.Add(new JIntVector2(0, 14));
        pkPath171.Add(new JIntVector2(-5, 9));
        pkPath171.Add(new JIntVector2(5, 3));
        pkPath171.Add(new JIntVector2(-5, -3));
        pkPath171.Add(new JIntVector2(5, -9));
        pkPath171.Add(new JIntVector2(0, -14));
        pkPath171.Add(new JIntVector2(0, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 3, pkPath171);

        List<JIntVector2> pkPath172 = new List<JIntVector2>();
        pkPath172.Add(new JIntVector2(0, 16));
        pkPath172.Add(new JIntVector2(0, 14));
        pkPath172.Add(new JIntVector2(-7, 9));
        pkPath172.Add(new JIntVector2(7, 3));
        pkPath172.Add(new JIntVector2(-7, -3));
        pkPath172.Add(new JIntVector2(7, -9));
        pkPath172.Add(new JIntVector2(0, -14));
        pkPath172.Add(new JIntVector2(0, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 3, pkPath172);

        List<JIntVector2> pkPath173 = new List<JIntVector2>();
        pkPath173.Add(new JIntVector2(0, 16));
        pkPath173.Add(new JIntVector2(0, 14));
        pkPath173.Add(new JIntVector2(-3, 9));
        pkPath173.Add(new JIntVector2(3, 3));
        pkPath173.Add(new JIntVector2(-3, -3));
        pkPath173.Add(new JIntVector2(3, -9));
        pkPath173.Add(new JIntVector2(0, -14));
        pkPath173.Add(new JIntVector2(0, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 3, pkPath173);
        
        List<JIntVector2> pkPath174 = new List<JIntVector2>();
        pkPath174.Add(new JIntVector2(-4, 16));
        pkPath174.Add(new JIntVector2(-4, 14));
        pkPath174.Add(new JIntVector2(-7, 9));
        pkPath174.Add(new JIntVector2(-1, 3));
        pkPath174.Add(new JIntVector2(-7, -3));
        pkPath174.Add(new JIntVector2(-1, -9));
        pkPath174.Add(new JIntVector2(-4, -14));
        pkPath174.Add(new JIntVector2(-4, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 3, pkPath174);

        List<JIntVector2> pkPath175 = new List<JIntVector2>();
        pkPath175.Add(new JIntVector2(-4, 16));
        pkPath175.Add(new JIntVector2(-4, 14));
        pkPath175.Add(new JIntVector2(-1, 9));
        pkPath175.Add(new JIntVector2(-7, 3));
        pkPath175.Add(new JIntVector2(-1, -3));
        pkPath175.Add(new JIntVector2(-7, -9));
        pkPath175.Add(new JIntVector2(-4, -14));
        pkPath175.Add(new JIntVector2(-4, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 3, pkPath175);

        List<JIntVector2> pkPath176 = new List<JIntVector2>();
        pkPath176.Add(new JIntVector2(-2, 16));
        pkPath176.Add(new JIntVector2(-4, 0));
        pkPath176.Add(new JIntVector2(0, -4));
        pkPath176.Add(new JIntVector2(4, 0));
        pkPath176.Add(new JIntVector2(0, 4));
        pkPath176.Add(new JIntVector2(-4, 0));
        pkPath176.Add(new JIntVector2(-2, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 4, pkPath176);

        List<JIntVector2> pkPath177 = new List<JIntVector2>();
        pkPath177.Add(new JIntVector2(-3, 16));
        pkPath177.Add(new JIntVector2(-6, 0));
        pkPath177.Add(new JIntVector2(0, -6));
        pkPath177.Add(new JIntVector2(6, 0));
        pkPath177.Add(new JIntVector2(0, 6));
        pkPath177.Add(new JIntVector2(-6, 0));
        pkPath177.Add(new JIntVector2(-3, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 4, pkPath177);

        List<JIntVector2> pkPath178 = new List<JIntVector2>();
        pkPath178.Add(new JIntVector2(0, 16));
        pkPath178.Add(new JIntVector2(-2, 0));
        pkPath178.Add(new JIntVector2(2, -4));
        pkPath178.Add(new JIntVector2(6, 0));
        pkPath178.Add(new JIntVector2(2, 4));
        pkPath178.Add(new JIntVector2(-2, 0));
        pkPath178.Add(new JIntVector2(0, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 4, pkPath178);

        List<JIntVector2> pkPath179 = new List<JIntVector2>();
        pkPath179.Add(new JIntVector2(-4, 16));
        pkPath179.Add(new JIntVector2(-7, 0));
        pkPath179.Add(new JIntVector2(-4, -5));
        pkPath179.Add(new JIntVector2(-1, 0));
        pkPath179.Add(new JIntVector2(-4, 5));
        pkPath179.Add(new JIntVector2(-7, 0));
        pkPath179.Add(new JIntVector2(-4, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 4, pkPath179);

        List<JIntVector2> pkPath180 = new List<JIntVector2>();
        pkPath180.Add(new JIntVector2(-4, 16));
        pkPath180.Add(new JIntVector2(-1, 0));
        pkPath180.Add(new JIntVector2(-4, -5));
        pkPath180.Add(new JIntVector2(-7, 0));
        pkPath180.Add(new JIntVector2(-4, 5));
        pkPath180.Add(new JIntVector2(-1, 0));
        pkPath180.Add(new JIntVector2(-4, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 4, pkPath180);

        List<JIntVector2> pkPath181 = new List<JIntVector2>();
        pkPath181.Add(new JIntVector2(-3, 16));
        pkPath181.Add(new JIntVector2(-4, 8));
        pkPath181.Add(new JIntVector2(4, 0));
        pkPath181.Add(new JIntVector2(0, -4));
        pkPath181.Add(new JIntVector2(-4, 0));
        pkPath181.Add(new JIntVector2(0, 4));
        pkPath181.Add(new JIntVector2(4, 0));
        pkPath181.Add(new JIntVector2(3, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 5, pkPath181);

        List<JIntVector2> pkPath182 = new List<JIntVector2>();
        pkPath182.Add(new JIntVector2(-4, 16));
        pkPath182.Add(new JIntVector2(-6, 13));
        pkPath182.Add(new JIntVector2(6, 0));
        pkPath182.Add(new JIntVector2(0, -6));
        pkPath182.Add(new JIntVector2(-6, 0));
        pkPath182.Add(new JIntVector2(0, 6));
        pkPath182.Add(new JIntVector2(6, 0));
        pkPath182.Add(new JIntVector2(4, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 5, pkPath182);

        List<JIntVector2> pkPath183 = new List<JIntVector2>();
        pkPath183.Add(new JIntVector2(-2, 16));
        pkPath183.Add(new JIntVector2(-3, 11));
        pkPath183.Add(new JIntVector2(3, 0));
        pkPath183.Add(new JIntVector2(0, -5));
        pkPath183.Add(new JIntVector2(-3, 0));
        pkPath183.Add(new JIntVector2(0, 5));
        pkPath183.Add(new JIntVector2(3, 0));
        pkPath183.Add(new JIntVector2(2, -16));

        AddEntryPath(ENTRYTYPE.TOP_BOTTOM, 5, pkPath183);

        List<JIntVector2> pkPath184 = new List<JIntVector2>();
        pkPath184.Add(new JIntVector2(-10, 9));
        pkPath184.Add(new JIntVector2(3, 3));
        pkPath184.Add(new JIntVector2(2, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 0, pkPath184);

        List<JIntVector2> pkPath185 = new List<JIntVector2>();
        pkPath185.Add(new JIntVector2(-10, 9));
        pkPath185.Add(new JIntVector2(4, 5));
        pkPath185.Add(new JIntVector2(5, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 0, pkPath185);

        List<JIntVector2> pkPath186 = new List<JIntVector2>();
        pkPath186.Add(new JIntVector2(-10, 9));
        pkPath186.Add(new JIntVector2(2, 1));
        pkPath186.Add(new JIntVector2(-1, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 0, pkPath186);

        List<JIntVector2> pkPath187 = new List<JIntVector2>();
        pkPath187.Add(new JIntVector2(-10, 9));
        pkPath187.Add(new JIntVector2(-3, 5));
        pkPath187.Add(new JIntVector2(-4, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 0, pkPath187);

        List<JIntVector2> pkPath188 = new List<JIntVector2>();
        pkPath188.Add(new JIntVector2(-10, 9));
        pkPath188.Add(new JIntVector2(3, 6));
        pkPath188.Add(new JIntVector2(-3, -2));
        pkPath188.Add(new JIntVector2(3, -10));
        pkPath188.Add(new JIntVector2(0, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 1, pkPath188);

        List<JIntVector2> pkPath189 = new List<JIntVector2>();
        pkPath189.Add(new JIntVector2(-10, 9));
        pkPath189.Add(new JIntVector2(6, 6));
        pkPath189.Add(new JIntVector2(-6, -2));
        pkPath189.Add(new JIntVector2(6, -10));
        pkPath189.Add(new JIntVector2(3, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 1, pkPath189);

        List<JIntVector2> pkPath190 = new List<JIntVector2>();
        pkPath190.Add(new JIntVector2(-10, 9));
        pkPath190.Add(new JIntVector2(1, 6));
        pkPath190.Add(new JIntVector2(-1, -2));
        pkPath190.Add(new JIntVector2(1, -10));
        pkPath190.Add(new JIntVector2(-1, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 1, pkPath190);

        List<JIntVector2> pkPath191 = new List<JIntVector2>();
        pkPath191.Add(new JIntVector2(-10, 9));
        pkPath191.Add(new JIntVector2(-1, 6));
        pkPath191.Add(new JIntVector2(-7, -2));
        pkPath191.Add(new JIntVector2(-1, -10));
        pkPath191.Add(new JIntVector2(-4, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 1, pkPath191);

        List<JIntVector2> pkPath192 = new List<JIntVector2>();
        pkPath192.Add(new JIntVector2(-10, 9));
        pkPath192.Add(new JIntVector2(7, 6));
        pkPath192.Add(new JIntVector2(1, -2));
        pkPath192.Add(new JIntVector2(7, -10));
        pkPath192.Add(new JIntVector2(4, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 1, pkPath192);

        List<JIntVector2> pkPath193 = new List<JIntVector2>();
        pkPath193.Add(new JIntVector2(-10, 9));
        pkPath193.Add(new JIntVector2(3, 7));
        pkPath193.Add(new JIntVector2(-3, 2));
        pkPath193.Add(new JIntVector2(3, -3));
        pkPath193.Add(new JIntVector2(-3, -8));
        pkPath193.Add(new JIntVector2(3, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 2, pkPath193);
        
        List<JIntVector2> pkPath194 = new List<JIntVector2>();
        pkPath194.Add(new JIntVector2(-10, 9));
        pkPath194.Add(new JIntVector2(6, 7));
        pkPath194.Add(new JIntVector2(-6, 2));
        pkPath194.Add(new JIntVector2(6, -3));
        pkPath194.Add(new JIntVector2(-6, -8));
        pkPath194.Add(new JIntVector2(6, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 2, pkPath194);

        List<JIntVector2> pkPath195 = new List<JIntVector2>();
        pkPath195.Add(new JIntVector2(-10, 9));
        pkPath195.Add(new JIntVector2(1, 7));
        pkPath195.Add(new JIntVector2(-1, 2));
        pkPath195.Add(new JIntVector2(1, -3));
        pkPath195.Add(new JIntVector2(-1, -8));
        pkPath195.Add(new JIntVector2(2, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 2, pkPath195);
        
        List<JIntVector2> pkPath196 = new List<JIntVector2>();
        pkPath196.Add(new JIntVector2(-10, 9));
        pkPath196.Add(new JIntVector2(-1, 7));
        pkPath196.Add(new JIntVector2(-7, 2));
        pkPath196.Add(new JIntVector2(-1, -3));
        pkPath196.Add(new JIntVector2(-7, -8));
        pkPath196.Add(new JIntVector2(-1, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 2, pkPath196);
        
        List<JIntVector2> pkPath197 = new List<JIntVector2>();
        pkPath197.Add(new JIntVector2(-10, 9));
        pkPath197.Add(new JIntVector2(7, 7));
        pkPath197.Add(new JIntVector2(1, 2));
        pkPath197.Add(new JIntVector2(7, -3));
        pkPath197.Add(new JIntVector2(1, -8));
        pkPath197.Add(new JIntVector2(7, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 2, pkPath197);
        
        List<JIntVector2> pkPath198 = new List<JIntVector2>();
        pkPath198.Add(new JIntVector2(-10, 9));
        pkPath198.Add(new JIntVector2(3, 8));
        pkPath198.Add(new JIntVector2(-3, 4));
        pkPath198.Add(new JIntVector2(3, 0));
        pkPath198.Add(new JIntVector2(-3, -4));
        pkPath198.Add(new JIntVector2(3, -8));
        pkPath198.Add(new JIntVector2(-3, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 3, pkPath198);
        
        List<JIntVector2> pkPath199 = new List<JIntVector2>();
        pkPath199.Add(new JIntVector2(-10, 9));
        pkPath199.Add(new JIntVector2(6, 8));
        pkPath199.Add(new JIntVector2(-6, 4));
        pkPath199.Add(new JIntVector2(6, 0));
        pkPath199.Add(new JIntVector2(-6, -4));
        pkPath199.Add(new JIntVector2(6, -8));
        pkPath199.Add(new JIntVector2(-6, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 3, pkPath199);
        
        List<JIntVector2> pkPath200 = new List<JIntVector2>();
        pkPath200.Add(new JIntVector2(-10, 9));
        pkPath200.Add(new JIntVector2(1, 8));
        pkPath200.Add(new JIntVector2(-1, 4));
        pkPath200.Add(new JIntVector2(1, 0));
        pkPath200.Add(new JIntVector2(-1, -4));
        pkPath200.Add(new JIntVector2(1, -8));
        pkPath200.Add(new JIntVector2(-1, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 3, pkPath200);

        List<JIntVector2> pkPath201 = new List<JIntVector2>();
        pkPath201.Add(new JIntVector2(-10, 9));
        pkPath201.Add(new JIntVector2(-1, 8));
        pkPath201.Add(new JIntVector2(-7, 4));
        pkPath201.Add(new JIntVector2(-1, 0));
        pkPath201.Add(new JIntVector2(-7, -4));
        pkPath201.Add(new JIntVector2(-1, -8));
        pkPath201.Add(new JIntVector2(-7, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 3, pkPath201);

        List<JIntVector2> pkPath202 = new List<JIntVector2>();
        pkPath202.Add(new JIntVector2(-10, 9));
        pkPath202.Add(new JIntVector2(7, 8));
        pkPath202.Add(new JIntVector2(1, 4));
        pkPath202.Add(new JIntVector2(7, 0));
        pkPath202.Add(new JIntVector2(1, -4));
        pkPath202.Add(new JIntVector2(7, -8));
        pkPath202.Add(new JIntVector2(1, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 3, pkPath202);

        List<JIntVector2> pkPath203 = new List<JIntVector2>();
        pkPath203.Add(new JIntVector2(-10, 9));
        pkPath203.Add(new JIntVector2(-8, 9));
        pkPath203.Add(new JIntVector2(-3, -2));
        pkPath203.Add(new JIntVector2(3, 6));
        pkPath203.Add(new JIntVector2(6, -2));
        pkPath203.Add(new JIntVector2(4, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 4, pkPath203);
        
        List<JIntVector2> pkPath204 = new List<JIntVector2>();
        pkPath204.Add(new JIntVector2(-10, 9));
        pkPath204.Add(new JIntVector2(-8, 9));
        pkPath204.Add(new JIntVector2(-3, -5));
        pkPath204.Add(new JIntVector2(3, 9));
        pkPath204.Add(new JIntVector2(6, -5));
        pkPath204.Add(new JIntVector2(4, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 4, pkPath204);

        List<JIntVector2> pkPath205 = new List<JIntVector2>();
        pkPath205.Add(new JIntVector2(-10, 9));
        pkPath205.Add(new JIntVector2(-8, 9));
        pkPath205.Add(new JIntVector2(-3, 1));
        pkPath205.Add(new JIntVector2(3, 3));
        pkPath205.Add(new JIntVector2(6, -2));
        pkPath205.Add(new JIntVector2(4, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 4, pkPath205);

        List<JIntVector2> pkPath206 = new List<JIntVector2>();
        pkPath206.Add(new JIntVector2(-10, 9));
        pkPath206.Add(new JIntVector2(5, 0));
        pkPath206.Add(new JIntVector2(0, -5));
        pkPath206.Add(new JIntVector2(-5, 0));
        pkPath206.Add(new JIntVector2(0, 5));
        pkPath206.Add(new JIntVector2(5, 0));
        pkPath206.Add(new JIntVector2(0, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 5, pkPath206);
        
        List<JIntVector2> pkPath207 = new List<JIntVector2>();
        pkPath207.Add(new JIntVector2(-10, 9));
        pkPath207.Add(new JIntVector2(6, 1));
        pkPath207.Add(new JIntVector2(0, -4));
        pkPath207.Add(new JIntVector2(-6, 1));
        pkPath207.Add(new JIntVector2(0, 6));
        pkPath207.Add(new JIntVector2(6, 1));
        pkPath207.Add(new JIntVector2(2, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 5, pkPath207);

        List<JIntVector2> pkPath208 = new List<JIntVector2>();
        pkPath208.Add(new JIntVector2(-10, 9));
        pkPath208.Add(new JIntVector2(3, 1));
        pkPath208.Add(new JIntVector2(0, -6));
        pkPath208.Add(new JIntVector2(-3, -1));
        pkPath208.Add(new JIntVector2(0, 5));
        pkPath208.Add(new JIntVector2(3, -1));
        pkPath208.Add(new JIntVector2(-1, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 5, pkPath208);

        List<JIntVector2> pkPath209 = new List<JIntVector2>();
        pkPath209.Add(new JIntVector2(-10, 9));
        pkPath209.Add(new JIntVector2(-4, 6));
        pkPath209.Add(new JIntVector2(-1, 0));
        pkPath209.Add(new JIntVector2(-4, -5));
        pkPath209.Add(new JIntVector2(-7, 0));
        pkPath209.Add(new JIntVector2(-4, 5));
        pkPath209.Add(new JIntVector2(-1, 0));
        pkPath209.Add(new JIntVector2(-4, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 5, pkPath209);

        List<JIntVector2> pkPath210 = new List<JIntVector2>();
        pkPath210.Add(new JIntVector2(-10, 9));
        pkPath210.Add(new JIntVector2(4, 6));
        pkPath210.Add(new JIntVector2(7, 0));
        pkPath210.Add(new JIntVector2(4, -5));
        pkPath210.Add(new JIntVector2(1, 0));
        pkPath210.Add(new JIntVector2(4, 5));
        pkPath210.Add(new JIntVector2(7, 0));
        pkPath210.Add(new JIntVector2(4, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 5, pkPath210);

        List<JIntVector2> pkPath211 = new List<JIntVector2>();
        pkPath211.Add(new JIntVector2(-10, 9));
        pkPath211.Add(new JIntVector2(0, 9));
        pkPath211.Add(new JIntVector2(5, 2));
        pkPath211.Add(new JIntVector2(0, -3));
        pkPath211.Add(new JIntVector2(-5, 2));
        pkPath211.Add(new JIntVector2(0, 7));
        pkPath211.Add(new JIntVector2(5, 2));
        pkPath211.Add(new JIntVector2(0, -5));
        pkPath211.Add(new JIntVector2(-1, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 6, pkPath211);

        List<JIntVector2> pkPath212 = new List<JIntVector2>();
        pkPath212.Add(new JIntVector2(-10, 9));
        pkPath212.Add(new JIntVector2(1, 9));
        pkPath212.Add(new JIntVector2(6, 2));
        pkPath212.Add(new JIntVector2(0, -4));
        pkPath212.Add(new JIntVector2(-6, 2));
        pkPath212.Add(new JIntVector2(0, 8));
        pkPath212.Add(new JIntVector2(6, 2));
        pkPath212.Add(new JIntVector2(1, -5));
        pkPath212.Add(new JIntVector2(0, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 6, pkPath212);

        List<JIntVector2> pkPath213 = new List<JIntVector2>();
        pkPath213.Add(new JIntVector2(-10, 9));
        pkPath213.Add(new JIntVector2(0, 8));
        pkPath213.Add(new JIntVector2(4, 2));
        pkPath213.Add(new JIntVector2(0, -2));
        pkPath213.Add(new JIntVector2(-4, 2));
        pkPath213.Add(new JIntVector2(0, 6));
        pkPath213.Add(new JIntVector2(4, 2));
        pkPath213.Add(new JIntVector2(0, -4));
        pkPath213.Add(new JIntVector2(-1, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 6, pkPath213);

        List<JIntVector2> pkPath214 = new List<JIntVector2>();
        pkPath214.Add(new JIntVector2(-10, 9));
        pkPath214.Add(new JIntVector2(-4, 8));
        pkPath214.Add(new JIntVector2(-1, 2));
        pkPath214.Add(new JIntVector2(-4, -2));
        pkPath214.Add(new JIntVector2(-7, 2));
        pkPath214.Add(new JIntVector2(-4, 6));
        pkPath214.Add(new JIntVector2(-1, 2));
        pkPath214.Add(new JIntVector2(-4, -4));
        pkPath214.Add(new JIntVector2(-5, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 6, pkPath214);

        List<JIntVector2> pkPath215 = new List<JIntVector2>();
        pkPath215.Add(new JIntVector2(-10, 9));
        pkPath215.Add(new JIntVector2(4, 9));
        pkPath215.Add(new JIntVector2(7, 2));
        pkPath215.Add(new JIntVector2(4, -2));
        pkPath215.Add(new JIntVector2(1, 2));
        pkPath215.Add(new JIntVector2(4, 6));
        pkPath215.Add(new JIntVector2(7, 2));
        pkPath215.Add(new JIntVector2(4, -5));
        pkPath215.Add(new JIntVector2(3, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 6, pkPath215);

        List<JIntVector2> pkPath216 = new List<JIntVector2>();
        pkPath216.Add(new JIntVector2(-10, 9));
        pkPath216.Add(new JIntVector2(-8, 9));
        pkPath216.Add(new JIntVector2(2, -4));
        pkPath216.Add(new JIntVector2(6, 2));
        pkPath216.Add(new JIntVector2(2, 8));
        pkPath216.Add(new JIntVector2(0, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 7, pkPath216);

        List<JIntVector2> pkPath217 = new List<JIntVector2>();
        pkPath217.Add(new JIntVector2(-10, 9));
        pkPath217.Add(new JIntVector2(-8, 9));
        pkPath217.Add(new JIntVector2(1, -5));
        pkPath217.Add(new JIntVector2(5, 2));
        pkPath217.Add(new JIntVector2(1, 9));
        pkPath217.Add(new JIntVector2(-1, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 7, pkPath217);

        List<JIntVector2> pkPath218 = new List<JIntVector2>();
        pkPath218.Add(new JIntVector2(-10, 9));
        pkPath218.Add(new JIntVector2(-8, 9));
        pkPath218.Add(new JIntVector2(3, -2));
        pkPath218.Add(new JIntVector2(7, 2));
        pkPath218.Add(new JIntVector2(3, 6));
        pkPath218.Add(new JIntVector2(1, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 7, pkPath218);

        List<JIntVector2> pkPath219 = new List<JIntVector2>();
        pkPath219.Add(new JIntVector2(-10, 9));
        pkPath219.Add(new JIntVector2(-9, 9));
        pkPath219.Add(new JIntVector2(-4, -5));
        pkPath219.Add(new JIntVector2(-1, 2));
        pkPath219.Add(new JIntVector2(-4, 9));
        pkPath219.Add(new JIntVector2(-7, 2));
        pkPath219.Add(new JIntVector2(-4, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 7, pkPath219);

        List<JIntVector2> pkPath220 = new List<JIntVector2>();
        pkPath220.Add(new JIntVector2(-10, 9));
        pkPath220.Add(new JIntVector2(-8, 9));
        pkPath220.Add(new JIntVector2(-1, 8));
        pkPath220.Add(new JIntVector2(4, -5));
        pkPath220.Add(new JIntVector2(7, 2));
        pkPath220.Add(new JIntVector2(4, 9));
        pkPath220.Add(new JIntVector2(1, 2));
        pkPath220.Add(new JIntVector2(4, -16));

        AddEntryPath(ENTRYTYPE.UPPER_BOTTOM, 7, pkPath220);

        List<JIntVector2> pkPath221 = new List<JIntVector2>();
        pkPath221.Add(new JIntVector2(-10, -5));
        pkPath221.Add(new JIntVector2(-7, -5));
        pkPath221.Add(new JIntVector2(-3, 6));
        pkPath221.Add(new JIntVector2(0, 8));
        pkPath221.Add(new JIntVector2(3, 6));
        pkPath221.Add(new JIntVector2(5, -1));
        pkPath221.Add(new JIntVector2(5, -16));

        AddEntryPath(ENTRYTYPE.LOWER_BOTTOM, 0, pkPath221);

        List<JIntVector2> pkPath222 = new List<JIntVector2>();
        pkPath222.Add(new JIntVector2(-10, -5));
        pkPath222.Add(new JIntVector2(-5, -5));
        pkPath222.Add(new JIntVector2(0, 10));
        pkPath222.Add(new JIntVector2(3, -1));
        pkPath222.Add(new JIntVector2(2, -16));

        AddEntryPath(ENTRYTYPE.LOWER_BOTTOM, 0, pkPath222);
        
        List<JIntVector2> pkPath223 = new List<JIntVector2>();
        pkPath223.Add(new JIntVector2(-10, -5));
        pkPath223.Add(new JIntVector2(-8, -4));
        pkPath223.Add(new JIntVector2(-5, 4));
        pkPath223.Add(new JIntVector2(0, 6));
        pkPath223.Add(new JIntVector2(5, 4));
        pkPath223.Add(new JIntVector2(7, -4));
        pkPath223.Add(new JIntVector2(6, -16));

        AddEntryPath(ENTRYTYPE.LOWER_BOTTOM, 0, pkPath223);

        List<JIntVector2> pkPath224 = new List<JIntVector2>();
        pkPath224.Add(new JIntVector2(-10, -5));
        pkPath224.Add(new JIntVector2(-8, -5));
        pkPath224.Add(new JIntVector2(-4, 9));
        pkPath224.Add(new JIntVector2(-1, -4));
        pkPath224.Add(new JIntVector2(-2, -16));

        AddEntryPath(ENTRYTYPE.LOWER_BOTTOM, 0, pkPath224);

        List<JIntVector2> pkPath225 = new List<JIntVector2>();
        pkPath225.Add(new JIntVector2(-10, -5));
        pkPath225.Add(new JIntVector2(0, -5));
        pkPath225.Add(new JIntVector2(4, 9));
        pkPath225.Add(new JIntVector2(7, -4));
        pkPath225.Add(new JIntVector2(6, -16));

        AddEntryPath(ENTRYTYPE.LOWER_BOTTOM, 0, pkPath225);

        List<JIntVector2> pkPath226 = new List<JIntVector2>();
        pkPath226.Add(new JIntVector2(-10, -5));
        pkPath226.Add(new JIntVector2(-1, -2));
        pkPath226.Add(new JIntVector2(-4, 6));
        pkPath226.Add(new JIntVector2(0, 9));
        pkPath226.Add(new JIntVector2(4, 6));
        pkPath226.Add(new JIntVector2(1, -4));
        pkPath226.Add(new JIntVector2(4, -16));

        AddEntryPath(ENTRYTYPE.LOWER_BOTTOM, 1, pkPath226);

        List<JIntVector2> pkPath227 = new List<JIntVector2>();
        pkPath227.Add(new JIntVector2(-10, -5));
        pkPath227.Add(new JIntVector2(-1, -2));
        pkPath227.Add(new JIntVector2(-6, 5));
        pkPath227.Add(new JIntVector2(0, 8));
        pkPath227.Add(new JIntVector2(6, 5));
        pkPath227.Add(new JIntVector2(1, -4));
        pkPath227.Add(new JIntVector2(6, -16));

        AddEntryPath(ENTRYTYPE.LOWER_BOTTOM, 1, pkPath227);

        List<JIntVector2> pkPath228 = new List<JIntVector2>();
        pkPath228.Add(new JIntVector2(-10, -5));
        pkPath228.Add(new JIntVector2(-1, -2));
        pkPath228.Add(new JIntVector2(-3, 7));
        pkPath228.Add(new JIntVector2(0, 10));
        pkPath228.Add(new JIntVector2(3, 7));
        pkPath228.Add(new JIntVector2(1, -4));
        pkPath228.Add(new JIntVector2(3, -16));

        AddEntryPath(ENTRYTYPE.LOWER_BOTTOM, 1, pkPath228);

        List<JIntVector2> pkPath229 = new List<JIntVector2>();
        pkPath229.Add(new JIntVector2(-10, -5));
        pkPath229.Add(new JIntVector2(-5, -2));
        pkPath229.Add(new JIntVector2(-7, 6));
        pkPath229.Add(new JIntVector2(-4, 9));
        pkPath229.Add(new JIntVector2(-1, 6));
        pkPath229.Add(new JIntVector2(-3, -4));
        pkPath229.Add(new JIntVector2(-1, -16));

        AddEntryPath(ENTRYTYPE.LOWER_BOTTOM, 1, pkPath229);

        List<JIntVector2> pkPath230 = new List<JIntVector2>();
        pkPath230.Add(new JIntVector2(-10, -5));
        pkPath230.Add(new JIntVector2(3, -2));
        pkPath230.Add(new JIntVector2(1, 6));
        pkPath230.Add(new JIntVector2(4, 9));
        pkPath230.Add(new JIntVector2(7, 6));
        pkPath230.Add(new JIntVector2(5, -4));
        pkPath230.Add(new JIntVector2(7, -16));

        AddEntryPath(ENTRYTYPE.LOWER_BOTTOM, 1, pkPath230);

        List<JIntVector2> pkPath231 = new List<JIntVector2>();
        pkPath231.Add(new JIntVector2(-10, -5));
        pkPath231.Add(new JIntVector2(5, 4));
        pkPath231.Add(new JIntVector2(0, 9));
        pkPath231.Add(new JIntVector2(-5, 4));
        pkPath231.Add(new JIntVector2(11, -16));

        AddEntryPath(ENTRYTYPE.LOWER_BOTTOM, 2, pkPath231);

        List<JIntVector2> pkPath232 = new List<JIntVector2>();
        pkPath232.Add(new JIntVector2(-10, -5));
        pkPath232.Add(new JIntVector2(6, 3));
        pkPath232.Add(new JIntVector2(0, 8));
        pkPath232.Add(new JIntVector2(-6, 3));
        pkPath232.Add(new JIntVector2(10, -16));

        AddEntryPath(ENTRYTYPE.LOWER_BOTTOM, 2, pkPath232);

        List<JIntVector2> pkPath233 = new List<JIntVector2>();
        pkPath233.Add(new JIntVector2(-10, -5));
        pkPath233.Add(new JIntVector2(3, 5));
        pkPath233.Add(new JIntVector2(0, 10));
        pkPath233.Add(new JIntVector2(-3, 5));
        pkPath233.Add(new JIntVector2(12, -16));

        AddEntryPath(ENTRYTYPE.LOWER_BOTTOM, 2, pkPath233);
        
        List<JIntVector2> pkPath234 = new List<JIntVector2>();
        pkPath234.Add(new JIntVector2(-10, -5));
        pkPath234.Add(new JIntVector2(-4, -1));
        pkPath234.Add(new JIntVector2(-1, 4));
        pkPath234.Add(new JIntVector2(-4, 9));
        pkPath234.Add(new JIntVector2(-7, 4));
        pkPath234.Add(new JIntVector2(1, -16));

        AddEntryPath(ENTRYTYPE.LOWER_BOTTOM, 2, pkPath234);

        List<JIntVector2> pkPath235 = new List<JIntVector2>();
        pkPath235.Add(new JIntVector2(-10, -5));
        pkPath235.Add(new JIntVector2(4, -1));
        pkPath235.Add(new JIntVector2(7, 4));
        pkPath235.Add(new JIntVector2(4, 9));
        pkPath235.Add(new JIntVector2(1, 4));
        pkPath235.Add(new JIntVector2(9, -16));

        AddEntryPath(ENTRYTYPE.LOWER_BOTTOM, 2, pkPath235);

        List<JIntVector2> pkPath236 = new List<JIntVector2>();
        pkPath236.Add(new JIntVector2(-10, -5));
        pkPath236.Add(new JIntVector2(4, 0));
        pkPath236.Add(new JIntVector2(-4, 6));
        pkPath236.Add(new JIntVector2(0, 9));
        pkPath236.Add(new JIntVector2(4, 6));
        pkPath236.Add(new JIntVector2(-4, 0));
        pkPath236.Add(new JIntVector2(4, -6));
        pkPath236.Add(new JIntVector2(-4, -16));

        AddEntryPath(ENTRYTYPE.LOWER_BOTTOM, 3, pkPath236);

        List<JIntVector2> pkPath237 = new List<JIntVector2>();
        pkPath237.Add(new JIntVector2(-10, -5));
        pkPath237.Add(new JIntVector2(6, -1));
        pkPath237.Add(new JIntVector2(-6, 5));
        pkPath237.Add(new JIntVector2(0, 8));
        pkPath237.Add(new JIntVector2(6, 5));
        pkPath237.Add(new JIntVector2(-6, -1));
        pkPath237.Add(new JIntVector2(6, -7));
        pkPath237.Add(new JIntVector2(-4, -16));

        AddEntryPath(ENTRYTYPE.LOWER_BOTTOM, 3, pkPath237);

        List<JIntVector2> pkPath238 = new List<JIntVector2>();
        pkPath238.Add(new JIntVector2(-10, -5));
        pkPath238.Add(new JIntVector2(2, 0));
        pkPath238.Add(new JIntVector2(-2, 7));
        pkPath238.Add(new JIntVector2(0, 10));
        pkPath238.Add(new JIntVector2(2, 7));
        pkPath238.Add(new JIntVector2(-2, 0));
        pkPath238.Add(new JIntVector2(2, -7));
        pkPath238.Add(new JIntVector2(-2, -16));

        AddEntryPath(ENTRYTYPE.LOWER_BOTTOM, 3, pkPath238);

        List<JIntVector2> pkPath239 = new List<JIntVector2>();
        pkPath239.Add(new JIntVector2(-10, -5));
        pkPath239.Add(new JIntVector2(-1, 0));
        pkPath239.Add(new JIntVector2(-7, 6));
        pkPath239.Add(new JIntVector2(-4, 9));
        pkPath239.Add(new JIntVector2(-1, 6));
        pkPath239.Add(new JIntVector2(-7, 0));
        pkPath239.Add(new JIntVector2(-1, -6));
        pkPath239.Add(new JIntVector2(-7, -16));

        AddEntryPath(ENTRYTYPE.LOWER_BOTTOM, 3, pkPath239);

        List<JIntVector2> pkPath240 = new List<JIntVector2>();
        pkPath240.Add(new JIntVector2(-10, -5));
        pkPath240.Add(new JIntVector2(7, 0));
        pkPath240.Add(new JIntVector2(1, 6));
        pkPath240.Add(new JIntVector2(4, 9));
        pkPath240.Add(new JIntVector2(7, 6));
        pkPath240.Add(new JIntVector2(1, 0));
        pkPath240.Add(new JIntVector2(7, -6));
        pkPath240.Add(new JIntVector2(1, -16));

        AddEntryPath(ENTRYTYPE.LOWER_BOTTOM, 3, pkPath240);        

        List<JIntVector2> pkPath241 = new List<JIntVector2>();
        pkPath241.Add(new JIntVector2(-2, 16));
        pkPath241.Add(new JIntVector2(-5, 2));
        pkPath241.Add(new JIntVector2(2, -9));
        pkPath241.Add(new JIntVector2(10, -10));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 0, pkPath241);
        
        List<JIntVector2> pkPath242 = new List<JIntVector2>();
        pkPath242.Add(new JIntVector2(-4, 16));
        pkPath242.Add(new JIntVector2(-7, 2));
        pkPath242.Add(new JIntVector2(0, -9));
        pkPath242.Add(new JIntVector2(10, -10));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 0, pkPath242);

        List<JIntVector2> pkPath243 = new List<JIntVector2>();
        pkPath243.Add(new JIntVector2(0, 16));
        pkPath243.Add(new JIntVector2(-3, 2));
        pkPath243.Add(new JIntVector2(4, -9));
        pkPath243.Add(new JIntVector2(10, -10));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 0, pkPath243);

        List<JIntVector2> pkPath244 = new List<JIntVector2>();
        pkPath244.Add(new JIntVector2(-3, 16));
        pkPath244.Add(new JIntVector2(-1, 2));
        pkPath244.Add(new JIntVector2(-6, -9));
        pkPath244.Add(new JIntVector2(-10, -10));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 0, pkPath244);

        List<JIntVector2> pkPath245 = new List<JIntVector2>();
        pkPath245.Add(new JIntVector2(0, 16));
        pkPath245.Add(new JIntVector2(-4, -8));
        pkPath245.Add(new JIntVector2(0, -12));
        pkPath245.Add(new JIntVector2(4, -8));
        pkPath245.Add(new JIntVector2(0, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 1, pkPath245);

        List<JIntVector2> pkPath246 = new List<JIntVector2>();
        pkPath246.Add(new JIntVector2(0, 16));
        pkPath246.Add(new JIntVector2(-6, -8));
        pkPath246.Add(new JIntVector2(0, -12));
        pkPath246.Add(new JIntVector2(6, -8));
        pkPath246.Add(new JIntVector2(0, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 1, pkPath246);

        List<JIntVector2> pkPath247 = new List<JIntVector2>();
        pkPath247.Add(new JIntVector2(0, 16));
        pkPath247.Add(new JIntVector2(-2, -7));
        pkPath247.Add(new JIntVector2(0, -9));
        pkPath247.Add(new JIntVector2(2, -7));
        pkPath247.Add(new JIntVector2(0, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 1, pkPath247);

        List<JIntVector2> pkPath248 = new List<JIntVector2>();
        pkPath248.Add(new JIntVector2(-4, 16));
        pkPath248.Add(new JIntVector2(-6, -7));
        pkPath248.Add(new JIntVector2(-4, -9));
        pkPath248.Add(new JIntVector2(-2, -7));
        pkPath248.Add(new JIntVector2(-4, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 1, pkPath248);

        List<JIntVector2> pkPath249 = new List<JIntVector2>();
        pkPath249.Add(new JIntVector2(4, 16));
        pkPath249.Add(new JIntVector2(2, -7));
        pkPath249.Add(new JIntVector2(4, -9));
        pkPath249.Add(new JIntVector2(6, -7));
        pkPath249.Add(new JIntVector2(4, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 1, pkPath249);

        List<JIntVector2> pkPath250 = new List<JIntVector2>();
        pkPath250.Add(new JIntVector2(1, 16));
        pkPath250.Add(new JIntVector2(-4, -5));
        pkPath250.Add(new JIntVector2(0, -9));
        pkPath250.Add(new JIntVector2(4, -5));
        pkPath250.Add(new JIntVector2(0, -1));
        pkPath250.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 2, pkPath250);

        List<JIntVector2> pkPath251 = new List<JIntVector2>();
        pkPath251.Add(new JIntVector2(0, 16));
        pkPath251.Add(new JIntVector2(-6, -6));
        pkPath251.Add(new JIntVector2(0, -12));
        pkPath251.Add(new JIntVector2(6, -6));
        pkPath251.Add(new JIntVector2(0, 0));
        pkPath251.Add(new JIntVector2(-10, -4));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 2, pkPath251);

        List<JIntVector2> pkPath252 = new List<JIntVector2>();
        pkPath252.Add(new JIntVector2(1, 16));
        pkPath252.Add(new JIntVector2(-2, -5));
        pkPath252.Add(new JIntVector2(2, -9));
        pkPath252.Add(new JIntVector2(6, -5));
        pkPath252.Add(new JIntVector2(2, -1));
        pkPath252.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 2, pkPath252);

        List<JIntVector2> pkPath253 = new List<JIntVector2>();
        pkPath253.Add(new JIntVector2(-3, 16));
        pkPath253.Add(new JIntVector2(-7, -4));
        pkPath253.Add(new JIntVector2(-4, -9));
        pkPath253.Add(new JIntVector2(-1, -4));
        pkPath253.Add(new JIntVector2(-4, 1));
        pkPath253.Add(new JIntVector2(-10, -4));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 2, pkPath253);

        List<JIntVector2> pkPath254 = new List<JIntVector2>();
        pkPath254.Add(new JIntVector2(-5, 16));
        pkPath254.Add(new JIntVector2(-1, -4));
        pkPath254.Add(new JIntVector2(-4, -9));
        pkPath254.Add(new JIntVector2(-7, -4));
        pkPath254.Add(new JIntVector2(-4, 1));
        pkPath254.Add(new JIntVector2(10, -6));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 2, pkPath254);

        List<JIntVector2> pkPath255 = new List<JIntVector2>();
        pkPath255.Add(new JIntVector2(1, 16));
        pkPath255.Add(new JIntVector2(-4, -5));
        pkPath255.Add(new JIntVector2(0, -9));
        pkPath255.Add(new JIntVector2(4, -5));
        pkPath255.Add(new JIntVector2(0, -1));
        pkPath255.Add(new JIntVector2(-4, -5));
        pkPath255.Add(new JIntVector2(0, -9));
        pkPath255.Add(new JIntVector2(10, -7));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 3, pkPath255);

        List<JIntVector2> pkPath256 = new List<JIntVector2>();
        pkPath256.Add(new JIntVector2(0, 16));
        pkPath256.Add(new JIntVector2(-6, -6));
        pkPath256.Add(new JIntVector2(0, -12));
        pkPath256.Add(new JIntVector2(6, -6));
        pkPath256.Add(new JIntVector2(0, 0));
        pkPath256.Add(new JIntVector2(-6, -6));
        pkPath256.Add(new JIntVector2(0, -12));
        pkPath256.Add(new JIntVector2(10, -6));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 3, pkPath256);
        List<JIntVector2> pkPath257 = new List<JIntVector2>();
        pkPath257.Add(new JIntVector2(1, 16));
        pkPath257.Add(new JIntVector2(-2, -5));
        pkPath257.Add(new JIntVector2(2, -9));
        pkPath257.Add(new JIntVector2(6, -5));
        pkPath257.Add(new JIntVector2(2, -1));
        pkPath257.Add(new JIntVector2(-2, -5));
        pkPath257.Add(new JIntVector2(2, -9));
        pkPath257.Add(new JIntVector2(10, -7));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 3, pkPath257);

        List<JIntVector2> pkPath258 = new List<JIntVector2>();
        pkPath258.Add(new JIntVector2(-3, 16));
        pkPath258.Add(new JIntVector2(-7, -4));
        pkPath258.Add(new JIntVector2(-4, -9));
        pkPath258.Add(new JIntVector2(-1, -4));
        pkPath258.Add(new JIntVector2(-4, 1));
        pkPath258.Add(new JIntVector2(-7, -4));
        pkPath258.Add(new JIntVector2(-4, -9));
        pkPath258.Add(new JIntVector2(4, -5));
        pkPath258.Add(new JIntVector2(10, -5));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 3, pkPath258);

        List<JIntVector2> pkPath259 = new List<JIntVector2>();
        pkPath259.Add(new JIntVector2(-5, 16));
        pkPath259.Add(new JIntVector2(-1, -4));
        pkPath259.Add(new JIntVector2(-4, -9));
        pkPath259.Add(new JIntVector2(-7, -4));
        pkPath259.Add(new JIntVector2(-4, 1));
        pkPath259.Add(new JIntVector2(-1, -4));
        pkPath259.Add(new JIntVector2(-4, -9));
        pkPath259.Add(new JIntVector2(-10, -8));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 3, pkPath259);
        
        List<JIntVector2> pkPath260 = new List<JIntVector2>();
        pkPath260.Add(new JIntVector2(1, 16));
        pkPath260.Add(new JIntVector2(-5, -4));
        pkPath260.Add(new JIntVector2(0, -9));
        pkPath260.Add(new JIntVector2(5, -4));
        pkPath260.Add(new JIntVector2(0, 1));
        pkPath260.Add(new JIntVector2(-5, -4));
        pkPath260.Add(new JIntVector2(0, -9));
        pkPath260.Add(new JIntVector2(5, -4));
        pkPath260.Add(new JIntVector2(-1, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 4, pkPath260);

        List<JIntVector2> pkPath261 = new List<JIntVector2>();
        pkPath261.Add(new JIntVector2(0, 16));
        pkPath261.Add(new JIntVector2(-6, -6));
        pkPath261.Add(new JIntVector2(0, -12));
        pkPath261.Add(new JIntVector2(6, -6));
        pkPath261.Add(new JIntVector2(0, 0));
        pkPath261.Add(new JIntVector2(-6, -6));
        pkPath261.Add(new JIntVector2(0, -12));
        pkPath261.Add(new JIntVector2(6, -6));
        pkPath261.Add(new JIntVector2(0, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 4, pkPath261);

        List<JIntVector2> pkPath262 = new List<JIntVector2>();
        pkPath262.Add(new JIntVector2(1, 16));
        pkPath262.Add(new JIntVector2(-3, -4));
        pkPath262.Add(new JIntVector2(0, -9));
        pkPath262.Add(new JIntVector2(3, -4));
        pkPath262.Add(new JIntVector2(0, 1));
        pkPath262.Add(new JIntVector2(-3, -4));
        pkPath262.Add(new JIntVector2(0, -9));
        pkPath262.Add(new JIntVector2(3, -4));
        pkPath262.Add(new JIntVector2(-1, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 4, pkPath262);
        
        List<JIntVector2> pkPath263 = new List<JIntVector2>();
        pkPath263.Add(new JIntVector2(-3, 16));
        pkPath263.Add(new JIntVector2(-7, -4));
        pkPath263.Add(new JIntVector2(-4, -9));
        pkPath263.Add(new JIntVector2(-1, -4));
        pkPath263.Add(new JIntVector2(-4, 1));
        pkPath263.Add(new JIntVector2(-7, -4));
        pkPath263.Add(new JIntVector2(-4, -9));
        pkPath263.Add(new JIntVector2(-1, -4));
        pkPath263.Add(new JIntVector2(-5, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 4, pkPath263);

        List<JIntVector2> pkPath264 = new List<JIntVector2>();
        pkPath264.Add(new JIntVector2(5, 16));
        pkPath264.Add(new JIntVector2(1, -4));
        pkPath264.Add(new JIntVector2(4, -9));
        pkPath264.Add(new JIntVector2(7, -4));
        pkPath264.Add(new JIntVector2(4, 1));
        pkPath264.Add(new JIntVector2(1, -4));
        pkPath264.Add(new JIntVector2(4, -9));
        pkPath264.Add(new JIntVector2(7, -4));
        pkPath264.Add(new JIntVector2(3, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 4, pkPath264);
        
        List<JIntVector2> pkPath265 = new List<JIntVector2>();
        pkPath265.Add(new JIntVector2(0, 16));
        pkPath265.Add(new JIntVector2(-4, 6));
        pkPath265.Add(new JIntVector2(4, -3));
        pkPath265.Add(new JIntVector2(0, -8));
        pkPath265.Add(new JIntVector2(-10, -8));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 5, pkPath265);

        List<JIntVector2> pkPath266 = new List<JIntVector2>();
        pkPath266.Add(new JIntVector2(0, 16));
        pkPath266.Add(new JIntVector2(-6, 6));
        pkPath266.Add(new JIntVector2(6, -3));
        pkPath266.Add(new JIntVector2(0, -8));
        pkPath266.Add(new JIntVector2(-10, -8));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 5, pkPath266);

        List<JIntVector2> pkPath267 = new List<JIntVector2>();
        pkPath267.Add(new JIntVector2(0, 16));
        pkPath267.Add(new JIntVector2(-2, 6));
        pkPath267.Add(new JIntVector2(2, -3));
        pkPath267.Add(new JIntVector2(-2, -9));
        pkPath267.Add(new JIntVector2(-10, -8));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 5, pkPath267);

        List<JIntVector2> pkPath268 = new List<JIntVector2>();
        pkPath268.Add(new JIntVector2(-4, 16));
        pkPath268.Add(new JIntVector2(-7, 6));
        pkPath268.Add(new JIntVector2(-1, -3));
        pkPath268.Add(new JIntVector2(-5, -9));
        pkPath268.Add(new JIntVector2(-10, -8));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 5, pkPath268);

        List<JIntVector2> pkPath269 = new List<JIntVector2>();
        pkPath269.Add(new JIntVector2(-4, 16));
        pkPath269.Add(new JIntVector2(-1, 6));
        pkPath269.Add(new JIntVector2(-7, -3));
        pkPath269.Add(new JIntVector2(-3, -9));
        pkPath269.Add(new JIntVector2(4, -5));
        pkPath269.Add(new JIntVector2(10, -6));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 5, pkPath269);

        List<JIntVector2> pkPath270 = new List<JIntVector2>();
        pkPath270.Add(new JIntVector2(0, 16));
        pkPath270.Add(new JIntVector2(-5, 6));
        pkPath270.Add(new JIntVector2(5, -5));
        pkPath270.Add(new JIntVector2(0, -9));
        pkPath270.Add(new JIntVector2(-5, -5));
        pkPath270.Add(new JIntVector2(5, 6));
        pkPath270.Add(new JIntVector2(0, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 6, pkPath270);

        List<JIntVector2> pkPath271 = new List<JIntVector2>();
        pkPath271.Add(new JIntVector2(0, 16));
        pkPath271.Add(new JIntVector2(-6, 6));
        pkPath271.Add(new JIntVector2(6, -7));
        pkPath271.Add(new JIntVector2(0, -12));
        pkPath271.Add(new JIntVector2(-6, -7));
        pkPath271.Add(new JIntVector2(6, 6));
        pkPath271.Add(new JIntVector2(0, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 6, pkPath271);

        List<JIntVector2> pkPath272 = new List<JIntVector2>();
        pkPath272.Add(new JIntVector2(0, 16));
        pkPath272.Add(new JIntVector2(-3, 6));
        pkPath272.Add(new JIntVector2(3, -5));
        pkPath272.Add(new JIntVector2(0, -9));
        pkPath272.Add(new JIntVector2(-3, -5));
        pkPath272.Add(new JIntVector2(3, 6));
        pkPath272.Add(new JIntVector2(0, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 6, pkPath272);

        List<JIntVector2> pkPath273 = new List<JIntVector2>();
        pkPath273.Add(new JIntVector2(-4, 16));
        pkPath273.Add(new JIntVector2(-7, 6));
        pkPath273.Add(new JIntVector2(-1, -5));
        pkPath273.Add(new JIntVector2(-4, -9));
        pkPath273.Add(new JIntVector2(-7, -5));
        pkPath273.Add(new JIntVector2(-1, 6));
        pkPath273.Add(new JIntVector2(-4, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 6, pkPath273);

        List<JIntVector2> pkPath274 = new List<JIntVector2>();
        pkPath274.Add(new JIntVector2(4, 16));
        pkPath274.Add(new JIntVector2(1, 6));
        pkPath274.Add(new JIntVector2(7, -5));
        pkPath274.Add(new JIntVector2(4, -9));
        pkPath274.Add(new JIntVector2(1, -5));
        pkPath274.Add(new JIntVector2(7, 6));
        pkPath274.Add(new JIntVector2(4, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 6, pkPath274);

        List<JIntVector2> pkPath275 = new List<JIntVector2>();
        pkPath275.Add(new JIntVector2(-2, 16));
        pkPath275.Add(new JIntVector2(-4, 6));
        pkPath275.Add(new JIntVector2(4, -5));
        pkPath275.Add(new JIntVector2(0, -9));
        pkPath275.Add(new JIntVector2(-4, -5));
        pkPath275.Add(new JIntVector2(0, -1));
        pkPath275.Add(new JIntVector2(4, -5));
        pkPath275.Add(new JIntVector2(0, -9));
        pkPath275.Add(new JIntVector2(-6, -5));
        pkPath275.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 7, pkPath275);

        List<JIntVector2> pkPath276 = new List<JIntVector2>();
        pkPath276.Add(new JIntVector2(-4, 16));
        pkPath276.Add(new JIntVector2(-6, 8));
        pkPath276.Add(new JIntVector2(6, -6));
        pkPath276.Add(new JIntVector2(0, -12));
        pkPath276.Add(new JIntVector2(-6, -6));
        pkPath276.Add(new JIntVector2(0, 0));
        pkPath276.Add(new JIntVector2(6, -6));
        pkPath276.Add(new JIntVector2(0, -12));
        pkPath276.Add(new JIntVector2(-9, -6));
        pkPath276.Add(new JIntVector2(-10, -6));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 7, pkPath276);

        List<JIntVector2> pkPath277 = new List<JIntVector2>();
        pkPath277.Add(new JIntVector2(0, 16));
        pkPath277.Add(new JIntVector2(-2, 6));
        pkPath277.Add(new JIntVector2(7, -5));
        pkPath277.Add(new JIntVector2(3, -9));
        pkPath277.Add(new JIntVector2(-1, -5));
        pkPath277.Add(new JIntVector2(3, -1));
        pkPath277.Add(new JIntVector2(7, -5));
        pkPath277.Add(new JIntVector2(3, -9));
        pkPath277.Add(new JIntVector2(-4, -5));
        pkPath277.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 7, pkPath277);
        
        List<JIntVector2> pkPath278 = new List<JIntVector2>();
        pkPath278.Add(new JIntVector2(-2, 16));
        pkPath278.Add(new JIntVector2(-4, 13));
        pkPath278.Add(new JIntVector2(3, -7));
        pkPath278.Add(new JIntVector2(1, -9));
        pkPath278.Add(new JIntVector2(-10, -9));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 8, pkPath278);

        List<JIntVector2> pkPath279 = new List<JIntVector2>();
        pkPath279.Add(new JIntVector2(1, 16));
        pkPath279.Add(new JIntVector2(-1, 13));
        pkPath279.Add(new JIntVector2(7, -7));
        pkPath279.Add(new JIntVector2(5, -9));
        pkPath279.Add(new JIntVector2(-8, -6));
        pkPath279.Add(new JIntVector2(-10, -9));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 8, pkPath279);

        List<JIntVector2> pkPath280 = new List<JIntVector2>();
        pkPath280.Add(new JIntVector2(-5, 16));
        pkPath280.Add(new JIntVector2(-7, 13));
        pkPath280.Add(new JIntVector2(-1, -7));
        pkPath280.Add(new JIntVector2(-3, -9));
        pkPath280.Add(new JIntVector2(-10, -9));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 8, pkPath280);

        List<JIntVector2> pkPath281 = new List<JIntVector2>();
        pkPath281.Add(new JIntVector2(-3, 16));
        pkPath281.Add(new JIntVector2(-1, 13));
        pkPath281.Add(new JIntVector2(-7, -7));
        pkPath281.Add(new JIntVector2(-5, -9));
        pkPath281.Add(new JIntVector2(8, -6));
        pkPath281.Add(new JIntVector2(10, -9));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 8, pkPath281);

        List<JIntVector2> pkPath282 = new List<JIntVector2>();
        pkPath282.Add(new JIntVector2(-7, 16));
        pkPath282.Add(new JIntVector2(-2, -7));
        pkPath282.Add(new JIntVector2(0, -9));
        pkPath282.Add(new JIntVector2(2, -7));
        pkPath282.Add(new JIntVector2(7, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 9, pkPath282);

        List<JIntVector2> pkPath283 = new List<JIntVector2>();
        pkPath283.Add(new JIntVector2(-8, 16));
        pkPath283.Add(new JIntVector2(-2, -11));
        pkPath283.Add(new JIntVector2(0, -13));
        pkPath283.Add(new JIntVector2(2, -11));
        pkPath283.Add(new JIntVector2(8, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 9, pkPath283);

        List<JIntVector2> pkPath284 = new List<JIntVector2>();
        pkPath284.Add(new JIntVector2(-5, 16));
        pkPath284.Add(new JIntVector2(-1, -7));
        pkPath284.Add(new JIntVector2(0, -9));
        pkPath284.Add(new JIntVector2(1, -7));
        pkPath284.Add(new JIntVector2(5, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 9, pkPath284);
        
        List<JIntVector2> pkPath285 = new List<JIntVector2>();
        pkPath285.Add(new JIntVector2(-7, 16));
        pkPath285.Add(new JIntVector2(-5, -7));
        pkPath285.Add(new JIntVector2(-4, -9));
        pkPath285.Add(new JIntVector2(-3, -7));
        pkPath285.Add(new JIntVector2(-1, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 9, pkPath285);

        List<JIntVector2> pkPath286 = new List<JIntVector2>();
        pkPath286.Add(new JIntVector2(1, 16));
        pkPath286.Add(new JIntVector2(3, -7));
        pkPath286.Add(new JIntVector2(4, -9));
        pkPath286.Add(new JIntVector2(5, -7));
        pkPath286.Add(new JIntVector2(7, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 9, pkPath286);
        
        List<JIntVector2> pkPath287 = new List<JIntVector2>();
        pkPath287.Add(new JIntVector2(-7, 16));
        pkPath287.Add(new JIntVector2(-6, 13));
        pkPath287.Add(new JIntVector2(5, -4));
        pkPath287.Add(new JIntVector2(0, -9));
        pkPath287.Add(new JIntVector2(-5, -4));
        pkPath287.Add(new JIntVector2(6, 13));
        pkPath287.Add(new JIntVector2(7, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 10, pkPath287);

        List<JIntVector2> pkPath288 = new List<JIntVector2>();
        pkPath288.Add(new JIntVector2(-6, 16));
        pkPath288.Add(new JIntVector2(-5, 13));
        pkPath288.Add(new JIntVector2(7, -6));
        pkPath288.Add(new JIntVector2(0, -12));
        pkPath288.Add(new JIntVector2(-7, -6));
        pkPath288.Add(new JIntVector2(5, 13));
        pkPath288.Add(new JIntVector2(6, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 10, pkPath288);

        List<JIntVector2> pkPath289 = new List<JIntVector2>();
        pkPath289.Add(new JIntVector2(-8, 16));
        pkPath289.Add(new JIntVector2(-7, 13));
        pkPath289.Add(new JIntVector2(3, -4));
        pkPath289.Add(new JIntVector2(0, -9));
        pkPath289.Add(new JIntVector2(-3, -4));
        pkPath289.Add(new JIntVector2(7, 13));
        pkPath289.Add(new JIntVector2(8, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 10, pkPath289);

        List<JIntVector2> pkPath290 = new List<JIntVector2>();
        pkPath290.Add(new JIntVector2(-8, 16));
        pkPath290.Add(new JIntVector2(-7, 13));
        pkPath290.Add(new JIntVector2(-1, -4));
        pkPath290.Add(new JIntVector2(-5, -9));
        pkPath290.Add(new JIntVector2(-7, -5));
        pkPath290.Add(new JIntVector2(7, 13));
        pkPath290.Add(new JIntVector2(8, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 10, pkPath290);

        List<JIntVector2> pkPath291 = new List<JIntVector2>();
        pkPath291.Add(new JIntVector2(-8, 16));
        pkPath291.Add(new JIntVector2(-7, 13));
        pkPath291.Add(new JIntVector2(7, -5));
        pkPath291.Add(new JIntVector2(5, -9));
        pkPath291.Add(new JIntVector2(1, -4));
        pkPath291.Add(new JIntVector2(7, 13));
        pkPath291.Add(new JIntVector2(8, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 10, pkPath291);
        
        List<JIntVector2> pkPath292 = new List<JIntVector2>();
        pkPath292.Add(new JIntVector2(-8, 16));
        pkPath292.Add(new JIntVector2(-7, 13));
        pkPath292.Add(new JIntVector2(5, -7));
        pkPath292.Add(new JIntVector2(0, -12));
        pkPath292.Add(new JIntVector2(-5, -7));
        pkPath292.Add(new JIntVector2(0, -2));
        pkPath292.Add(new JIntVector2(10, -11));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 11, pkPath292);

        List<JIntVector2> pkPath293 = new List<JIntVector2>();
        pkPath293.Add(new JIntVector2(-8, 16));
        pkPath293.Add(new JIntVector2(-7, 13));
        pkPath293.Add(new JIntVector2(7, -6));
        pkPath293.Add(new JIntVector2(0, -12));
        pkPath293.Add(new JIntVector2(-7, -6));
        pkPath293.Add(new JIntVector2(0, 1));
        pkPath293.Add(new JIntVector2(10, -8));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 11, pkPath293);

        List<JIntVector2> pkPath294 = new List<JIntVector2>();
        pkPath294.Add(new JIntVector2(-8, 16));
        pkPath294.Add(new JIntVector2(-7, 13));
        pkPath294.Add(new JIntVector2(3, -4));
        pkPath294.Add(new JIntVector2(0, -9));
        pkPath294.Add(new JIntVector2(-3, -4));
        pkPath294.Add(new JIntVector2(0, 1));
        pkPath294.Add(new JIntVector2(10, -9));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 11, pkPath294);
        
        List<JIntVector2> pkPath295 = new List<JIntVector2>();
        pkPath295.Add(new JIntVector2(-6, 16));
        pkPath295.Add(new JIntVector2(-5, 13));
        pkPath295.Add(new JIntVector2(5, -7));
        pkPath295.Add(new JIntVector2(0, -12));
        pkPath295.Add(new JIntVector2(-5, -7));
        pkPath295.Add(new JIntVector2(0, -2));
        pkPath295.Add(new JIntVector2(5, -7));
        pkPath295.Add(new JIntVector2(0, -12));
        pkPath295.Add(new JIntVector2(-10, -4));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 12, pkPath295);
        
        List<JIntVector2> pkPath296 = new List<JIntVector2>();
        pkPath296.Add(new JIntVector2(-4, 16));
        pkPath296.Add(new JIntVector2(-3, 13));
        pkPath296.Add(new JIntVector2(7, -6));
        pkPath296.Add(new JIntVector2(0, -12));
        pkPath296.Add(new JIntVector2(-7, -6));
        pkPath296.Add(new JIntVector2(0, 0));
        pkPath296.Add(new JIntVector2(7, -6));
        pkPath296.Add(new JIntVector2(0, -12));
        pkPath296.Add(new JIntVector2(-10, -4));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 12, pkPath296);
        List<JIntVector2> pkPath297 = new List<JIntVector2>();
        pkPath297.Add(new JIntVector2(-8, 16));
        pkPath297.Add(new JIntVector2(-7, 13));
        pkPath297.Add(new JIntVector2(3, -4));
        pkPath297.Add(new JIntVector2(0, -9));
        pkPath297.Add(new JIntVector2(-3, -4));
        pkPath297.Add(new JIntVector2(0, 1));
        pkPath297.Add(new JIntVector2(3, -4));
        pkPath297.Add(new JIntVector2(0, -9));
        pkPath297.Add(new JIntVector2(-10, 2));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 12, pkPath297);

        List<JIntVector2> pkPath298 = new List<JIntVector2>();
        pkPath298.Add(new JIntVector2(0, 16));
        pkPath298.Add(new JIntVector2(-5, 8));
        pkPath298.Add(new JIntVector2(-1, 0));
        pkPath298.Add(new JIntVector2(-5, -8));
        pkPath298.Add(new JIntVector2(0, -12));
        pkPath298.Add(new JIntVector2(5, -8));
        pkPath298.Add(new JIntVector2(1, 0));
        pkPath298.Add(new JIntVector2(5, 8));
        pkPath298.Add(new JIntVector2(0, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 13, pkPath298);

        List<JIntVector2> pkPath299 = new List<JIntVector2>();
        pkPath299.Add(new JIntVector2(-2, 16));
        pkPath299.Add(new JIntVector2(-7, 8));
        pkPath299.Add(new JIntVector2(-3, 0));
        pkPath299.Add(new JIntVector2(-7, -8));
        pkPath299.Add(new JIntVector2(-2, -12));
        pkPath299.Add(new JIntVector2(3, -8));
        pkPath299.Add(new JIntVector2(-1, 0));
        pkPath299.Add(new JIntVector2(3, 8));
        pkPath299.Add(new JIntVector2(-2, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 13, pkPath299);

        List<JIntVector2> pkPath300 = new List<JIntVector2>();
        pkPath300.Add(new JIntVector2(2, 16));
        pkPath300.Add(new JIntVector2(-3, 8));
        pkPath300.Add(new JIntVector2(1, 0));
        pkPath300.Add(new JIntVector2(-3, -8));
        pkPath300.Add(new JIntVector2(2, -12));
        pkPath300.Add(new JIntVector2(7, -8));
        pkPath300.Add(new JIntVector2(3, 0));
        pkPath300.Add(new JIntVector2(7, 8));
        pkPath300.Add(new JIntVector2(2, 16));

        AddEntryPath(ENTRYTYPE.TOP_TOUCH, 13, pkPath300);

        List<JIntVector2> pkPath301 = new List<JIntVector2>();
        pkPath301.Add(new JIntVector2(-10, 9));
        pkPath301.Add(new JIntVector2(4, -1));
        pkPath301.Add(new JIntVector2(-10, -10));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 0, pkPath301);

        List<JIntVector2> pkPath302 = new List<JIntVector2>();
        pkPath302.Add(new JIntVector2(-10, 9));
        pkPath302.Add(new JIntVector2(3, 5));
        pkPath302.Add(new JIntVector2(-10, -12));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 0, pkPath302);

        List<JIntVector2> pkPath303 = new List<JIntVector2>();
        pkPath303.Add(new JIntVector2(-10, 9));
        pkPath303.Add(new JIntVector2(3, -5));
        pkPath303.Add(new JIntVector2(-10, -9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 0, pkPath303);

        List<JIntVector2> pkPath304 = new List<JIntVector2>();
        pkPath304.Add(new JIntVector2(-10, 9));
        pkPath304.Add(new JIntVector2(-1, -1));
        pkPath304.Add(new JIntVector2(-10, -11));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 0, pkPath304);

        List<JIntVector2> pkPath305 = new List<JIntVector2>();
        pkPath305.Add(new JIntVector2(-10, 9));
        pkPath305.Add(new JIntVector2(7, -1));
        pkPath305.Add(new JIntVector2(-10, -10));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 0, pkPath305);

        List<JIntVector2> pkPath306 = new List<JIntVector2>();
        pkPath306.Add(new JIntVector2(-10, 9));
        pkPath306.Add(new JIntVector2(3, 5));
        pkPath306.Add(new JIntVector2(-3, -5));
        pkPath306.Add(new JIntVector2(10, -9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 1, pkPath306);

        List<JIntVector2> pkPath307 = new List<JIntVector2>();
        pkPath307.Add(new JIntVector2(-10, 9));
        pkPath307.Add(new JIntVector2(6, 5));
        pkPath307.Add(new JIntVector2(-6, -5));
        pkPath307.Add(new JIntVector2(10, -9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 1, pkPath307);

        List<JIntVector2> pkPath308 = new List<JIntVector2>();
        pkPath308.Add(new JIntVector2(-10, 9));
        pkPath308.Add(new JIntVector2(-3, 7));
        pkPath308.Add(new JIntVector2(3, -7));
        pkPath308.Add(new JIntVector2(10, -9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 1, pkPath308);
        
        List<JIntVector2> pkPath309 = new List<JIntVector2>();
        pkPath309.Add(new JIntVector2(-10, 9));
        pkPath309.Add(new JIntVector2(-1, 6));
        pkPath309.Add(new JIntVector2(-7, -6));
        pkPath309.Add(new JIntVector2(-3, -9));
        pkPath309.Add(new JIntVector2(4, -5));
        pkPath309.Add(new JIntVector2(10, -8));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 1, pkPath309);

        List<JIntVector2> pkPath310 = new List<JIntVector2>();
        pkPath310.Add(new JIntVector2(-10, 9));
        pkPath310.Add(new JIntVector2(7, 6));
        pkPath310.Add(new JIntVector2(1, -6));
        pkPath310.Add(new JIntVector2(10, -9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 1, pkPath310);

        List<JIntVector2> pkPath311 = new List<JIntVector2>();
        pkPath311.Add(new JIntVector2(-10, 9));
        pkPath311.Add(new JIntVector2(3, 7));
        pkPath311.Add(new JIntVector2(-3, 1));
        pkPath311.Add(new JIntVector2(3, -6));
        pkPath311.Add(new JIntVector2(-10, -8));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 2, pkPath311);

        List<JIntVector2> pkPath312 = new List<JIntVector2>();
        pkPath312.Add(new JIntVector2(-10, 9));
        pkPath312.Add(new JIntVector2(6, 7));
        pkPath312.Add(new JIntVector2(-6, 1));
        pkPath312.Add(new JIntVector2(6, -6));
        pkPath312.Add(new JIntVector2(-10, -8));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 2, pkPath312);

        List<JIntVector2> pkPath313 = new List<JIntVector2>();
        pkPath313.Add(new JIntVector2(-10, 9));
        pkPath313.Add(new JIntVector2(1, 7));
        pkPath313.Add(new JIntVector2(-1, 0));
        pkPath313.Add(new JIntVector2(1, -7));
        pkPath313.Add(new JIntVector2(-10, -9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 2, pkPath313);

        List<JIntVector2> pkPath314 = new List<JIntVector2>();
        pkPath314.Add(new JIntVector2(-10, 9));
        pkPath314.Add(new JIntVector2(-1, 6));
        pkPath314.Add(new JIntVector2(-7, 0));
        pkPath314.Add(new JIntVector2(-1, -6));
        pkPath314.Add(new JIntVector2(-10, -9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 2, pkPath314);
      
        List<JIntVector2> pkPath315 = new List<JIntVector2>();
        pkPath315.Add(new JIntVector2(-10, 9));
        pkPath315.Add(new JIntVector2(7, 7));
        pkPath315.Add(new JIntVector2(1, 0));
        pkPath315.Add(new JIntVector2(7, -7));
        pkPath315.Add(new JIntVector2(5, -10));
        pkPath315.Add(new JIntVector2(-3, -5));
        pkPath315.Add(new JIntVector2(-10, -8));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 2, pkPath315);

        List<JIntVector2> pkPath316 = new List<JIntVector2>();
        pkPath316.Add(new JIntVector2(-10, 9));
        pkPath316.Add(new JIntVector2(3, 8));
        pkPath316.Add(new JIntVector2(-3, 3));
        pkPath316.Add(new JIntVector2(3, -2));
        pkPath316.Add(new JIntVector2(-3, -7));
        pkPath316.Add(new JIntVector2(10, -8));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 3, pkPath316);

        List<JIntVector2> pkPath317 = new List<JIntVector2>();
        pkPath317.Add(new JIntVector2(-10, 9));
        pkPath317.Add(new JIntVector2(6, 8));
        pkPath317.Add(new JIntVector2(-6, 3));
        pkPath317.Add(new JIntVector2(6, -2));
        pkPath317.Add(new JIntVector2(-6, -7));
        pkPath317.Add(new JIntVector2(10, -7));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 3, pkPath317);

        List<JIntVector2> pkPath318 = new List<JIntVector2>();
        pkPath318.Add(new JIntVector2(-10, 9));
        pkPath318.Add(new JIntVector2(1, 8));
        pkPath318.Add(new JIntVector2(-1, 3));
        pkPath318.Add(new JIntVector2(1, -2));
        pkPath318.Add(new JIntVector2(-1, -7));
        pkPath318.Add(new JIntVector2(10, -8));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 3, pkPath318);
        
        List<JIntVector2> pkPath319 = new List<JIntVector2>();
        pkPath319.Add(new JIntVector2(-10, 9));
        pkPath319.Add(new JIntVector2(-1, 8));
        pkPath319.Add(new JIntVector2(-7, 3));
        pkPath319.Add(new JIntVector2(-1, -2));
        pkPath319.Add(new JIntVector2(-7, -7));
        pkPath319.Add(new JIntVector2(-5, -10));
        pkPath319.Add(new JIntVector2(3, -5));
        pkPath319.Add(new JIntVector2(10, -8));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 3, pkPath319);

        List<JIntVector2> pkPath320 = new List<JIntVector2>();
        pkPath320.Add(new JIntVector2(-10, 8));
        pkPath320.Add(new JIntVector2(7, 9));
        pkPath320.Add(new JIntVector2(1, 4));
        pkPath320.Add(new JIntVector2(7, -1));
        pkPath320.Add(new JIntVector2(1, -6));
        pkPath320.Add(new JIntVector2(10, -9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 3, pkPath320);
        
        List<JIntVector2> pkPath321 = new List<JIntVector2>();
        pkPath321.Add(new JIntVector2(-10, 9));
        pkPath321.Add(new JIntVector2(-8, 9));
        pkPath321.Add(new JIntVector2(-2, -7));
        pkPath321.Add(new JIntVector2(0, -9));
        pkPath321.Add(new JIntVector2(2, -7));
        pkPath321.Add(new JIntVector2(8, 9));
        pkPath321.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 4, pkPath321);
        
        List<JIntVector2> pkPath322 = new List<JIntVector2>();
        pkPath322.Add(new JIntVector2(-10, 9));
        pkPath322.Add(new JIntVector2(-4, 8));
        pkPath322.Add(new JIntVector2(-5, -6));
        pkPath322.Add(new JIntVector2(0, -9));
        pkPath322.Add(new JIntVector2(5, -6));
        pkPath322.Add(new JIntVector2(4, 8));
        pkPath322.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 4, pkPath322);

        List<JIntVector2> pkPath323 = new List<JIntVector2>();
        pkPath323.Add(new JIntVector2(-10, 9));
        pkPath323.Add(new JIntVector2(-4, 8));
        pkPath323.Add(new JIntVector2(-5, -10));
        pkPath323.Add(new JIntVector2(0, -12));
        pkPath323.Add(new JIntVector2(5, -10));
        pkPath323.Add(new JIntVector2(4, 8));
        pkPath323.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 4, pkPath323);
        
        List<JIntVector2> pkPath324 = new List<JIntVector2>();
        pkPath324.Add(new JIntVector2(-10, 9));
        pkPath324.Add(new JIntVector2(-8, 9));
        pkPath324.Add(new JIntVector2(-4, -9));
        pkPath324.Add(new JIntVector2(0, 9));
        pkPath324.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 4, pkPath324);

        List<JIntVector2> pkPath325 = new List<JIntVector2>();
        pkPath325.Add(new JIntVector2(-10, 9));
        pkPath325.Add(new JIntVector2(0, 9));
        pkPath325.Add(new JIntVector2(4, -9));
        pkPath325.Add(new JIntVector2(8, 9));
        pkPath325.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 4, pkPath325);

        List<JIntVector2> pkPath326 = new List<JIntVector2>();
        pkPath326.Add(new JIntVector2(-10, 9));
        pkPath326.Add(new JIntVector2(-9, 9));
        pkPath326.Add(new JIntVector2(-3, -9));
        pkPath326.Add(new JIntVector2(3, 6));
        pkPath326.Add(new JIntVector2(9, -5));
        pkPath326.Add(new JIntVector2(10, -5));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 5, pkPath326);
        
        List<JIntVector2> pkPath327 = new List<JIntVector2>();
        pkPath327.Add(new JIntVector2(-10, 9));
        pkPath327.Add(new JIntVector2(-9, 9));
        pkPath327.Add(new JIntVector2(-3, -9));
        pkPath327.Add(new JIntVector2(3, 9));
        pkPath327.Add(new JIntVector2(9, -5));
        pkPath327.Add(new JIntVector2(10, -5));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 5, pkPath327);

        List<JIntVector2> pkPath328 = new List<JIntVector2>();
        pkPath328.Add(new JIntVector2(-10, 9));
        pkPath328.Add(new JIntVector2(-9, 9));
        pkPath328.Add(new JIntVector2(-3, -9));
        pkPath328.Add(new JIntVector2(3, 3));
        pkPath328.Add(new JIntVector2(9, -5));
        pkPath328.Add(new JIntVector2(10, -5));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 5, pkPath328);
        
        List<JIntVector2> pkPath329 = new List<JIntVector2>();
        pkPath329.Add(new JIntVector2(-10, 9));
        pkPath329.Add(new JIntVector2(-6, 8));
        pkPath329.Add(new JIntVector2(-5, -9));
        pkPath329.Add(new JIntVector2(0, 0));
        pkPath329.Add(new JIntVector2(5, -9));
        pkPath329.Add(new JIntVector2(6, 8));
        pkPath329.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 6, pkPath329);

        List<JIntVector2> pkPath330 = new List<JIntVector2>();
        pkPath330.Add(new JIntVector2(-10, 9));
        pkPath330.Add(new JIntVector2(-6, 8));
        pkPath330.Add(new JIntVector2(-5, -9));
        pkPath330.Add(new JIntVector2(0, 5));
        pkPath330.Add(new JIntVector2(5, -9));
        pkPath330.Add(new JIntVector2(6, 8));
        pkPath330.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 6, pkPath330);

        List<JIntVector2> pkPath331 = new List<JIntVector2>();
        pkPath331.Add(new JIntVector2(-10, 9));
        pkPath331.Add(new JIntVector2(-6, 8));
        pkPath331.Add(new JIntVector2(-5, -9));
        pkPath331.Add(new JIntVector2(0, -4));
        pkPath331.Add(new JIntVector2(5, -9));
        pkPath331.Add(new JIntVector2(6, 8));
        pkPath331.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 6, pkPath331);

        List<JIntVector2> pkPath332 = new List<JIntVector2>();
        pkPath332.Add(new JIntVector2(-10, 9));
        pkPath332.Add(new JIntVector2(-8, 9));
        pkPath332.Add(new JIntVector2(-5, -2));
        pkPath332.Add(new JIntVector2(-2, 6));
        pkPath332.Add(new JIntVector2(2, -9));
        pkPath332.Add(new JIntVector2(5, 6));
        pkPath332.Add(new JIntVector2(8, -5));
        pkPath332.Add(new JIntVector2(10, -5));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 7, pkPath332);
        
        List<JIntVector2> pkPath333 = new List<JIntVector2>();
        pkPath333.Add(new JIntVector2(-10, 9));
        pkPath333.Add(new JIntVector2(-8, 9));
        pkPath333.Add(new JIntVector2(-5, -5));
        pkPath333.Add(new JIntVector2(-2, 9));
        pkPath333.Add(new JIntVector2(2, -9));
        pkPath333.Add(new JIntVector2(5, 9));
        pkPath333.Add(new JIntVector2(8, -5));
        pkPath333.Add(new JIntVector2(10, -5));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 7, pkPath333);

        List<JIntVector2> pkPath334 = new List<JIntVector2>();
        pkPath334.Add(new JIntVector2(-10, 9));
        pkPath334.Add(new JIntVector2(-8, 9));
        pkPath334.Add(new JIntVector2(-5, 1));
        pkPath334.Add(new JIntVector2(-2, 3));
        pkPath334.Add(new JIntVector2(2, -9));
        pkPath334.Add(new JIntVector2(5, 3));
        pkPath334.Add(new JIntVector2(8, -5));
        pkPath334.Add(new JIntVector2(10, -5));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 7, pkPath334);

        List<JIntVector2> pkPath335 = new List<JIntVector2>();
        pkPath335.Add(new JIntVector2(-10, 9));
        pkPath335.Add(new JIntVector2(-1, 6));
        pkPath335.Add(new JIntVector2(-4, -9));
        pkPath335.Add(new JIntVector2(0, -12));
        pkPath335.Add(new JIntVector2(4, -9));
        pkPath335.Add(new JIntVector2(1, 6));
        pkPath335.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 8, pkPath335);

        List<JIntVector2> pkPath336 = new List<JIntVector2>();
        pkPath336.Add(new JIntVector2(-10, 9));
        pkPath336.Add(new JIntVector2(-1, 6));
        pkPath336.Add(new JIntVector2(-6, -9));
        pkPath336.Add(new JIntVector2(0, -12));
        pkPath336.Add(new JIntVector2(6, -9));
        pkPath336.Add(new JIntVector2(1, 6));
        pkPath336.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 8, pkPath336);

        List<JIntVector2> pkPath337 = new List<JIntVector2>();
        pkPath337.Add(new JIntVector2(-10, 9));
        pkPath337.Add(new JIntVector2(-1, 6));
        pkPath337.Add(new JIntVector2(-3, -6));
        pkPath337.Add(new JIntVector2(0, -9));
        pkPath337.Add(new JIntVector2(3, -6));
        pkPath337.Add(new JIntVector2(1, 6));
        pkPath337.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 8, pkPath337);

        List<JIntVector2> pkPath338 = new List<JIntVector2>();
        pkPath338.Add(new JIntVector2(-10, 9));
        pkPath338.Add(new JIntVector2(-5, 6));
        pkPath338.Add(new JIntVector2(-7, -6));
        pkPath338.Add(new JIntVector2(-4, -9));
        pkPath338.Add(new JIntVector2(-1, -6));
        pkPath338.Add(new JIntVector2(-3, 6));
        pkPath338.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 8, pkPath338);

        List<JIntVector2> pkPath339 = new List<JIntVector2>();
        pkPath339.Add(new JIntVector2(-10, 9));
        pkPath339.Add(new JIntVector2(3, 6));
        pkPath339.Add(new JIntVector2(1, -6));
        pkPath339.Add(new JIntVector2(4, -9));
        pkPath339.Add(new JIntVector2(7, -6));
        pkPath339.Add(new JIntVector2(5, 6));
        pkPath339.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 8, pkPath339);
        
        List<JIntVector2> pkPath340 = new List<JIntVector2>();
        pkPath340.Add(new JIntVector2(-10, 9));
        pkPath340.Add(new JIntVector2(4, -8));
        pkPath340.Add(new JIntVector2(0, -12));
        pkPath340.Add(new JIntVector2(-4, -8));
        pkPath340.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 9, pkPath340);

        List<JIntVector2> pkPath341 = new List<JIntVector2>();
        pkPath341.Add(new JIntVector2(-10, 9));
        pkPath341.Add(new JIntVector2(6, -7));
        pkPath341.Add(new JIntVector2(0, -12));
        pkPath341.Add(new JIntVector2(-6, -7));
        pkPath341.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 9, pkPath341);

        List<JIntVector2> pkPath342 = new List<JIntVector2>();
        pkPath342.Add(new JIntVector2(-10, 9));
        pkPath342.Add(new JIntVector2(3, -4));
        pkPath342.Add(new JIntVector2(0, -9));
        pkPath342.Add(new JIntVector2(-3, -4));
        pkPath342.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 9, pkPath342);

        List<JIntVector2> pkPath343 = new List<JIntVector2>();
        pkPath343.Add(new JIntVector2(-10, 9));
        pkPath343.Add(new JIntVector2(-4, 3));
        pkPath343.Add(new JIntVector2(-1, -4));
        pkPath343.Add(new JIntVector2(-4, -9));
        pkPath343.Add(new JIntVector2(-7, -4));
        pkPath343.Add(new JIntVector2(-4, 3));
        pkPath343.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 9, pkPath343);

        List<JIntVector2> pkPath344 = new List<JIntVector2>();
        pkPath344.Add(new JIntVector2(-10, 9));
        pkPath344.Add(new JIntVector2(4, 3));
        pkPath344.Add(new JIntVector2(7, -4));
        pkPath344.Add(new JIntVector2(4, -9));
        pkPath344.Add(new JIntVector2(1, -4));
        pkPath344.Add(new JIntVector2(4, 3));
        pkPath344.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 9, pkPath344);

        List<JIntVector2> pkPath345 = new List<JIntVector2>();
        pkPath345.Add(new JIntVector2(-10, 9));
        pkPath345.Add(new JIntVector2(4, 3));
        pkPath345.Add(new JIntVector2(-4, -6));
        pkPath345.Add(new JIntVector2(0, -9));
        pkPath345.Add(new JIntVector2(4, -6));
        pkPath345.Add(new JIntVector2(-4, 3));
        pkPath345.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 10, pkPath345);
        
        List<JIntVector2> pkPath346 = new List<JIntVector2>();
        pkPath346.Add(new JIntVector2(-10, 9));
        pkPath346.Add(new JIntVector2(6, 2));
        pkPath346.Add(new JIntVector2(-6, -8));
        pkPath346.Add(new JIntVector2(0, -12));
        pkPath346.Add(new JIntVector2(6, -8));
        pkPath346.Add(new JIntVector2(-6, 2));
        pkPath346.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 10, pkPath346);

        List<JIntVector2> pkPath347 = new List<JIntVector2>();
        pkPath347.Add(new JIntVector2(-10, 9));
        pkPath347.Add(new JIntVector2(2, 3));
        pkPath347.Add(new JIntVector2(-2, -6));
        pkPath347.Add(new JIntVector2(0, -9));
        pkPath347.Add(new JIntVector2(2, -6));
        pkPath347.Add(new JIntVector2(-2, 3));
        pkPath347.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 10, pkPath347);

        List<JIntVector2> pkPath348 = new List<JIntVector2>();
        pkPath348.Add(new JIntVector2(-10, 9));
        pkPath348.Add(new JIntVector2(-1, 3));
        pkPath348.Add(new JIntVector2(-7, -5));
        pkPath348.Add(new JIntVector2(-4, -9));
        pkPath348.Add(new JIntVector2(-1, -5));
        pkPath348.Add(new JIntVector2(-7, 3));
        pkPath348.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 10, pkPath348);

        List<JIntVector2> pkPath349 = new List<JIntVector2>();
        pkPath349.Add(new JIntVector2(-10, 9));
        pkPath349.Add(new JIntVector2(7, 3));
        pkPath349.Add(new JIntVector2(1, -5));
        pkPath349.Add(new JIntVector2(4, -9));
        pkPath349.Add(new JIntVector2(7, -5));
        pkPath349.Add(new JIntVector2(1, 3));
        pkPath349.Add(new JIntVector2(10, 9));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 10, pkPath349);

        List<JIntVector2> pkPath350 = new List<JIntVector2>();
        pkPath350.Add(new JIntVector2(-10, 9));
        pkPath350.Add(new JIntVector2(0, 6));
        pkPath350.Add(new JIntVector2(5, -7));
        pkPath350.Add(new JIntVector2(0, -12));
        pkPath350.Add(new JIntVector2(-5, -7));
        pkPath350.Add(new JIntVector2(0, -2));
        pkPath350.Add(new JIntVector2(5, -7));
        pkPath350.Add(new JIntVector2(0, -12));
        pkPath350.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 11, pkPath350);

        List<JIntVector2> pkPath351 = new List<JIntVector2>();
        pkPath351.Add(new JIntVector2(-10, 9));
        pkPath351.Add(new JIntVector2(0, 6));
        pkPath351.Add(new JIntVector2(6, -6));
        pkPath351.Add(new JIntVector2(0, -12));
        pkPath351.Add(new JIntVector2(-6, -6));
        pkPath351.Add(new JIntVector2(0, 0));
        pkPath351.Add(new JIntVector2(6, -6));
        pkPath351.Add(new JIntVector2(0, -12));
        pkPath351.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 11, pkPath351);
        
        List<JIntVector2> pkPath352 = new List<JIntVector2>();
        pkPath352.Add(new JIntVector2(-10, 9));
        pkPath352.Add(new JIntVector2(0, 5));
        pkPath352.Add(new JIntVector2(4, -5));
        pkPath352.Add(new JIntVector2(0, -9));
        pkPath352.Add(new JIntVector2(-4, -5));
        pkPath352.Add(new JIntVector2(0, -1));
        pkPath352.Add(new JIntVector2(4, -5));
        pkPath352.Add(new JIntVector2(0, -9));
        pkPath352.Add(new JIntVector2(-10, -2));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 11, pkPath352);

        List<JIntVector2> pkPath353 = new List<JIntVector2>();
        pkPath353.Add(new JIntVector2(-10, 9));
        pkPath353.Add(new JIntVector2(-8, 9));
        pkPath353.Add(new JIntVector2(2, -12));
        pkPath353.Add(new JIntVector2(6, -8));
        pkPath353.Add(new JIntVector2(2, -2));
        pkPath353.Add(new JIntVector2(-8, -5));
        pkPath353.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 12, pkPath353);

        List<JIntVector2> pkPath354 = new List<JIntVector2>();
        pkPath354.Add(new JIntVector2(-10, 9));
        pkPath354.Add(new JIntVector2(-8, 9));
        pkPath354.Add(new JIntVector2(0, -12));
        pkPath354.Add(new JIntVector2(7, -8));
        pkPath354.Add(new JIntVector2(2, 0));
        pkPath354.Add(new JIntVector2(-8, -4));
        pkPath354.Add(new JIntVector2(-10, -4));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 12, pkPath354);

        List<JIntVector2> pkPath355 = new List<JIntVector2>();
        pkPath355.Add(new JIntVector2(-10, 9));
        pkPath355.Add(new JIntVector2(-8, 9));
        pkPath355.Add(new JIntVector2(2, -9));
        pkPath355.Add(new JIntVector2(6, -4));
        pkPath355.Add(new JIntVector2(2, 1));
        pkPath355.Add(new JIntVector2(-8, -5));
        pkPath355.Add(new JIntVector2(-10, -5));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 12, pkPath355);

        List<JIntVector2> pkPath356 = new List<JIntVector2>();
        pkPath356.Add(new JIntVector2(-10, 10));
        pkPath356.Add(new JIntVector2(-8, 10));
        pkPath356.Add(new JIntVector2(0, -8));
        pkPath356.Add(new JIntVector2(4, -7));
        pkPath356.Add(new JIntVector2(-10, 4));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 13, pkPath356);

        List<JIntVector2> pkPath357 = new List<JIntVector2>();
        pkPath357.Add(new JIntVector2(-10, 10));
        pkPath357.Add(new JIntVector2(-8, 10));
        pkPath357.Add(new JIntVector2(3, -8));
        pkPath357.Add(new JIntVector2(7, -7));
        pkPath357.Add(new JIntVector2(-10, 4));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 13, pkPath357);

        List<JIntVector2> pkPath358 = new List<JIntVector2>();
        pkPath358.Add(new JIntVector2(-10, 10));
        pkPath358.Add(new JIntVector2(-8, 10));
        pkPath358.Add(new JIntVector2(-4, -8));
        pkPath358.Add(new JIntVector2(-1, -7));
        pkPath358.Add(new JIntVector2(-10, 4));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 13, pkPath358);

        List<JIntVector2> pkPath359 = new List<JIntVector2>();
        pkPath359.Add(new JIntVector2(-10, 9));
        pkPath359.Add(new JIntVector2(4, 2));
        pkPath359.Add(new JIntVector2(-4, -9));
        pkPath359.Add(new JIntVector2(1, -12));
        pkPath359.Add(new JIntVector2(4, -8));
        pkPath359.Add(new JIntVector2(-4, 2));
        pkPath359.Add(new JIntVector2(-10, 0));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 14, pkPath359);

        List<JIntVector2> pkPath360 = new List<JIntVector2>();
        pkPath360.Add(new JIntVector2(-10, 9));
        pkPath360.Add(new JIntVector2(6, 2));
        pkPath360.Add(new JIntVector2(-6, -9));
        pkPath360.Add(new JIntVector2(1, -12));
        pkPath360.Add(new JIntVector2(6, -8));
        pkPath360.Add(new JIntVector2(0, 2));
        pkPath360.Add(new JIntVector2(-10, 0));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 14, pkPath360);

        List<JIntVector2> pkPath361 = new List<JIntVector2>();
        pkPath361.Add(new JIntVector2(-10, 9));
        pkPath361.Add(new JIntVector2(2, 3));
        pkPath361.Add(new JIntVector2(-2, -6));
        pkPath361.Add(new JIntVector2(1, -9));
        pkPath361.Add(new JIntVector2(3, -5));
        pkPath361.Add(new JIntVector2(-3, 2));
        pkPath361.Add(new JIntVector2(-10, 1));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 14, pkPath361);

        List<JIntVector2> pkPath362 = new List<JIntVector2>();
        pkPath362.Add(new JIntVector2(-10, 9));
        pkPath362.Add(new JIntVector2(7, 3));
        pkPath362.Add(new JIntVector2(1, -6));
        pkPath362.Add(new JIntVector2(6, -9));
        pkPath362.Add(new JIntVector2(7, -5));
        pkPath362.Add(new JIntVector2(-1, 3));
        pkPath362.Add(new JIntVector2(-10, 1));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 14, pkPath362);

        List<JIntVector2> pkPath363 = new List<JIntVector2>();
        pkPath363.Add(new JIntVector2(-10, 9));
        pkPath363.Add(new JIntVector2(-1, 3));
        pkPath363.Add(new JIntVector2(-7, -6));
        pkPath363.Add(new JIntVector2(-2, -9));
        pkPath363.Add(new JIntVector2(-1, -5));
        pkPath363.Add(new JIntVector2(-4, 1));
        pkPath363.Add(new JIntVector2(-10, 0));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 14, pkPath363);
        
        List<JIntVector2> pkPath364 = new List<JIntVector2>();
        pkPath364.Add(new JIntVector2(-10, 9));
        pkPath364.Add(new JIntVector2(2, 5));
        pkPath364.Add(new JIntVector2(6, -6));
        pkPath364.Add(new JIntVector2(0, -12));
        pkPath364.Add(new JIntVector2(-6, -6));
        pkPath364.Add(new JIntVector2(0, 0));
        pkPath364.Add(new JIntVector2(4, -5));
        pkPath364.Add(new JIntVector2(0, -9));
        pkPath364.Add(new JIntVector2(-4, -5));
        pkPath364.Add(new JIntVector2(0, -1));
        pkPath364.Add(new JIntVector2(10, -4));

        AddEntryPath(ENTRYTYPE.UPPER_TOUCH, 15, pkPath364);

        List<JIntVector2> pkPath365 = new List<JIntVector2>();
        pkPath365.Add(new JIntVector2(-10, 0));
        pkPath365.Add(new JIntVector2(-8, 0));
        pkPath365.Add(new JIntVector2(0, -9));
        pkPath365.Add(new JIntVector2(8, 0));
        pkPath365.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE_TOUCH, 0, pkPath365);

        List<JIntVector2> pkPath366 = new List<JIntVector2>();
        pkPath366.Add(new JIntVector2(-10, 0));
        pkPath366.Add(new JIntVector2(-9, 0));
        pkPath366.Add(new JIntVector2(0, -12));
        pkPath366.Add(new JIntVector2(9, 0));
        pkPath366.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE_TOUCH, 0, pkPath366);

        List<JIntVector2> pkPath367 = new List<JIntVector2>();
        pkPath367.Add(new JIntVector2(-10, 0));
        pkPath367.Add(new JIntVector2(-3, -2));
        pkPath367.Add(new JIntVector2(0, -9));
        pkPath367.Add(new JIntVector2(3, -2));
        pkPath367.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE_TOUCH, 0, pkPath367);

        List<JIntVector2> pkPath368 = new List<JIntVector2>();
        pkPath368.Add(new JIntVector2(-10, 0));
        pkPath368.Add(new JIntVector2(-7, -2));
        pkPath368.Add(new JIntVector2(-4, -9));
        pkPath368.Add(new JIntVector2(-1, -2));
        pkPath368.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE_TOUCH, 0, pkPath368);

        List<JIntVector2> pkPath369 = new List<JIntVector2>();
        pkPath369.Add(new JIntVector2(-10, 0));
        pkPath369.Add(new JIntVector2(1, -2));
        pkPath369.Add(new JIntVector2(4, -9));
        pkPath369.Add(new JIntVector2(7, -2));
        pkPath369.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE_TOUCH, 0, pkPath369);
        
        List<JIntVector2> pkPath370 = new List<JIntVector2>();
        pkPath370.Add(new JIntVector2(-10, 0));
        pkPath370.Add(new JIntVector2(-8, 0));
        pkPath370.Add(new JIntVector2(-3, -9));
        pkPath370.Add(new JIntVector2(3, 4));
        pkPath370.Add(new JIntVector2(8, 0));
        pkPath370.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE_TOUCH, 1, pkPath370);

        List<JIntVector2> pkPath371 = new List<JIntVector2>();
        pkPath371.Add(new JIntVector2(-10, 0));
        pkPath371.Add(new JIntVector2(-8, 0));
        pkPath371.Add(new JIntVector2(-3, -9));
        pkPath371.Add(new JIntVector2(3, 6));
        pkPath371.Add(new JIntVector2(8, 0));
        pkPath371.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE_TOUCH, 1, pkPath371);

        List<JIntVector2> pkPath372 = new List<JIntVector2>();
        pkPath372.Add(new JIntVector2(-10, 0));
        pkPath372.Add(new JIntVector2(-8, 0));
        pkPath372.Add(new JIntVector2(-3, -9));
        pkPath372.Add(new JIntVector2(3, 2));
        pkPath372.Add(new JIntVector2(8, 0));
        pkPath372.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE_TOUCH, 1, pkPath372);
        
        List<JIntVector2> pkPath373 = new List<JIntVector2>();
        pkPath373.Add(new JIntVector2(-10, 0));
        pkPath373.Add(new JIntVector2(-9, 0));
        pkPath373.Add(new JIntVector2(-5, -9));
        pkPath373.Add(new JIntVector2(0, 0));
        pkPath373.Add(new JIntVector2(5, -9));
        pkPath373.Add(new JIntVector2(9, 0));
        pkPath373.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE_TOUCH, 2, pkPath373);
        List<JIntVector2> pkPath374 = new List<JIntVector2>();
        pkPath374.Add(new JIntVector2(-10, 0));
        pkPath374.Add(new JIntVector2(-9, 0));
        pkPath374.Add(new JIntVector2(-5, -9));
        pkPath374.Add(new JIntVector2(0, 4));
        pkPath374.Add(new JIntVector2(5, -9));
        pkPath374.Add(new JIntVector2(9, 0));
        pkPath374.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE_TOUCH, 2, pkPath374);

        List<JIntVector2> pkPath375 = new List<JIntVector2>();
        pkPath375.Add(new JIntVector2(-10, 0));
        pkPath375.Add(new JIntVector2(-9, 0));
        pkPath375.Add(new JIntVector2(-5, -9));
        pkPath375.Add(new JIntVector2(0, -4));
        pkPath375.Add(new JIntVector2(5, -9));
        pkPath375.Add(new JIntVector2(9, 0));
        pkPath375.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE_TOUCH, 2, pkPath375);

        List<JIntVector2> pkPath376 = new List<JIntVector2>();
        pkPath376.Add(new JIntVector2(-10, 0));
        pkPath376.Add(new JIntVector2(-9, 0));
        pkPath376.Add(new JIntVector2(-5, 4));
        pkPath376.Add(new JIntVector2(0, -9));
        pkPath376.Add(new JIntVector2(5, 4));
        pkPath376.Add(new JIntVector2(9, 0));
        pkPath376.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE_TOUCH, 3, pkPath376);
        
        List<JIntVector2> pkPath377 = new List<JIntVector2>();
        pkPath377.Add(new JIntVector2(-10, 0));
        pkPath377.Add(new JIntVector2(-9, 0));
        pkPath377.Add(new JIntVector2(-5, 6));
        pkPath377.Add(new JIntVector2(0, -9));
        pkPath377.Add(new JIntVector2(5, 6));
        pkPath377.Add(new JIntVector2(9, 0));
        pkPath377.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE_TOUCH, 3, pkPath377);
        
        List<JIntVector2> pkPath378 = new List<JIntVector2>();
        pkPath378.Add(new JIntVector2(-10, 0));
        pkPath378.Add(new JIntVector2(-9, 0));
        pkPath378.Add(new JIntVector2(-5, 2));
        pkPath378.Add(new JIntVector2(0, -9));
        pkPath378.Add(new JIntVector2(5, 2));
        pkPath378.Add(new JIntVector2(9, 0));
        pkPath378.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE_TOUCH, 3, pkPath378);

        List<JIntVector2> pkPath379 = new List<JIntVector2>();
        pkPath379.Add(new JIntVector2(-10, 0));
        pkPath379.Add(new JIntVector2(0, -12));
        pkPath379.Add(new JIntVector2(4, -8));
        pkPath379.Add(new JIntVector2(0, -4));
        pkPath379.Add(new JIntVector2(-4, -8));
        pkPath379.Add(new JIntVector2(0, -12));
        pkPath379.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE_TOUCH, 4, pkPath379);

        List<JIntVector2> pkPath380 = new List<JIntVector2>();
        pkPath380.Add(new JIntVector2(-10, 0));
        pkPath380.Add(new JIntVector2(0, -12));
        pkPath380.Add(new JIntVector2(6, -6));
        pkPath380.Add(new JIntVector2(0, 0));
        pkPath380.Add(new JIntVector2(-6, -6));
        pkPath380.Add(new JIntVector2(0, -12));
        pkPath380.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE_TOUCH, 4, pkPath380);

        List<JIntVector2> pkPath381 = new List<JIntVector2>();
        pkPath381.Add(new JIntVector2(-10, 0));
        pkPath381.Add(new JIntVector2(0, -8));
        pkPath381.Add(new JIntVector2(3, -3));
        pkPath381.Add(new JIntVector2(0, 2));
        pkPath381.Add(new JIntVector2(-3, -3));
        pkPath381.Add(new JIntVector2(0, -8));
        pkPath381.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE_TOUCH, 4, pkPath381);

        List<JIntVector2> pkPath382 = new List<JIntVector2>();
        pkPath382.Add(new JIntVector2(-10, 0));
        pkPath382.Add(new JIntVector2(0, -3));
        pkPath382.Add(new JIntVector2(4, -8));
        pkPath382.Add(new JIntVector2(0, -12));
        pkPath382.Add(new JIntVector2(-4, -8));
        pkPath382.Add(new JIntVector2(0, -3));
        pkPath382.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE_TOUCH, 5, pkPath382);

        List<JIntVector2> pkPath383 = new List<JIntVector2>();
        pkPath383.Add(new JIntVector2(-10, 0));
        pkPath383.Add(new JIntVector2(0, 0));
        pkPath383.Add(new JIntVector2(6, -6));
        pkPath383.Add(new JIntVector2(0, -12));
        pkPath383.Add(new JIntVector2(-6, -6));
        pkPath383.Add(new JIntVector2(0, 0));
        pkPath383.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE_TOUCH, 5, pkPath383);

        List<JIntVector2> pkPath384 = new List<JIntVector2>();
        pkPath384.Add(new JIntVector2(-10, 0));
        pkPath384.Add(new JIntVector2(0, 1));
        pkPath384.Add(new JIntVector2(3, -4));
        pkPath384.Add(new JIntVector2(0, -9));
        pkPath384.Add(new JIntVector2(-3, -4));
        pkPath384.Add(new JIntVector2(0, 1));
        pkPath384.Add(new JIntVector2(10, 0));

        AddEntryPath(ENTRYTYPE.MIDDLE_TOUCH, 5, pkPath384);

        List<JIntVector2> pkPath385 = new List<JIntVector2>();
        pkPath385.Add(new JIntVector2(-10, 0));
        pkPath385.Add(new JIntVector2(-2, 4));
        pkPath385.Add(new JIntVector2(4, -4));
        pkPath385.Add(new JIntVector2(-2, -12));
        pkPath385.Add(new JIntVector2(-10, -8));

        AddEntryPath(ENTRYTYPE.MIDDLE_TOUCH, 6, pkPath385);

        List<JIntVector2> pkPath386 = new List<JIntVector2>();
        pkPath386.Add(new JIntVector2(-10, 0));
        pkPath386.Add(new JIntVector2(1, 4));
        pkPath386.Add(new JIntVector2(7, -4));
        pkPath386.Add(new JIntVector2(1, -12));
        pkPath386.Add(new JIntVector2(-10, -8));

        AddEntryPath(ENTRYTYPE.MIDDLE_TOUCH, 6, pkPath386);

        List<JIntVector2> pkPath387 = new List<JIntVector2>();
        pkPath387.Add(new JIntVector2(-10, 0));
        pkPath387.Add(new JIntVector2(-5, 4));
        pkPath387.Add(new JIntVector2(1, -4));
        pkPath387.Add(new JIntVector2(-5, -12));
        pkPath387.Add(new JIntVector2(-10, -8));

        AddEntryPath(ENTRYTYPE.MIDDLE_TOUCH, 6, pkPath387);
        
    }
}
