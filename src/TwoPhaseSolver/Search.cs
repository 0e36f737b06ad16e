/*
 * Searches for a move sequence that solves a cube with iterative deepening in two phases. Phase 1
 * walks all 18 moves on the twist, flip and slice coordinates, using the move and pruning tables,
 * until togo reaches 0. At each such leaf, Phase2Start rebuilds the cube from the moves found so
 * far and runs a second deepening search over Phase2Moves on the corner, edge and
 * slice-permutation coordinates, within the length that remains. Both phases write into one shared
 * path array, and one latched stop flag lets a kill request unwind every recursion level.
 */
using System;
using System.Threading;
using static TwoPhaseSolver.Tables;

namespace TwoPhaseSolver
{
    /// <summary>Kociemba's two-phase algorithm.</summary>
    public static class Search
    {
        /// <summary>
        /// Returns a solution of at most maxLength moves (empty for a solved cube). Returns an
        /// empty sequence if none is found or if KociembaSolver.KillKociemba is set meanwhile.
        /// </summary>
        public static Move FullSolve(Cube cube, int maxLength)
        {
            // Each call builds its own Solver, so path, node count and stop flag are never shared
            // between calls; only the static tables are.
            return new Solver(cube.Clone(), maxLength).Run();
        }

        /// <summary>
        /// Holds one search's state: path[0..n) is the move prefix at recursion depth n, read and
        /// written by Phase1, Phase2Start and Phase2, and length marks where a found solution ends.
        /// </summary>
        private sealed class Solver
        {
            private readonly Cube start;
            private readonly int maxLength;
            private readonly int[] path;
            private int length = -1;
            private int nodes;
            private bool stopped;

            public Solver(Cube start, int maxLength)
            {
                this.start = start;
                this.maxLength = maxLength;
                // Math.Max stops a negative maxLength from throwing here. Phase 1 writes at most
                // maxLength entries, and phase 2 writes only up to index maxLength - 1, so a
                // solution never overruns the array.
                path = new int[Math.Max(maxLength, 0) + 1];
            }

            public Move Run()
            {
                int twist = start.Twist, flip = start.Flip, slice = start.Slice;
                // Each pruning value is a lower bound on the phase-1 moves still needed, so their
                // maximum is the first depth worth trying; for example, bounds of 5 and 7 start
                // the loop at depth 7.
                int h = Math.Max(TwistSlicePrune[twist * NSlice + slice], FlipSlicePrune[flip * NSlice + slice]);
                // Phase 1 gets deeper until some phase-1 path can be completed within maxLength.
                for (int depth = h; depth <= maxLength && !stopped; depth++)
                {
                    // The phase-1 depth is minimised first, and the first completion found within
                    // maxLength is returned, so the total is bounded by maxLength but is not
                    // necessarily the shortest.
                    if (Phase1(twist, flip, slice, 0, depth))
                    {
                        return new Move(path.AsSpan(0, length).ToArray());
                    }
                }
                return new Move("");
            }

            // Polls the kill flag every 1024 nodes.
            private bool Stop()
            {
                // The mask is true on every 1024th call (1024, 2048, …), which keeps the
                // cross-thread read off most nodes; it still works after nodes wraps past
                // int.MaxValue. Volatile.Read makes a flag set on another thread visible here.
                if ((++nodes & 1023) == 0 && Volatile.Read(ref global::CubeX.Activities.KociembaSolver.KillKociemba))
                {
                    stopped = true;
                }
                return stopped;
            }

            // Whether move m may follow the move before position n: not the same face, and of two
            // opposite faces only the order U-D, R-L, F-B.
            private bool Allowed(int n, int m)
            {
                if (n == 0)
                {
                    return true;
                }
                // Moves come three to a face, so m / 3 is the face. For example, if the last move
                // is 10 (face 3), moves 9–11 (same face) and 0–2 (face 0) are refused, while face
                // 3 after face 0 stays allowed.
                int last = path[n - 1] / 3, face = m / 3;
                return face != last && face != last - 3;
            }

            private bool Phase1(int twist, int flip, int slice, int n, int togo)
            {
                if (Stop())
                {
                    return false;
                }
                if (togo == 0)
                {
                    // In G1 now. A path ending with a G1 move reached G1 one move earlier, so skip it.
                    if (n > 0 && Array.IndexOf(Phase2Moves, path[n - 1]) >= 0)
                    {
                        return false;
                    }
                    // Reached only when togo is 0, so n is the full phase-1 length at this depth.
                    return Phase2Start(n);
                }
                for (int m = 0; m < 18; m++)
                {
                    if (!Allowed(n, m))
                    {
                        continue;
                    }
                    // Each move table row has 18 entries, one per move, giving the coordinate
                    // after move m.
                    int t = TwistMove[twist * 18 + m], f = FlipMove[flip * 18 + m], s = SliceMove[slice * 18 + m];
                    // After this move, togo - 1 moves remain, so a bound of togo or more cannot be
                    // met. For example, with togo 3, a pruning value of 3 needs at least 3 moves
                    // but only 2 are left.
                    if (TwistSlicePrune[t * NSlice + s] >= togo || FlipSlicePrune[f * NSlice + s] >= togo)
                    {
                        continue;
                    }
                    // Stored before recursing; entries past n are stale and get overwritten, and
                    // Phase2Start reads only path[0..n).
                    path[n] = m;
                    if (Phase1(t, f, s, n + 1, togo - 1))
                    {
                        return true;
                    }
                    // Once the flag is latched, the search unwinds at once instead of trying the
                    // remaining sibling moves.
                    if (stopped)
                    {
                        return false;
                    }
                }
                return false;
            }

            private bool Phase2Start(int n)
            {
                // Phase 1 tracks only twist, flip and slice, so the phase-2 coordinates come from
                // replaying the first n moves on a clone of start.
                var c = start.Clone();
                for (int i = 0; i < n; i++)
                {
                    c.ApplyMove(path[i]);
                }
                int corner = c.CornerPerm, edge = c.UdEdgePerm, slice = c.SlicePerm;
                int h = Math.Max(CornerSlicePrune[corner * NSlicePerm + slice], EdgeSlicePrune[edge * NSlicePerm + slice]);
                // The phase-2 depth is capped so the total stays within maxLength; for example,
                // maxLength 20 with n 12 allows up to 8 phase-2 moves.
                for (int depth = h; depth <= maxLength - n; depth++)
                {
                    if (Phase2(corner, edge, slice, n, depth))
                    {
                        length = n + depth;
                        return true;
                    }
                    if (stopped)
                    {
                        return false;
                    }
                }
                return false;
            }

            private bool Phase2(int corner, int edge, int slice, int n, int togo)
            {
                // Returns true without inspecting the cube. It relies on the pruning test that let
                // this branch through, which passes only when both bounds are below 1, or on the
                // starting depth h being 0.
                if (togo == 0)
                {
                    return true;
                }
                if (Stop())
                {
                    return false;
                }
                // Only Phase2Moves are tried here, under the same face-order rule as phase 1, and
                // the moves continue the path after the phase-1 prefix.
                foreach (int m in Phase2Moves)
                {
                    if (!Allowed(n, m))
                    {
                        continue;
                    }
                    int c = CornerMove[corner * 18 + m], e = EdgeMove[edge * 18 + m], s = SlicePermMove[slice * 18 + m];
                    if (CornerSlicePrune[c * NSlicePerm + s] >= togo || EdgeSlicePrune[e * NSlicePerm + s] >= togo)
                    {
                        continue;
                    }
                    path[n] = m;
                    if (Phase2(c, e, s, n + 1, togo - 1))
                    {
                        return true;
                    }
                    if (stopped)
                    {
                        return false;
                    }
                }
                return false;
            }
        }
    }
}
