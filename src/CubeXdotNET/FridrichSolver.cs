using System;
using System.Collections.Generic;
using System.Text;

namespace CubeXdotNET
{
    /// <summary>
    /// Solves a 54-letter cube state by the Fridrich method: the white cross on D, the four
    /// first-two-layer pairs, orientation of the last layer, then its permutation.
    /// </summary>
    public partial class FridrichSolver
    {
        readonly string state;

        /// <summary>The moves (R U F L B D with ' or 2) separated by single spaces.</summary>
        public string Solution { get; private set; } = "";

        /// <summary>Number of moves in Solution.</summary>
        public int Length { get; private set; }

        /// <summary>True when Solution takes the state to the solved cube.</summary>
        public bool IsSolved { get; private set; }

        public FridrichSolver(string state)
        {
            this.state = state;
        }

        public void Solve()
        {
            Solution = "";
            Length = 0;
            IsSolved = false;
            // Impossible states are rejected here, before any table is touched.
            CubieCube cube = CubieCube.Parse(state);
            if (cube == null)
                return;
            try
            {
                var moves = new List<int>();
                if (!SolveCross(cube, moves) || !SolveF2L(cube, moves) || !Tables.Oll.Run(cube, moves)
                    || !Tables.Pll.Run(cube, moves) || !Reaches(moves))
                    return;
                var text = new StringBuilder();
                foreach (int move in moves)
                {
                    if (text.Length > 0)
                        text.Append(' ');
                    text.Append(CubieCube.Faces[move / 3]).Append(move % 3 == 0 ? "" : move % 3 == 1 ? "2" : "'");
                }
                Solution = text.ToString();
                Length = moves.Count;
                IsSolved = true;
            }
            catch (Exception)
            {
                // A solver fault leaves the state unsolved rather than failing the caller.
            }
        }

        /// <summary>Applies a move and appends it, merging it with a previous move of the same face.</summary>
        static void Push(List<int> moves, CubieCube cube, int move)
        {
            cube.Apply(move);
            int n = moves.Count;
            if (n > 0 && moves[n - 1] / 3 == move / 3)
            {
                int quarters = (moves[n - 1] % 3 + move % 3 + 2) % 4;
                moves.RemoveAt(n - 1);
                if (quarters != 0)
                    moves.Add(move / 3 * 3 + quarters - 1);
            }
            else
                moves.Add(move);
        }

        /// <summary>An optimal cross by iterative deepening (any cross takes at most 8 moves).</summary>
        static bool SolveCross(CubieCube cube, List<int> moves)
        {
            var edges = new int[4];
            for (int k = 0; k < 4; k++)
            {
                int p = cube.EdgeAt(4 + k);
                edges[k] = p * 2 + cube.Eo[p];
            }
            var path = new int[8];
            for (int depth = 0; depth <= 8; depth++)
                if (SearchCross(edges, depth, 0, -1, path))
                {
                    for (int i = 0; i < depth; i++)
                        Push(moves, cube, path[i]);
                    return true;
                }
            return false;
        }

        static bool SearchCross(int[] edges, int depth, int ply, int lastFace, int[] path)
        {
            int h = 0;
            for (int a = 0, k = 0; a < 4; a++)
                for (int b = a + 1; b < 4; b++)
                    h = Math.Max(h, Tables.CrossPairDist[k++][edges[a] * 24 + edges[b]]);
            if (h == 0)
                return depth == 0;
            if (h > depth)
                return false;
            var next = new int[4];
            for (int m = 0; m < 18; m++)
            {
                int face = m / 3;
                // Skip a second turn of the same face, and opposite faces in the wrong order
                // (R L = L R; faces R U F L B D pair up as 0-3, 1-5, 2-4).
                if (face == lastFace || (lastFace >= 0 && Opposite[face] == lastFace && face < lastFace))
                    continue;
                for (int k = 0; k < 4; k++)
                    next[k] = Tables.MoveEdge[m][edges[k]];
                path[ply] = m;
                if (SearchCross(next, depth - 1, ply + 1, face, path))
                    return true;
            }
            return false;
        }

        static readonly int[] Opposite = { 3, 5, 4, 0, 2, 1 };

        /// <summary>Solves the pairs one by one, always the cheapest of the unsolved ones next.</summary>
        static bool SolveF2L(CubieCube cube, List<int> moves)
        {
            int mask = 0;
            for (int s = 0; s < 4; s++)
                if (cube.Cp[4 + s] != 4 + s || cube.Co[4 + s] != 0 || cube.Ep[8 + s] != 8 + s || cube.Eo[8 + s] != 0)
                    mask |= 1 << s;
            while (mask != 0)
            {
                int best = -1, bestCost = Stage.Unreached;
                for (int s = 0; s < 4; s++)
                    if ((mask & (1 << s)) != 0)
                    {
                        int cost = Tables.F2L(s, mask).Cost(cube);
                        if (cost < bestCost)
                        {
                            best = s;
                            bestCost = cost;
                        }
                    }
                if (best < 0 || !Tables.F2L(best, mask).Run(cube, moves))
                    return false;
                mask &= ~(1 << best);
            }
            return true;
        }

        /// <summary>Checks the moves on the stickers themselves.</summary>
        bool Reaches(List<int> moves)
        {
            char[] s = state.ToCharArray(), t = new char[54];
            foreach (int move in moves)
                for (int q = move % 3; q >= 0; q--)
                {
                    int[] p = CubieCube.FaceletMoves[move / 3];
                    for (int i = 0; i < 54; i++)
                        t[i] = s[p[i]];
                    (s, t) = (t, s);
                }
            return new string(s) == Constants.SolvedCube;
        }
    }
}
