/*
 * Prepares the web-rendered cube to show the user's cube state before guides are generated.
 * VerifyRender asks the page for camera.fov and passes this object as the callback, so
 * OnReceiveValue runs once the page answers. A solved state only resets the camera. Any other
 * state is converted to a two-phase move sequence and queued on the page at zero duration while a
 * spinner shows. The method then polls the Reached flag on solveUI.ChromeClient before restoring
 * the user's animation speed.
 */
using Android.App;
using Android.Runtime;
using Android.Webkit;
using static CubeX.Settings;
using System;
using System.Linq;
using System.Threading.Tasks;
using TwoPhaseSolver;
using static CubeXdotNET.Constants;

namespace CubeX.Activities
{
    class InitLoader : WebViewClient, IValueCallback
    {
        private SolveUI solveUI;
        private WebView webView;
        public InitLoader(SolveUI solveUI,WebView webView)
        {
            this.solveUI = solveUI;
            this.webView = webView;
        }

        public void VerifyRender()
        {
            solveUI.RunOnUiThread(()=> webView.EvaluateJavascript("camera.fov", this));
        }

        public async void OnReceiveValue(Java.Lang.Object value)
        {
            // Tag holds a bool, and it is cleared just below, so later callbacks return at once
            // and repeated VerifyRender calls never queue the moves twice.
            if (!((bool)webView.Tag))
            {
                return;
            }
            webView.Tag = false;

            ProgressDialog progressDialog = new ProgressDialog(new Android.Views.ContextThemeWrapper(solveUI, Resource.Style.MyAlertDialogTheme));
            progressDialog.SetProgressStyle(ProgressDialogStyle.Spinner);
            progressDialog.SetMessage(solveUI.Resources.GetString(Resource.String.Generating_Guides));
            progressDialog.Indeterminate = true;
            progressDialog.Show();
            if (Enumerable.SequenceEqual(solveUI.CubeState, SolvedCube))
            {
                webView.EvaluateJavascript("camera.fov = 30;", null);
                await Task.Delay(100);
            }
            else
            {
                // Applying the Fridrich solution to a fresh Cube and then solving that cube with
                // the two-phase search gives moves that undo the solution, so they take a solved
                // cube to CubeState.
                CubeXdotNET.FridrichSolver init_solver = new CubeXdotNET.FridrichSolver(new string(solveUI.CubeState));
                init_solver.Solve();

                Cube cube = new Cube();
                cube.Apply(new Move(init_solver.Solution));
                KociembaSolver.KillKociemba = false;
                string[] InitSolution = (Search.FullSolve(cube, 25)).ToString().Split(" ", StringSplitOptions.RemoveEmptyEntries);
                string JScode = "";
                for(int i = 0; i < InitSolution.Length; i++)
                {
                    JScode += solveUI.CmMove(InitSolution[i]);
                }

                webView.EvaluateJavascript("cube.setDuration(0); camera.fov = 30; cube.twistQueue.add('" + JScode + "'); ", null);
                // Polling ends when Reached is set, or after InitSolution.Length + 41 ticks of 175
                // ms as a cap: 20 moves allow 61 ticks, about 10.7 s.
                int safeInt = 0;
                while (!solveUI.ChromeClient.Reached)
                {
                    await Task.Delay(175);
                    safeInt++;
                    if (safeInt > InitSolution.Length + 40)
                    {
                        solveUI.ChromeClient.Reached = true;
                    }
                }
            }
            webView.EvaluateJavascript("cube.setDuration(" + UserPeferences.CubeSpeedDuration + ");", null);
            progressDialog.Dismiss();
            await Task.Delay(500);
            if (!Stats.SolveTutored) {
                solveUI.ShowSolveTutorDailog(true);
            }
        }
    }
}
