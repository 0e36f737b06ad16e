using System;
using System.Collections.Generic;

namespace CubeXdotNET
{
    public partial class FridrichSolver
    {
        /// <summary>
        /// The cube as pieces: which corner and edge sits at each position and how it is turned.
        /// Corner positions are URF UFL ULB UBR DFR DLF DBL DRB, edge positions are
        /// UR UF UL UB DR DF DL DB FR FL BL BR. Orientation 0 means the piece's U or D sticker (for
        /// the middle-layer edges its F or B sticker) lies on the position's first sticker.
        /// </summary>
        private sealed class CubieCube
        {
            /// <summary>Move letters in face order; a move code is face * 3 + quarter turns - 1.</summary>
            internal const string Faces = "RUFLBD";

            /// <summary>
            /// Sticker permutations of the clockwise quarter turns R U F L B D, taken from the app's
            /// Rotate method (SolveUI.cs): after the turn, sticker i holds what sticker
            /// FaceletMoves[face][i] held before.
            /// </summary>
            internal static readonly int[][] FaceletMoves =
            {
                new[] { 0, 1, 53, 3, 4, 52, 6, 7, 51, 15, 12, 9, 16, 13, 10, 17, 14, 11, 38, 19, 20, 37, 22, 23, 36, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 2, 5, 8, 39, 40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 50, 18, 21, 24 },
                new[] { 9, 10, 11, 3, 4, 5, 6, 7, 8, 18, 19, 20, 12, 13, 14, 15, 16, 17, 27, 28, 29, 21, 22, 23, 24, 25, 26, 0, 1, 2, 30, 31, 32, 33, 34, 35, 42, 39, 36, 43, 40, 37, 44, 41, 38, 45, 46, 47, 48, 49, 50, 51, 52, 53 },
                new[] { 6, 3, 0, 7, 4, 1, 8, 5, 2, 44, 10, 11, 41, 13, 14, 38, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 47, 30, 31, 50, 33, 34, 53, 36, 37, 29, 39, 40, 32, 42, 43, 35, 45, 46, 15, 48, 49, 12, 51, 52, 9 },
                new[] { 42, 1, 2, 43, 4, 5, 44, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 45, 21, 22, 46, 24, 25, 47, 33, 30, 27, 34, 31, 28, 35, 32, 29, 36, 37, 38, 39, 40, 41, 26, 23, 20, 6, 3, 0, 48, 49, 50, 51, 52, 53 },
                new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 51, 12, 13, 48, 15, 16, 45, 24, 21, 18, 25, 22, 19, 26, 23, 20, 36, 28, 29, 39, 31, 32, 42, 34, 35, 17, 37, 38, 14, 40, 41, 11, 43, 44, 27, 46, 47, 30, 49, 50, 33, 52, 53 },
                new[] { 0, 1, 2, 3, 4, 5, 33, 34, 35, 9, 10, 11, 12, 13, 14, 6, 7, 8, 18, 19, 20, 21, 22, 23, 15, 16, 17, 27, 28, 29, 30, 31, 32, 24, 25, 26, 36, 37, 38, 39, 40, 41, 42, 43, 44, 51, 48, 45, 52, 49, 46, 53, 50, 47 },
            };

            /// <summary>Stickers of each corner position, U/D sticker first, all in the same turning sense.</summary>
            internal static readonly int[][] CornerFacelets =
            {
                new[] { 38, 9, 2 }, new[] { 44, 0, 29 }, new[] { 42, 27, 20 }, new[] { 36, 18, 11 },
                new[] { 53, 8, 15 }, new[] { 47, 35, 6 }, new[] { 45, 26, 33 }, new[] { 51, 17, 24 },
            };

            /// <summary>Stickers of each edge position, U/D (or F/B) sticker first.</summary>
            internal static readonly int[][] EdgeFacelets =
            {
                new[] { 37, 10 }, new[] { 41, 1 }, new[] { 43, 28 }, new[] { 39, 19 },
                new[] { 52, 16 }, new[] { 50, 7 }, new[] { 46, 34 }, new[] { 48, 25 },
                new[] { 5, 12 }, new[] { 3, 32 }, new[] { 23, 30 }, new[] { 21, 14 },
            };

            // After a quarter turn of a face, position i holds the piece from Source[face][i],
            // its orientation raised by Twist[face][i].
            static readonly int[][] CornerSource = new int[6][], CornerTwist = new int[6][];
            static readonly int[][] EdgeSource = new int[6][], EdgeFlip = new int[6][];

            // Sticker colours read at a position (first sticker first) -> piece * 3 + twist, or -1.
            static readonly int[] CornerLookup = new int[216], EdgeLookup = new int[36];

            public readonly int[] Cp = new int[8], Co = new int[8], Ep = new int[12], Eo = new int[12];

            static CubieCube()
            {
                int[] position = new int[54], index = new int[54];
                for (int i = 0; i < 8; i++)
                    for (int k = 0; k < 3; k++)
                    {
                        position[CornerFacelets[i][k]] = i;
                        index[CornerFacelets[i][k]] = k;
                    }
                for (int i = 0; i < 12; i++)
                    for (int k = 0; k < 2; k++)
                    {
                        position[EdgeFacelets[i][k]] = i;
                        index[EdgeFacelets[i][k]] = k;
                    }
                for (int f = 0; f < 6; f++)
                {
                    CornerSource[f] = new int[8];
                    CornerTwist[f] = new int[8];
                    EdgeSource[f] = new int[12];
                    EdgeFlip[f] = new int[12];
                    for (int i = 0; i < 8; i++)
                    {
                        int from = FaceletMoves[f][CornerFacelets[i][0]];
                        CornerSource[f][i] = position[from];
                        CornerTwist[f][i] = (3 - index[from]) % 3;
                    }
                    for (int i = 0; i < 12; i++)
                    {
                        int from = FaceletMoves[f][EdgeFacelets[i][0]];
                        EdgeSource[f][i] = position[from];
                        EdgeFlip[f][i] = index[from];
                    }
                }

                // A sticker's home colour is its face number (index / 9).
                Array.Fill(CornerLookup, -1);
                Array.Fill(EdgeLookup, -1);
                for (int j = 0; j < 8; j++)
                    for (int t = 0; t < 3; t++)
                    {
                        int[] c = CornerFacelets[j];
                        CornerLookup[c[(3 - t) % 3] / 9 * 36 + c[(4 - t) % 3] / 9 * 6 + c[(5 - t) % 3] / 9] = j * 3 + t;
                    }
                for (int j = 0; j < 12; j++)
                    for (int t = 0; t < 2; t++)
                        EdgeLookup[EdgeFacelets[j][t] / 9 * 6 + EdgeFacelets[j][1 - t] / 9] = j * 2 + t;
            }

            /// <summary>A solved cube.</summary>
            public CubieCube()
            {
                for (int i = 0; i < 8; i++)
                    Cp[i] = i;
                for (int i = 0; i < 12; i++)
                    Ep[i] = i;
            }

            /// <summary>A clockwise quarter turn of one face.</summary>
            public void Turn(int face)
            {
                Span<int> cp = stackalloc int[8], co = stackalloc int[8];
                Span<int> ep = stackalloc int[12], eo = stackalloc int[12];
                int[] s = CornerSource[face], t = CornerTwist[face];
                for (int i = 0; i < 8; i++)
                {
                    cp[i] = Cp[s[i]];
                    co[i] = (Co[s[i]] + t[i]) % 3;
                }
                s = EdgeSource[face];
                t = EdgeFlip[face];
                for (int i = 0; i < 12; i++)
                {
                    ep[i] = Ep[s[i]];
                    eo[i] = Eo[s[i]] ^ t[i];
                }
                cp.CopyTo(Cp);
                co.CopyTo(Co);
                ep.CopyTo(Ep);
                eo.CopyTo(Eo);
            }

            /// <summary>Applies one move code (face * 3 + quarter turns - 1).</summary>
            public void Apply(int move)
            {
                for (int q = move % 3; q >= 0; q--)
                    Turn(move / 3);
            }

            public void Apply(IEnumerable<int> moves)
            {
                foreach (int move in moves)
                    Apply(move);
            }

            /// <summary>Position of a corner piece.</summary>
            public int CornerAt(int piece) => Array.IndexOf(Cp, piece);

            /// <summary>Position of an edge piece.</summary>
            public int EdgeAt(int piece) => Array.IndexOf(Ep, piece);

            /// <summary>
            /// Reads a 54-letter state. Returns null when it is no real cube: wrong length or letters,
            /// misplaced centres, pieces that don't exist or repeat, a twisted corner, a flipped edge
            /// or odd permutation parity.
            /// </summary>
            public static CubieCube Parse(string state)
            {
                if (state == null || state.Length != 54)
                    return null;
                Span<int> colour = stackalloc int[54];
                for (int i = 0; i < 54; i++)
                {
                    colour[i] = "gobryw".IndexOf(state[i]);
                    if (colour[i] < 0 || (i % 9 == 4 && colour[i] != i / 9))
                        return null;
                }

                var cube = new CubieCube();
                int used = 0, twist = 0, flip = 0;
                for (int i = 0; i < 8; i++)
                {
                    int[] f = CornerFacelets[i];
                    int v = CornerLookup[colour[f[0]] * 36 + colour[f[1]] * 6 + colour[f[2]]];
                    if (v < 0 || (used & (1 << (v / 3))) != 0)
                        return null;
                    used |= 1 << (v / 3);
                    cube.Cp[i] = v / 3;
                    cube.Co[i] = v % 3;
                    twist += v % 3;
                }
                used = 0;
                for (int i = 0; i < 12; i++)
                {
                    int[] f = EdgeFacelets[i];
                    int v = EdgeLookup[colour[f[0]] * 6 + colour[f[1]]];
                    if (v < 0 || (used & (1 << (v / 2))) != 0)
                        return null;
                    used |= 1 << (v / 2);
                    cube.Ep[i] = v / 2;
                    cube.Eo[i] = v % 2;
                    flip += v % 2;
                }
                if (twist % 3 != 0 || flip % 2 != 0 || Parity(cube.Cp) != Parity(cube.Ep))
                    return null;
                return cube;
            }

            static int Parity(int[] p)
            {
                int inversions = 0;
                for (int i = 0; i < p.Length; i++)
                    for (int j = i + 1; j < p.Length; j++)
                        if (p[i] > p[j])
                            inversions++;
                return inversions & 1;
            }
        }
    }
}
