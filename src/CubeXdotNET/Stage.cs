using System;
using System.Collections.Generic;

namespace CubeXdotNET
{
    public partial class FridrichSolver
    {
        /// <summary>
        /// One solving stage over a small state space: the move sequences (macros) it may use and,
        /// for every state, the first macro of a shortest way to the goal, found by a backward
        /// search from the goal. Costs are move counts.
        /// </summary>
        private sealed class Stage
        {
            public const int Unreached = int.MaxValue;

            readonly int[][] macros;
            readonly Func<CubieCube, int> encode;
            readonly int goal;
            readonly int[] next, dist;

            /// <param name="macros">Move codes of each macro.</param>
            /// <param name="forward">For each macro, the state each state goes to (a permutation).</param>
            /// <param name="goal">The solved state of this stage.</param>
            /// <param name="encode">Reads the stage state off a cube.</param>
            public Stage(int[][] macros, int[][] forward, int goal, Func<CubieCube, int> encode)
            {
                this.macros = macros;
                this.encode = encode;
                this.goal = goal;
                int size = forward[0].Length;
                dist = new int[size];
                next = new int[size];
                Array.Fill(dist, Unreached);

                var inverse = new int[macros.Length][];
                for (int m = 0; m < macros.Length; m++)
                {
                    inverse[m] = new int[size];
                    for (int x = 0; x < size; x++)
                        inverse[m][forward[m][x]] = x;
                }

                // Label-correcting search backwards from the goal.
                var queue = new Queue<int>();
                var queued = new bool[size];
                dist[goal] = 0;
                queue.Enqueue(goal);
                while (queue.Count > 0)
                {
                    int t = queue.Dequeue();
                    queued[t] = false;
                    for (int m = 0; m < macros.Length; m++)
                    {
                        int s = inverse[m][t], d = dist[t] + macros[m].Length;
                        if (d < dist[s])
                        {
                            dist[s] = d;
                            next[s] = m;
                            if (!queued[s])
                            {
                                queued[s] = true;
                                queue.Enqueue(s);
                            }
                        }
                    }
                }
            }

            /// <summary>Moves this stage needs for the cube, or Unreached.</summary>
            public int Cost(CubieCube cube) => dist[encode(cube)];

            /// <summary>Brings the cube to the goal, adding the moves. False if it can't.</summary>
            public bool Run(CubieCube cube, List<int> moves)
            {
                int x = encode(cube);
                for (int guard = 0; x != goal; guard++)
                {
                    if (dist[x] == Unreached || guard > 40)
                        return false;
                    foreach (int move in macros[next[x]])
                        Push(moves, cube, move);
                    x = encode(cube);
                }
                return true;
            }
        }
    }
}
