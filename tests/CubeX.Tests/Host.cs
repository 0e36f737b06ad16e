using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.Views;
using AndroidHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CubeX.Tests
{
    /// <summary>Boots the stand-in device on the test's thread with a fresh data folder.</summary>
    public abstract class AppTest : IDisposable
    {
        protected readonly string DataDir = Path.Combine(Path.GetTempPath(), "cubex-test-" + Guid.NewGuid().ToString("N"));

        protected AppTest()
        {
            Device.Boot(typeof(CubeX.Resource).Assembly, DataDir);
            // Each test is a new process for the app: no press is left half done, no search stopped.
            CubeX.ButtonAnimator.GlobalLock = false;
            CubeX.Activities.KociembaSolver.KillKociemba = false;
        }

        public void Dispose()
        {
            try { Directory.Delete(DataDir, true); } catch (IOException) { }
        }

        protected static void Idle() => Device.Looper.RunUntilIdle();

        /// <summary>Runs the UI thread until the condition holds, for at most the given time.</summary>
        protected static void WaitFor(Func<bool> condition, int maxMs = 30000)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < maxMs, "timed out");
                Device.Looper.RunFor(50);
            }
        }
        protected static T Screen<T>() where T : class => Assert.IsType<T>(Device.Current);
        protected static T View<T>(string id) where T : View => Assert.IsAssignableFrom<T>(Device.Find(id));
        protected static void Tap(string id) { Device.Tap(Device.Find(id) ?? throw new ArgumentException(id)); Idle(); }

        /// <summary>Applies moves with the app's own geometry (CubeTimer.Rotate, the same as SolveUI's).</summary>
        protected static string Apply(string state, string moves)
        {
            var timer = RuntimeHelpers.GetUninitializedObject(typeof(CubeX.Activities.CubeTimer));
            var rotate = typeof(CubeX.Activities.CubeTimer).GetMethod("Rotate", BindingFlags.Instance | BindingFlags.NonPublic);
            var cube = state.ToCharArray();
            foreach (var m in moves.Split(' ', StringSplitOptions.RemoveEmptyEntries)) rotate.Invoke(timer, new object[] { m, cube });
            return new string(cube);
        }

        protected const string Solved = "ggggggggg" + "ooooooooo" + "bbbbbbbbb" + "rrrrrrrrr" + "yyyyyyyyy" + "wwwwwwwww";

        protected static string Scramble(int seed, int length = 25)
        {
            var r = new Random(seed);
            return string.Join(" ", Enumerable.Range(0, length).Select(_ => "RUFLBD"[r.Next(6)] + new[] { "", "'", "2" }[r.Next(3)]));
        }
    }
}
