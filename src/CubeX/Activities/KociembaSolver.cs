using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using TwoPhaseSolver;

namespace CubeX.Activities
{
    /// <summary>
    /// Turns the Fridrich solution SOL into a shorter two-phase one and hands it to SolveUI. The
    /// search runs off the UI thread while the layout's progress bar shows that it is working.
    /// </summary>
    [Activity(Label = "Kociemba Solver")]
    public class KociembaSolver : Activity
    {
        /// <summary>
        /// Set when the user leaves before the search ends; Search.FullSolve polls it and stops.
        /// </summary>
        public static bool KillKociemba;

        private bool Left, Done;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.KociembaSolver);
            RequestedOrientation = ScreenOrientation.Portrait;
            ActionBar.Hide();

            Solve();
        }

        /// <summary>
        /// The state SOL solves is the inverse of SOL applied to a solved cube, so the search
        /// result has the same effect as SOL (this also holds for pattern-to-pattern solutions).
        /// </summary>
        private async void Solve()
        {
            string[] fridrich = (Intent.GetStringExtra("SOL") ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            KillKociemba = false;
            string found;
            try
            {
                found = await Task.Run(() =>
                {
                    Cube cube = new Cube();
                    cube.Apply(new Move(CubeXUtilities.InvertAlg(string.Join(" ", fridrich), fridrich.Length)));
                    return Search.FullSolve(cube, 25).ToString();
                });
            }
            catch
            {
                found = "";
            }

            // A killed search returns empty; the user has gone, so nothing is started.
            if (Left)
                return;
            Done = true;

            string[] solution = found.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // No two-phase solution for an unsolved state, or a longer one: the Fridrich one is used instead.
            if (solution.Length == 0 || solution.Length > fridrich.Length)
                solution = fridrich;

            // PAT is passed on as given; SolveUI reads a missing one as false too.
            StartActivity(new Intent(this, typeof(SolveUI)).PutExtra("SOL", solution).PutExtra("LEN", solution.Length)
                .PutExtra("STAT", Intent.GetStringExtra("STAT")).PutExtra("PAT", Intent.GetBooleanExtra("PAT", false)));
            Finish();
        }

        public override void OnBackPressed()
        {
            Stop();
            base.OnBackPressed();
        }

        protected override void OnDestroy()
        {
            Stop();
            base.OnDestroy();
        }

        /// <summary>Stops a running search; does nothing once the result has been handed on.</summary>
        private void Stop()
        {
            if (Done)
                return;
            Left = true;
            KillKociemba = true;
        }
    }
}
