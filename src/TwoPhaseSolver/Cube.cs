/*
 * Keeps a cube as cubie arrays and turns it by composing permutations. The six Basic quarter turns
 * are composed into the 18 Moves once, when the class is first used; Apply and ApplyMove then fold
 * each move into the arrays through Multiply. The coordinate properties pack parts of the arrays
 * into integers and unpack them again, using Cnk, Rank and Unrank. Moves is initialised from
 * Basic, so it must stay declared after Basic.
 */
using System;

namespace TwoPhaseSolver
{
    /// <summary>
    /// A cube at cubie level, in Kociemba's conventions. Corners: URF UFL ULB UBR DFR DLF DBL DRB;
    /// edges: UR UF UL UB DR DF DL DB FR FL BL BR. Cp[i]/Ep[i] name the cubie at position i,
    /// Co[i]/Eo[i] its twist (0..2) or flip (0..1).
    /// </summary>
    public class Cube
    {
        /// <summary>
        /// The references are readonly, but Multiply overwrites the contents in place, so every
        /// cube owns its arrays.
        /// </summary>
        internal readonly byte[] Cp = { 0, 1, 2, 3, 4, 5, 6, 7 };
        internal readonly byte[] Co = new byte[8];
        internal readonly byte[] Ep = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
        internal readonly byte[] Eo = new byte[12];

        // Clockwise quarter turns in face order U R F D L B.
        private static readonly Cube[] Basic =
        {
            new Cube(new byte[] { 3, 0, 1, 2, 4, 5, 6, 7 }, new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 },
                     new byte[] { 3, 0, 1, 2, 4, 5, 6, 7, 8, 9, 10, 11 }, new byte[12]),
            new Cube(new byte[] { 4, 1, 2, 0, 7, 5, 6, 3 }, new byte[] { 2, 0, 0, 1, 1, 0, 0, 2 },
                     new byte[] { 8, 1, 2, 3, 11, 5, 6, 7, 4, 9, 10, 0 }, new byte[12]),
            new Cube(new byte[] { 1, 5, 2, 3, 0, 4, 6, 7 }, new byte[] { 1, 2, 0, 0, 2, 1, 0, 0 },
                     new byte[] { 0, 9, 2, 3, 4, 8, 6, 7, 1, 5, 10, 11 }, new byte[] { 0, 1, 0, 0, 0, 1, 0, 0, 1, 1, 0, 0 }),
            new Cube(new byte[] { 0, 1, 2, 3, 5, 6, 7, 4 }, new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 },
                     new byte[] { 0, 1, 2, 3, 5, 6, 7, 4, 8, 9, 10, 11 }, new byte[12]),
            new Cube(new byte[] { 0, 2, 6, 3, 4, 1, 5, 7 }, new byte[] { 0, 1, 2, 0, 0, 2, 1, 0 },
                     new byte[] { 0, 1, 10, 3, 4, 5, 9, 7, 8, 2, 6, 11 }, new byte[12]),
            new Cube(new byte[] { 0, 1, 3, 7, 4, 5, 2, 6 }, new byte[] { 0, 0, 1, 2, 0, 0, 2, 1 },
                     new byte[] { 0, 1, 2, 11, 4, 5, 6, 10, 8, 9, 3, 7 }, new byte[] { 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 1, 1 }),
        };

        /// <summary>All 18 moves, index face * 3 + quarter turns - 1.</summary>
        internal static readonly Cube[] Moves = BuildMoves();

        /// <summary>The solved cube.</summary>
        public Cube()
        {
        }

        /// <summary>
        /// Stores the arrays without copying them; Clone passes it fresh copies.
        /// </summary>
        private Cube(byte[] cp, byte[] co, byte[] ep, byte[] eo)
        {
            Cp = cp;
            Co = co;
            Ep = ep;
            Eo = eo;
        }

        private static Cube[] BuildMoves()
        {
            var moves = new Cube[18];
            for (int f = 0; f < 6; f++)
            {
                var c = new Cube();
                for (int k = 0; k < 3; k++)
                {
                    // After k + 1 products, c holds k + 1 clockwise turns, so index f * 3 + 2 is
                    // the anticlockwise turn.
                    c.Multiply(Basic[f]);
                    // The clone is needed because c keeps changing on the next pass of the loop.
                    moves[f * 3 + k] = c.Clone();
                }
            }
            return moves;
        }

        /// <summary>Turns the cube by the move sequence.</summary>
        public void Apply(Move move)
        {
            foreach (int m in move.Moves)
            {
                Multiply(Moves[m]);
            }
        }

        internal Cube Clone()
        {
            return new Cube((byte[])Cp.Clone(), (byte[])Co.Clone(), (byte[])Ep.Clone(), (byte[])Eo.Clone());
        }

        internal void ApplyMove(int m)
        {
            Multiply(Moves[m]);
        }

        // this = this * b, i.e. b is applied after this.
        private void Multiply(Cube b)
        {
            // The result goes into temporaries because each entry reads this cube's old arrays at
            // b's positions. Writing in place would corrupt the reads that come later.
            Span<byte> cp = stackalloc byte[8], co = stackalloc byte[8];
            Span<byte> ep = stackalloc byte[12], eo = stackalloc byte[12];
            for (int i = 0; i < 8; i++)
            {
                cp[i] = Cp[b.Cp[i]];
                // Twists add modulo 3, e.g. an old twist of 2 plus b's twist of 2 gives 1.
                co[i] = (byte)((Co[b.Cp[i]] + b.Co[i]) % 3);
            }
            for (int i = 0; i < 12; i++)
            {
                ep[i] = Ep[b.Ep[i]];
                eo[i] = (byte)(Eo[b.Ep[i]] ^ b.Eo[i]);
            }
            cp.CopyTo(Cp);
            co.CopyTo(Co);
            ep.CopyTo(Ep);
            eo.CopyTo(Eo);
        }

        // Phase-1 coordinates.

        internal int Twist
        {
            get
            {
                // Base-3 digits Co[0..6], so the range is 0..2186. Co[7] is left out because the
                // total twist is a multiple of 3.
                int t = 0;
                for (int i = 0; i < 7; i++)
                {
                    t = t * 3 + Co[i];
                }
                return t;
            }
            set
            {
                int sum = 0;
                for (int i = 6; i >= 0; i--)
                {
                    Co[i] = (byte)(value % 3);
                    sum += Co[i];
                    value /= 3;
                }
                // Sets the last twist so the sum is 0 mod 3, e.g. value 1 gives Co[6] = 1 and
                // Co[7] = 2.
                Co[7] = (byte)((3 - sum % 3) % 3);
            }
        }

        internal int Flip
        {
            get
            {
                // Bits Eo[0..10], range 0..2047; Eo[11] follows from the even total flip.
                int f = 0;
                for (int i = 0; i < 11; i++)
                {
                    f = f * 2 + Eo[i];
                }
                return f;
            }
            set
            {
                int sum = 0;
                for (int i = 10; i >= 0; i--)
                {
                    Eo[i] = (byte)(value & 1);
                    sum += Eo[i];
                    value >>= 1;
                }
                // Keeps the flip sum even, e.g. value 1 sets Eo[10] and Eo[11].
                Eo[11] = (byte)(sum & 1);
            }
        }

        /// <summary>Positions of the four UD-slice edges (FR FL BL BR), 0..494; 0 when home.</summary>
        internal int Slice
        {
            get
            {
                // Scans from position 11 down and adds C(11 - j, x) for the x-th slice edge found.
                // At home the terms are C(0,1), C(1,2), C(2,3) and C(3,4), all 0. Only the
                // positions count, not which slice edge is where.
                int a = 0, x = 0;
                for (int j = 11; j >= 0; j--)
                {
                    if (Ep[j] >= 8)
                    {
                        a += Cnk(11 - j, ++x);
                    }
                }
                return a;
            }
            set
            {
                int x = 4;
                for (int j = 0; j < 12; j++)
                {
                    // Greedy inverse of the getter. The slice edges get labels 8..11 in position
                    // order, and the other positions are filled with 0..7 in order.
                    if (x > 0 && value >= Cnk(11 - j, x))
                    {
                        Ep[j] = (byte)(12 - x);
                        value -= Cnk(11 - j, x--);
                    }
                    else
                    {
                        Ep[j] = 255;
                    }
                }
                byte other = 0;
                for (int j = 0; j < 12; j++)
                {
                    if (Ep[j] == 255)
                    {
                        Ep[j] = other++;
                    }
                }
            }
        }

        // Phase-2 coordinates (meaningful in G1 = <U, D, R2, L2, F2, B2>).

        internal int CornerPerm
        {
            get => Rank(Cp);
            set => Unrank(value, Cp, 0);
        }

        internal int UdEdgePerm
        {
            // Only meaningful when Ep[0..7] holds 0..7. Rank compares only the order of the
            // values.
            get => Rank(Ep.AsSpan(0, 8));
            set
            {
                // The slice edges are reset to 8..11 in order.
                Unrank(value, Ep.AsSpan(0, 8), 0);
                Unrank(0, Ep.AsSpan(8, 4), 8);
            }
        }

        internal int SlicePerm
        {
            get => Rank(Ep.AsSpan(8, 4));
            set
            {
                // Likewise resets the U and D edges to 0..7 before placing the slice edges.
                Unrank(0, Ep.AsSpan(0, 8), 0);
                Unrank(value, Ep.AsSpan(8, 4), 8);
            }
        }

        private static int Cnk(int n, int k)
        {
            if (n < k)
            {
                return 0;
            }
            // Each step leaves r equal to C(n - k + i, i), so the division is exact. For C(4,2): r
            // = 3, then 3 * 4 / 2 = 6.
            int r = 1;
            for (int i = 1; i <= k; i++)
            {
                r = r * (n - k + i) / i;
            }
            return r;
        }

        // Lehmer-code rank of a permutation of distinct values; the sorted order has rank 0.
        private static int Rank(ReadOnlySpan<byte> p)
        {
            int r = 0;
            for (int i = 0; i < p.Length; i++)
            {
                int c = 0;
                for (int j = i + 1; j < p.Length; j++)
                {
                    if (p[j] < p[i])
                    {
                        c++;
                    }
                }
                // Mixed-radix digit with base (length - i), giving 0..n! - 1. Example: [1,0,2]
                // gives 1, then 2, then 2.
                r = r * (p.Length - i) + c;
            }
            return r;
        }

        // Inverse of Rank, using values first .. first + length - 1.
        private static void Unrank(int r, Span<byte> p, int first)
        {
            int n = p.Length;
            Span<int> digit = stackalloc int[n];
            // Peels off the digits last-first with the same bases that Rank uses. For r = 2 and n
            // = 3 the digits are [1,0,0].
            for (int i = n - 1; i >= 0; i--)
            {
                digit[i] = r % (n - i);
                r /= n - i;
            }
            Span<byte> free = stackalloc byte[n];
            for (int i = 0; i < n; i++)
            {
                free[i] = (byte)(first + i);
            }
            int left = n;
            for (int i = 0; i < n; i++)
            {
                // Takes the digit-th smallest unused value; the digits [1,0,0] rebuild [1,0,2].
                p[i] = free[digit[i]];
                // Closes the gap by shifting the values after the one just taken one place left.
                free.Slice(digit[i] + 1, left - digit[i] - 1).CopyTo(free.Slice(digit[i]));
                left--;
            }
        }
    }
}
