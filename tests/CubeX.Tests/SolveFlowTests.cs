/*
 * Drives the path from painting a cube by hand to watching its solution play, on an emulated
 * device. Solve chains the helpers: OpenManualInput launches the app and forces the tutorial flag
 * and the solver choice, Paint taps colours onto stickers, and TapSolve starts solving. The wait
 * then ends once SolveUI shows, with the solution in its SOL, STAT and LEN extras. Palette and
 * Shades follow the letter order "gobryw", which lets Paint pick a button and Map turn a sticker
 * colour back into a letter. A solution is judged by applying it with Apply and comparing the
 * result with Solved.
 */
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Widget;
using AndroidHost;
using CubeX.Activities;
using CubeXdotNET;
using Xunit;

namespace CubeX.Tests
{
    /// <summary>Jobs 3 to 5: manual input, the Kociemba solver screen and the solution player.</summary>
    public class SolveFlowTests : AppTest
    {
        const string Scrambled = "R U F' L2 D B' R2 U' F L' D2 B U R'";
        /// <summary>
        /// Both arrays follow the letter order g, o, b, r, y, w, so index 1 is OrangeButton and its
        /// shade 0xFF6600.
        /// </summary>
        static readonly string[] Palette = { "GreenButton", "OrangeButton", "BlueButton", "RedButton", "YellowButton", "WhiteButton" };
        static readonly int[] Shades = { 0x00AA00, 0xFF6600, 0x0061FF, 0xFF0000, 0xEEDD00, 0xFFFFFF };

        static string Text(string id) => View<TextView>(id).Text;
        /// <summary>
        /// Looks up a string resource so that screen texts are compared with whatever the app's
        /// resources hold.
        /// </summary>
        static string S(int id) => Android.App.Application.Context.Resources.GetString(id);
        /// <summary>A tap without waiting for quiet: SolveUI's status text blinks as long as it is paused.</summary>
        static void Press(string id) { Device.Tap(Device.Find(id) ?? throw new System.ArgumentException(id)); Device.Looper.RunFor(100); }

        /// <summary>Paints faces from..to-1 sticker by sticker (OP on the pager, FA on the net), paging on between pager faces.</summary>
        static void Paint(string state, string prefix = "OP", int from = 0, int to = 6)
        {
            // Starts with no colour picked, so the first painted sticker always selects its
            // palette button.
            char picked = ' ';
            for (int i = from * 9; i < to * 9; i++)
            {
                // On the pager each face is a page, so NextButton is tapped at the start of every
                // face after the first one painted. The net shows all faces at once, so FA needs
                // no paging.
                if (i % 9 == 0 && i > from * 9 && prefix == "OP") Device.Tap(Device.Find("NextButton"));
                // Index 4 of each face is its centre, which is not painted.
                if (i % 9 == 4) continue;
                // A palette button is tapped only when the colour changes. For example, FA from 5
                // to 6 covers i = 45 to 53 and taps FA46 to FA54, all except FA50.
                if (state[i] != picked) Device.Tap(Device.Find(Palette["gobryw".IndexOf(picked = state[i])]));
                Device.Tap(Device.Find(prefix + (i + 1)));
            }
            Idle();
        }

        /// <summary>
        /// The solve button is the second child of ButtonHolder.
        /// </summary>
        static void TapSolve() => Device.Tap(View<LinearLayout>("ButtonHolder").GetChildAt(1));

        /// <summary>Opens manual input from the main menu, the tutorial seen before.</summary>
        static ManualInput OpenManualInput(bool kociemba = true, System.Action setup = null)
        {
            Device.Launch();
            Idle();
            // setup runs after launch and before manual input opens. The two values forced after
            // it win over anything setup sets for them.
            setup?.Invoke();
            Settings.Stats.ManIPTutored = true;
            Settings.UserPeferences.UseKociemba = kociemba;
            Tap("ManualInput");
            return Screen<ManualInput>();
        }

        static SolveUI Solve(string state, bool kociemba = true, System.Action setup = null)
        {
            OpenManualInput(kociemba, setup);
            Paint(state);
            TapSolve();
            // Solving may pass through other screens first, so this waits until SolveUI is the
            // current activity.
            WaitFor(() => Device.Current is SolveUI);
            return Screen<SolveUI>();
        }

        /// <summary>The solution player's sticker map read back as a state.</summary>
        static string Map(string centres) => new string(Enumerable.Range(0, 54).Select(i => i % 9 == 4 ? centres[i]
            : "gobryw"[System.Array.IndexOf(Shades, ((ColorDrawable)Device.Find("_" + (i + 1)).Background).Color.ToArgb() & 0xFFFFFF)]).ToArray());

        [Fact]
        public void ManualInputTakesAPaintedCubeToTheSolver()
        {
            Device.Launch();
            Idle();
            Tap("ManualInput");
            // The tutorial appears asynchronously. It has three pages, btn2 turns into done on the
            // last one, and a third tap closes it.
            WaitFor(() => Device.Find("tip2") != null);
            Assert.Equal("1/3", Text("tip2"));
            Tap("btn2");
            Assert.Equal("2/3", Text("tip2"));
            Tap("btn2");
            Assert.Equal("3/3", Text("tip2"));
            Assert.Equal(S(Resource.String.done), Text("btn2"));
            Tap("btn2");
            Assert.Null(Device.TopWindow);
            // Reloading from disk shows that the tutorial flag was saved and not only set.
            Settings.Load();
            Assert.True(Settings.Stats.ManIPTutored);

            // Five faces on the pager, the last one on the net; a sticker shows in both views.
            Settings.UserPeferences.UseKociemba = false;
            string state = Apply(Solved, Scrambled);
            Paint(state, "OP", 0, 5);
            Tap("NextButton");
            // The sixth face is the last page, where Next is disabled and Previous enabled.
            // Switching to the net disables Previous.
            Assert.False(View<LinearLayout>("NextButton").Enabled);
            Assert.True(View<LinearLayout>("PreviousButton").Enabled);
            Tap("ChangeView");
            Assert.False(View<LinearLayout>("PreviousButton").Enabled);
            Paint(state, "FA", 5, 6);
            // Sticker 46, painted on the net, and sticker 1, painted on the pager, carry the same
            // tint in the other view.
            Assert.Equal(View<ImageView>("FA46").BackgroundTintList.DefaultColor, View<ImageView>("OP46").BackgroundTintList.DefaultColor);
            Assert.Equal(View<ImageView>("OP1").BackgroundTintList.DefaultColor, View<ImageView>("FA1").BackgroundTintList.DefaultColor);

            TapSolve();
            WaitFor(() => Device.Current is SolveUI);
            var intent = Screen<SolveUI>().Intent;
            string[] solution = intent.GetStringArrayExtra("SOL");
            Assert.Equal(state, intent.GetStringExtra("STAT"));
            Assert.Equal(solution.Length, intent.GetIntExtra("LEN", 0));
            // The solution is checked by applying it, not by its exact moves.
            Assert.Equal(Solved, Apply(state, string.Join(" ", solution)));
            // Manual input has finished itself by the time SolveUI shows.
            Assert.DoesNotContain(Device.Activities, a => a is ManualInput);
        }

        [Theory]
        [InlineData(Scrambled)] // Fridrich takes over 25 moves: the two-phase answer is handed on
        [InlineData("R")]       // one turn from solved: the shorter Fridrich answer is kept
        public void KociembaSolverHandsOnAShortSolutionOfTheEnteredCube(string scramble)
        {
            string state = Apply(Solved, scramble);
            var fridrich = new FridrichSolver(state);
            fridrich.Solve();

            var intent = Solve(state).Intent;
            string[] solution = intent.GetStringArrayExtra("SOL");
            // The upper bound is min(25, Fridrich's length). For the long scramble that is 25, and
            // for one turn it is Fridrich's own short length.
            Assert.InRange(solution.Length, 1, System.Math.Min(25, fridrich.Length));
            Assert.Equal(solution.Length, intent.GetIntExtra("LEN", 0));
            Assert.Equal(state, intent.GetStringExtra("STAT"));
            Assert.Equal(Solved, Apply(state, string.Join(" ", solution)));
            // Both the search screen and manual input are gone once SolveUI shows.
            Assert.DoesNotContain(Device.Activities, a => a is KociembaSolver || a is ManualInput);
        }

        [Fact]
        public void SolveUiPlaysTheSolutionToTheEnd()
        {
            string state = Apply(Solved, "R U F' L2 D B'");
            var ui = Solve(state);
            string[] solution = ui.Intent.GetStringArrayExtra("SOL");
            int len = solution.Length;
            var web = View<Android.Webkit.WebView>("webView1");
            // Arriving at the player counts one solve.
            Assert.Equal(1, Settings.Stats.SolveCount);
            Assert.Equal("0/" + len, Text("TextProgress"));
            Assert.Equal(state, Map(state));
            // Before Ready the map shows the entered state and Next is disabled.
            Assert.False(View<ImageView>("next").Enabled);

            // Ready sets the 3D cube up (it waits out its poll limit here), then the first-run tutorial.
            Press("Ready");
            WaitFor(() => Device.Find("TipLayout195") != null);
            // Once Ready is gone, Next and the seek bar are usable.
            Assert.Null(Device.Find("Ready"));
            Assert.True(View<ImageView>("next").Enabled);
            Assert.True(View<SeekBar>("seekBar").Enabled);
            // Back does not dismiss the tutorial. Only its own button closes it, after the third
            // page.
            Device.Back();
            Assert.NotNull(Device.Find("TipLayout195"));
            Press("butt2");
            Press("butt2");
            Assert.Equal("3/3", Text("TipLayout195"));
            Press("butt2");
            Assert.Null(Device.TopWindow);
            Settings.Load();
            Assert.True(Settings.Stats.SolveTutored);

            // Scripts run before this point are skipped so that only the move just played is
            // checked.
            int scripts = web.Scripts.Count;
            Press("next");
            Assert.Equal("1/" + len, Text("TextProgress"));
            // The percentage uses integer division, so len 7 gives 100 / 7 = "14%".
            Assert.Equal(100 / len + "%", Text("PercentProgress"));
            Assert.Equal(Apply(state, solution[0]), Map(state));
            // 900 is the default speed. Each step sets the duration and then queues the move as
            // converted by CmMove.
            Assert.Contains("cube.setDuration(900);cube.twistQueue.add('" + ui.CmMove(solution[0]) + "');", web.Scripts.Skip(scripts));
            Press("previous");
            Assert.Equal("0/" + len, Text("TextProgress"));
            Assert.Equal(state, Map(state));
            // Back at step 0, Previous is disabled again.
            Assert.False(View<ImageView>("previous").Enabled);

            // The menu: copy, speed (saved on close), tutorial.
            Press("imageView7");
            // way1 copies the whole solution, joined with spaces, to the clipboard and shows a
            // toast.
            Assert.True(((PopupMenu)Device.TopWindow).Pick(Resource.Id.way1));
            Assert.Equal(S(Resource.String.Copied), Device.LastToast);
            Assert.Equal(string.Join(" ", solution), ((ClipboardManager)ui.GetSystemService(Context.ClipboardService)).PrimaryClip.GetItemAt(0).Text);
            Press("imageView7");
            ((PopupMenu)Device.TopWindow).Pick(Resource.Id.way2);
            // 437 snaps to 650 ms, as in the settings dialog, and closing with butt2 saves it.
            View<SeekBar>("seekBar22233").Drag(437);
            Assert.Equal("650 ms", Text("SpeedValue"));
            Press("butt2");
            Settings.Load();
            Assert.Equal(650, Settings.UserPeferences.CubeSpeedDuration);
            Press("imageView7");
            ((PopupMenu)Device.TopWindow).Pick(Resource.Id.way3);
            Assert.Equal("1/3", Text("TipLayout195"));
            Device.Back();
            Assert.Null(Device.TopWindow);

            // The seek bar jumps; tapping a move toggles autoplay, which plays the last move.
            View<SeekBar>("seekBar").Drag(len - 1);
            Assert.Equal(len - 1 + "/" + len, Text("TextProgress"));
            Assert.Equal(Apply(state, string.Join(" ", solution.Take(len - 1))), Map(state));
            // Child 1 of Animator is a move's text. The first tap starts autoplay, the second
            // pauses it, and after a second of looper time the third resumes it.
            var move = (TextView)View<LinearLayout>("Animator").GetChildAt(1);
            Device.Tap(move);
            Assert.StartsWith(S(Resource.String.Playing), Text("textView6"));
            Device.Tap(move);
            Assert.Equal(S(Resource.String.Paused), Text("textView6"));
            Device.Looper.RunFor(1000);
            Device.Tap(move);
            WaitFor(() => Device.Find("DoneTitle") != null);
            Assert.Equal(S(Resource.String.Solved), Text("textView6"));
            Assert.Equal(len + "/" + len, Text("TextProgress"));
            Assert.Equal(Solved, Map(state));
            // The seek bar's jump set the duration to 0; autoplay's move is animated at the chosen speed again.
            Assert.Equal("cube.setDuration(650);cube.twistQueue.add('" + ui.CmMove(solution[len - 1]) + "');", web.Scripts.Last(s => s.Contains("twistQueue")));
            // The result text uses one title for a one-move solution and another for longer ones.
            Assert.Equal(len + " " + S(len == 1 ? Resource.String.rate_title2 : Resource.String.rate_title3) + "!", Text("textView5"));
            Assert.Equal(S(Resource.String.rate_title1) + S(Resource.String.rate_title4) + " ", Text("textView4"));

            // Two Backs leave the done dialog and the player and land on the main menu.
            Device.Back();
            Device.Back();
            Screen<MainActivity>();
        }

        [Theory]
        [InlineData("solved")]
        [InlineData("impossible")]
        [InlineData("rotated")]
        public void ManualInputChecksTheCubeBeforeSolving(string entry)
        {
            string state = Apply(Solved, Scrambled);
            char[] c = state.ToCharArray();
            // Swapping stickers 1 and 7 of the first face keeps every colour count right but gives
            // a state the checks reject.
            if (entry == "impossible") (c[1], c[7]) = (c[7], c[1]);
            // The front face entered a quarter turn out.
            if (entry == "rotated") foreach (var (to, from) in new[] { (0, 6), (1, 3), (2, 0), (3, 7), (5, 1), (6, 8), (7, 5), (8, 2) }) c[to] = state[from];
            var screen = OpenManualInput(kociemba: false);
            Paint(entry == "solved" ? Solved : new string(c));
            TapSolve();
            // Any of three outcomes ends the wait: an error message, the already-solved dialog, or
            // the player.
            WaitFor(() => Device.Find("ErrMsg") != null || Device.Find("OhShitHeader") != null || Device.Current is SolveUI);

            if (entry == "solved")
            {
                Assert.NotNull(Device.Find("OhShitHeader"));
                Tap("btn2");
                // btn2 on the already-solved dialog replaces manual input with a fresh instance.
                Assert.NotSame(screen, Screen<ManualInput>());
                Assert.Null(Device.TopWindow);
            }
            else if (entry == "impossible")
            {
                // Each repeat adds a hint: the camera on the 2nd and 3rd, a checklist from the 4th.
                string first = Text("ErrMsg");
                Assert.DoesNotContain(S(Resource.String.canScan), first);
                for (int attempt = 2; attempt <= 4; attempt++)
                {
                    Tap("btn2");
                    Assert.Null(Device.TopWindow);
                    TapSolve();
                    WaitFor(() => Device.Find("ErrMsg") != null);
                    // The message is rebuilt on each attempt and not appended to: it is always the
                    // first message plus a single hint.
                    Assert.Equal(first + "\n\n" + S(attempt < 4 ? Resource.String.canScan : Resource.String.youreStupid), Text("ErrMsg"));
                }
                Screen<ManualInput>();
            }
            else Assert.Equal(state, Device.Current.Intent.GetStringExtra("STAT"));
        }

        [Fact]
        public void LeavingTheKociembaScreenStopsTheSearchAndStartsNothing()
        {
            var input = OpenManualInput();
            string state = Apply(Solved, Scramble(3));
            var fridrich = new FridrichSolver(state);
            fridrich.Solve();
            // Started as manual input starts it; the user leaves before the search ends.
            input.StartActivity(new Intent(input, typeof(KociembaSolver)).PutExtra("SOL", fridrich.Solution).PutExtra("STAT", state));
            Screen<KociembaSolver>();
            Device.Back();
            // Back raises the static KillKociemba flag. After idling, manual input is current
            // again and no SolveUI has been started.
            Assert.True(KociembaSolver.KillKociemba);
            Idle();
            Assert.Same(input, Device.Current);
            Assert.DoesNotContain(Device.Activities, a => a is SolveUI);
        }

        [Fact]
        public void CustomSchemeColoursEachCentreOfTheStickerMapWithItsFace()
        {
            Solve(Apply(Solved, "R U"), kociemba: false, setup: () =>
            {
                Settings.UserPeferences.CustomSchemeEnabled = true;
                // Six colours, one for each face index from 0 to 5.
                Settings.Properties.SchemeColors = new System.Collections.Generic.List<string> { "#112233", "#445566", "#778899", "#AABBCC", "#DDEEFF", "#010203" };
            });
            // Id face*9+5 is the centre of that face, index face*9+4 with 1-based ids, so face 1
            // is _14. Each centre takes its face's scheme colour, which is why Map takes centres
            // from its caller.
            for (int face = 0; face < 6; face++)
                Assert.Equal(Android.Graphics.Color.ParseColor(Settings.Properties.SchemeColors[face]), ((ColorDrawable)Device.Find("_" + (face * 9 + 5)).Background).Color);
        }
    }
}
