/*
 * Checks both solver libraries against the app's own cube model: each solution is applied with
 * Apply to the scrambled state and must give Solved. FridrichSolver runs on 20 seeded scrambles
 * and must report IsSolved, with a Length equal to its move count. TwoPhaseSolver runs on 5 with a
 * 25-move cap. Piece finds which stickers form one piece, so impossible states can be built by
 * twisting, flipping or swapping pieces, and 4096 attempts on each must fail within five seconds.
 */
using System.Diagnostics;
using System.Linq;
using CubeXdotNET;
using Xunit;

namespace CubeX.Tests
{
    public class SolverTests : AppTest
    {
        [Fact]
        public void FridrichSolvesScramblesInTheAppsGeometry()
        {
            for (int seed = 1; seed <= 20; seed++)
            {
                string state = Apply(Solved, Scramble(seed));
                var solver = new FridrichSolver(state);
                solver.Solve();
                Assert.True(solver.IsSolved);
                Assert.Equal(solver.Length, solver.Solution.Split(' ').Length);
                Assert.Equal(Solved, Apply(state, solver.Solution));
            }
        }

        [Fact]
        public void TwoPhaseSolvesWithinTwentyFiveMoves()
        {
            for (int seed = 1; seed <= 5; seed++)
            {
                string scramble = Scramble(seed);
                var cube = new TwoPhaseSolver.Cube();
                // The two-phase cube is scrambled with its own Move parser, but its answer is
                // checked in the app's sticker model, so both must read the same notation.
                cube.Apply(new TwoPhaseSolver.Move(scramble));
                string solution = TwoPhaseSolver.Search.FullSolve(cube, 25).ToString();
                Assert.InRange(solution.Split(' ').Length, 1, 25);
                Assert.Equal(Solved, Apply(Apply(Solved, scramble), solution));
            }
        }

        /// <summary>The stickers of the piece that holds sticker i: those moved by exactly the same face turns.</summary>
        static int[] Piece(int i)
        {
            // Each of the 54 positions gets a distinct character, 200 to 253, so a turn's effect
            // on every position can be seen.
            string marked = new string(Enumerable.Range(0, 54).Select(k => (char)(200 + k)).ToArray());
            var turned = "RUFLBD".Select(m => Apply(marked, m.ToString())).ToArray();
            // Keeps the positions that change under exactly the same turns, out of the six, as
            // position i. A corner sticker yields three positions and an edge sticker two.
            return Enumerable.Range(0, 54).Where(k => turned.All(t => (t[k] != marked[k]) == (t[i] != marked[i]))).ToArray();
        }

        [Theory]
        [InlineData("corner")]
        [InlineData("edge")]
        [InlineData("parity")]
        [InlineData("counts")]
        [InlineData("unset")]
        public void ImpossibleStatesFailQuickly(string fault)
        {
            char[] c = Apply(Solved, Scramble(7)).ToCharArray();
            int[] corner = Piece(0), edge = Piece(1), other = Piece(7);
            switch (fault)
            {
                // The corner case cycles one corner's three colours. The edge case flips one edge,
                // and the parity case trades the colour pairs of two edges. The counts case
                // changes how many stickers one colour has, and the unset case uses a letter
                // outside the six colours.
                case "corner": (c[corner[0]], c[corner[1]], c[corner[2]]) = (c[corner[1]], c[corner[2]], c[corner[0]]); break;
                case "edge": (c[edge[0]], c[edge[1]]) = (c[edge[1]], c[edge[0]]); break;
                case "parity": (c[edge[0]], c[edge[1]], c[other[0]], c[other[1]]) = (c[other[0]], c[other[1]], c[edge[0]], c[edge[1]]); break;
                case "counts": c[0] = c[0] == 'g' ? 'o' : 'g'; break;
                case "unset": c[0] = 's'; break;
            }
            var watch = Stopwatch.StartNew();
            // 4096 failing solves must take under 5000 ms in total, about 1.2 ms each.
            for (int i = 0; i < 4096; i++)
            {
                var solver = new FridrichSolver(new string(c));
                solver.Solve();
                Assert.False(solver.IsSolved);
            }
            Assert.True(watch.ElapsedMilliseconds < 5000, watch.ElapsedMilliseconds + " ms");
        }
    }
}
