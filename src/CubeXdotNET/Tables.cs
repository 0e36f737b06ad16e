using System;
using System.Collections.Generic;
using System.Linq;

namespace CubeXdotNET
{
    public partial class FridrichSolver
    {
        /// <summary>
        /// Tables shared by all solves, built once: piece move tables, the cross pruning tables,
        /// the F2L stages (built on first use) and the OLL and PLL stages.
        /// </summary>
        private static class Tables
        {
            // Last-layer algorithms; those that don't keep the first two layers (and, for PLL, the
            // orientation) are dropped when the tables are built.
            static readonly string[] OllAlgorithms =
            {
                "F R U R' U' F'", "F U R U' R' F'", "R U R' U R U2 R'", "R U2 R' U' R U' R'",
                "R U R' U R U' R' U R U2 R'", "R U2 R2 U' R2 U' R2 U2 R", "R2 D R' U2 R D' R' U2 R'",
                "R U R' U' R' F R F'", "R' F R B' R' F' R B", "F R' F' R U R U' R'",
                "F U R U' R' U R U' R' F'", "F R U R' U' R U R' U' F'", "F' U' L' U L F",
                "R' U' R' F R F' U R", "R U R' U R U' B U' B' R'", "F' L' U' L U L' U' L U F",
            };

            static readonly string[] PllAlgorithms =
            {
                "R U' R U R U R U' R' U' R2", "R2 U R U R' U' R' U' R' U R'",
                "R2 U2 R U2 R2 U2 R2 U2 R U2 R2", "R' U' R U' R U R U' R' U R U R2 U' R'",
                "R U R' U' R' F R2 U' R' U' R U R' F'", "F R U' R' U' R U R' F' R U R' U' R' F R F'",
                "R' F R' B2 R F' R' B2 R2", "R2 B2 R F R' B2 R F' R",
                "R U R' F' R U R' U' R' F R2 U' R'", "R' U L' U2 R U' R' U2 R L",
                "R U' R' U' R U R D R' U' R D' R' U2 R'", "R' U2 R U2 R' F R U R' U' R' F' R2",
                "R' U' F' R U R' U' R' F R2 U' R' U' R U R' U R",
                "R2 U R' U R' U' R U' R2 U' D R' U R D'", "R' U' R U D' R2 U R' U R U' R U' R2 D",
                "R2 U' R U' R U R' U R2 U D' R U' R' D", "R U R' U' D R2 U' R U' R' U R' U R2 D'",
            };

            static readonly int[][] UMoves = { new[] { 3 }, new[] { 4 }, new[] { 5 } };

            /// <summary>
            /// Where one corner (position * 3 + twist) or one edge (position * 2 + flip) goes under
            /// each of the 18 moves.
            /// </summary>
            public static readonly int[][] MoveCorner = new int[18][], MoveEdge = new int[18][];

            /// <summary>
            /// Moves to bring each two of the four D edges home, indexed [pair][state a * 24 + state b]
            /// (pairs 01 02 03 12 13 23); the largest is a lower bound for the cross.
            /// </summary>
            public static readonly byte[][] CrossPairDist = new byte[6][];

            /// <summary>The six ways X U^a X' that lift each F2L slot into the U layer and back.</summary>
            static readonly int[][][] SlotMacros = new int[4][][];

            static readonly Stage[] f2l = new Stage[64];

            public static readonly Stage Oll, Pll;

            static Tables()
            {
                for (int m = 0; m < 18; m++)
                    (MoveCorner[m], MoveEdge[m]) = PieceMaps(new[] { m });
                for (int a = 0, k = 0; a < 4; a++)
                    for (int b = a + 1; b < 4; b++)
                        CrossPairDist[k++] = PairDistances(8 + 2 * a, 8 + 2 * b);

                for (int t = 0; t < 4; t++)
                {
                    var list = new List<int[]>();
                    foreach (int face in new[] { 0, 2, 3, 4 })
                        for (int d = 0; d <= 2; d += 2)
                            if (MoveCorner[face * 3 + d][(4 + t) * 3] / 3 < 4)
                                for (int a = 0; a < 3; a++)
                                    list.Add(new[] { face * 3 + d, 3 + a, face * 3 + 2 - d });
                    SlotMacros[t] = list.ToArray();
                }

                Oll = BuildOll();
                Pll = BuildPll();
            }

            /// <summary>Parses a move string such as "R U2 F'" into move codes.</summary>
            public static int[] Parse(string moves) => moves.Split(' ')
                .Select(m => CubieCube.Faces.IndexOf(m[0]) * 3 + (m.Length == 1 ? 0 : m[1] == '2' ? 1 : 2)).ToArray();

            static CubieCube Transform(int[] moves)
            {
                var cube = new CubieCube();
                cube.Apply(moves);
                return cube;
            }

            /// <summary>Where a single corner and a single edge go under a move sequence.</summary>
            static (int[] Corner, int[] Edge) PieceMaps(int[] moves)
            {
                CubieCube t = Transform(moves);
                int[] corner = new int[24], edge = new int[24];
                for (int i = 0; i < 8; i++)
                    for (int o = 0; o < 3; o++)
                        corner[t.Cp[i] * 3 + o] = i * 3 + (o + t.Co[i]) % 3;
                for (int i = 0; i < 12; i++)
                    for (int o = 0; o < 2; o++)
                        edge[t.Ep[i] * 2 + o] = i * 2 + (o ^ t.Eo[i]);
                return (corner, edge);
            }

            /// <summary>Breadth-first search over the states of two edges, from their solved states.</summary>
            static byte[] PairDistances(int goalA, int goalB)
            {
                var dist = new byte[576];
                Array.Fill(dist, (byte)255);
                var queue = new Queue<int>();
                dist[goalA * 24 + goalB] = 0;
                queue.Enqueue(goalA * 24 + goalB);
                while (queue.Count > 0)
                {
                    int x = queue.Dequeue();
                    for (int m = 0; m < 18; m++)
                    {
                        int y = MoveEdge[m][x / 24] * 24 + MoveEdge[m][x % 24];
                        if (dist[y] == 255)
                        {
                            dist[y] = (byte)(dist[x] + 1);
                            queue.Enqueue(y);
                        }
                    }
                }
                return dist;
            }

            static bool SlotSolved(CubieCube t, int slot) =>
                t.Cp[4 + slot] == 4 + slot && t.Co[4 + slot] == 0 && t.Ep[8 + slot] == 8 + slot && t.Eo[8 + slot] == 0;

            static bool KeepsF2L(CubieCube t) =>
                Enumerable.Range(0, 4).All(s => SlotSolved(t, s))
                && Enumerable.Range(4, 4).All(i => t.Ep[i] == i && t.Eo[i] == 0);

            /// <summary>The stage that solves one slot's pair using U and the unsolved slots in mask.</summary>
            public static Stage F2L(int slot, int mask) => f2l[slot * 16 + mask] ??= BuildF2L(slot, mask);

            static Stage BuildF2L(int slot, int mask)
            {
                var macros = new List<int[]>(UMoves);
                for (int t = 0; t < 4; t++)
                    if ((mask & (1 << t)) != 0)
                        macros.AddRange(SlotMacros[t]);
                var forward = macros.Select(m =>
                {
                    var (c, e) = PieceMaps(m);
                    var f = new int[576];
                    for (int x = 0; x < 576; x++)
                        f[x] = c[x / 24] * 24 + e[x % 24];
                    return f;
                }).ToArray();
                return new Stage(macros.ToArray(), forward, (4 + slot) * 3 * 24 + (8 + slot) * 2, cube =>
                {
                    int p = cube.CornerAt(4 + slot), q = cube.EdgeAt(8 + slot);
                    return (p * 3 + cube.Co[p]) * 24 + q * 2 + cube.Eo[q];
                });
            }

            /// <summary>Orientation of the four U corners (base 3) and four U edges (bits).</summary>
            static Stage BuildOll()
            {
                var macros = UMoves.Concat(OllAlgorithms.Select(Parse).Where(a => KeepsF2L(Transform(a)))).ToArray();
                var forward = macros.Select(m =>
                {
                    CubieCube t = Transform(m);
                    var f = new int[81 * 16];
                    for (int x = 0; x < f.Length; x++)
                    {
                        int co = 0, eo = 0;
                        for (int i = 3; i >= 0; i--)
                        {
                            co = co * 3 + (x / 16 / Pow3(t.Cp[i]) % 3 + t.Co[i]) % 3;
                            eo = eo * 2 + (((x >> t.Ep[i]) & 1) ^ t.Eo[i]);
                        }
                        f[x] = co * 16 + eo;
                    }
                    return f;
                }).ToArray();
                return new Stage(macros, forward, 0, cube =>
                {
                    int co = 0, eo = 0;
                    for (int i = 3; i >= 0; i--)
                    {
                        co = co * 3 + cube.Co[i];
                        eo = eo * 2 + cube.Eo[i];
                    }
                    return co * 16 + eo;
                });
            }

            static int Pow3(int n) => n == 0 ? 1 : n == 1 ? 3 : n == 2 ? 9 : 27;

            /// <summary>Permutation of the four U corners and four U edges, each ranked 0..23.</summary>
            static Stage BuildPll()
            {
                // Rank of each permutation of 0..3, written in base 4 (position 0 lowest).
                var codes = new List<int>();
                for (int c = 0; c < 256; c++)
                    if (Enumerable.Range(0, 4).Select(i => (c >> (2 * i)) & 3).Distinct().Count() == 4)
                        codes.Add(c);
                var rank = new int[256];
                for (int r = 0; r < 24; r++)
                    rank[codes[r]] = r;

                var macros = UMoves.Concat(PllAlgorithms.Select(Parse).Where(a =>
                {
                    CubieCube t = Transform(a);
                    return KeepsF2L(t) && t.Co.Take(4).All(o => o == 0) && t.Eo.Take(4).All(o => o == 0);
                })).ToArray();
                var forward = macros.Select(m =>
                {
                    CubieCube t = Transform(m);
                    var f = new int[576];
                    for (int x = 0; x < 576; x++)
                    {
                        int c = codes[x / 24], e = codes[x % 24], nc = 0, ne = 0;
                        for (int i = 0; i < 4; i++)
                        {
                            nc |= ((c >> (2 * t.Cp[i])) & 3) << (2 * i);
                            ne |= ((e >> (2 * t.Ep[i])) & 3) << (2 * i);
                        }
                        f[x] = rank[nc] * 24 + rank[ne];
                    }
                    return f;
                }).ToArray();
                return new Stage(macros, forward, rank[0b11100100] * 24 + rank[0b11100100], cube =>
                {
                    int c = 0, e = 0;
                    for (int i = 0; i < 4; i++)
                    {
                        c |= cube.Cp[i] << (2 * i);
                        e |= cube.Ep[i] << (2 * i);
                    }
                    return rank[c] * 24 + rank[e];
                });
            }
        }
    }
}
