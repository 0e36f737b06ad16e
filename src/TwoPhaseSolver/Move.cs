using System;
using System.Collections.Generic;
using System.Text;

namespace TwoPhaseSolver
{
    /// <summary>A sequence of face turns in the usual notation, e.g. "R U2 F' L B D".</summary>
    public class Move
    {
        private const string Faces = "URFDLB";
        private static readonly string[] Suffixes = { "", "2", "'" };

        /// <summary>Move indices, face * 3 + quarter turns - 1, faces in order U R F D L B.</summary>
        internal readonly int[] Moves;

        /// <summary>Parses a space-separated sequence; each token is a face letter optionally followed by ' or 2.</summary>
        public Move(string moves)
        {
            var list = new List<int>();
            foreach (string token in (moves ?? "").Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
            {
                int face = Faces.IndexOf(token[0]);
                string suffix = token.Substring(1);
                int turns = suffix == "" ? 1 : suffix == "2" || suffix == "2'" ? 2 : suffix == "'" ? 3 : 0;
                if (face < 0 || turns == 0)
                {
                    throw new ArgumentException("Unknown move: " + token, nameof(moves));
                }
                list.Add(face * 3 + turns - 1);
            }
            Moves = list.ToArray();
        }

        internal Move(int[] moves)
        {
            Moves = moves;
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            foreach (int m in Moves)
            {
                if (sb.Length > 0)
                {
                    sb.Append(' ');
                }
                sb.Append(Faces[m / 3]).Append(Suffixes[m % 3]);
            }
            return sb.ToString();
        }
    }
}
