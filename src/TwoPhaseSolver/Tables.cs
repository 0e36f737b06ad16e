/*
 * Builds the move and pruning tables for both solver phases in the static constructor. Each move
 * table is filled by setting one coordinate on a Cube, applying a move and reading the coordinate
 * back. Each pruning table comes from a breadth-first search over pairs of coordinates driven by
 * two move tables: all 18 moves for the phase-one pairs, only Phase2Moves for the phase-two pairs.
 * The move tables must exist before BuildPrune reads them, which fixes the order of the
 * constructor's steps.
 */
using System;

namespace TwoPhaseSolver
{
    /// <summary>
    /// Move and pruning tables, built in memory on first use (the static constructor runs once,
    /// thread-safely). Move tables are indexed coord * 18 + move; pruning tables hold the exact
    /// distance to the goal of a coordinate pair.
    /// </summary>
    internal static class Tables
    {
        public const int NTwist = 2187, NFlip = 2048, NSlice = 495, NPerm8 = 40320, NSlicePerm = 24;

        /// <summary>Moves that keep G1: U U2 U' R2 F2 D D2 D' L2 B2.</summary>
        public static readonly int[] Phase2Moves = { 0, 1, 2, 4, 7, 9, 10, 11, 13, 16 };

        public static readonly ushort[] TwistMove, FlipMove, SliceMove, CornerMove, EdgeMove, SlicePermMove;
        public static readonly sbyte[] TwistSlicePrune, FlipSlicePrune, CornerSlicePrune, EdgeSlicePrune;

        static Tables()
        {
            int[] all = new int[18];
            for (int m = 0; m < 18; m++)
            {
                all[m] = m;
            }
            TwistMove = BuildMove(NTwist, all, (c, v) => c.Twist = v, c => c.Twist);
            FlipMove = BuildMove(NFlip, all, (c, v) => c.Flip = v, c => c.Flip);
            SliceMove = BuildMove(NSlice, all, (c, v) => c.Slice = v, c => c.Slice);
            CornerMove = BuildMove(NPerm8, Phase2Moves, (c, v) => c.CornerPerm = v, c => c.CornerPerm);
            EdgeMove = BuildMove(NPerm8, Phase2Moves, (c, v) => c.UdEdgePerm = v, c => c.UdEdgePerm);
            SlicePermMove = BuildMove(NSlicePerm, Phase2Moves, (c, v) => c.SlicePerm = v, c => c.SlicePerm);

            TwistSlicePrune = BuildPrune(TwistMove, NTwist, SliceMove, NSlice, all);
            FlipSlicePrune = BuildPrune(FlipMove, NFlip, SliceMove, NSlice, all);
            CornerSlicePrune = BuildPrune(CornerMove, NPerm8, SlicePermMove, NSlicePerm, Phase2Moves);
            EdgeSlicePrune = BuildPrune(EdgeMove, NPerm8, SlicePermMove, NSlicePerm, Phase2Moves);
        }

        private static ushort[] BuildMove(int n, int[] moves, Action<Cube, int> set, Func<Cube, int> get)
        {
            // Rows are 18 wide even when only Phase2Moves are filled; the other columns stay 0, so
            // phase-two tables may only be read with phase-two moves.
            var table = new ushort[n * 18];
            // One cube is reused, so the coordinate is set again before every move, undoing the
            // previous move's change.
            var c = new Cube();
            for (int i = 0; i < n; i++)
            {
                foreach (int m in moves)
                {
                    set(c, i);
                    c.ApplyMove(m);
                    table[i * 18 + m] = (ushort)get(c);
                }
            }
            return table;
        }

        // Breadth-first search over pairs (a, b), index a * nb + b, from the goal (0, 0).
        private static sbyte[] BuildPrune(ushort[] moveA, int na, ushort[] moveB, int nb, int[] moves)
        {
            int size = na * nb;
            var table = new sbyte[size];
            Array.Fill(table, (sbyte)-1);
            // The pair (0, 0) sits at index 0 and is the goal, at distance 0.
            table[0] = 0;
            int done = 1, last = 0;
            // Each pass scans the whole table for entries at the current depth; it stops once
            // every entry is set or a pass sets none, leaving unreachable pairs at -1.
            for (sbyte depth = 0; done < size && done > last; depth++)
            {
                last = done;
                for (int i = 0; i < size; i++)
                {
                    if (table[i] != depth)
                    {
                        continue;
                    }
                    // Both parts are multiplied by 18 to index the move tables; with nb = 495 and
                    // i = 1000, a = 2 * 18 = 36 and b = 10 * 18 = 180.
                    int a = i / nb * 18, b = i % nb * 18;
                    foreach (int m in moves)
                    {
                        int j = moveA[a + m] * nb + moveB[b + m];
                        if (table[j] < 0)
                        {
                            table[j] = (sbyte)(depth + 1);
                            done++;
                        }
                    }
                }
            }
            return table;
        }
    }
}
