using System.Linq;
using Android.Graphics.Drawables;
using Android.Widget;
using AndroidHost;
using CubeX.Activities;
using Xunit;

namespace CubeX.Tests
{
    public class PatternTests : AppTest
    {
        /// <summary>
        /// A built-in target, so a test can check that a quick pick or a save compares against the
        /// app's own table.
        /// </summary>
        static readonly string Checkerboard = CubeXUtilities.PreDefinedPatternStates["Checkerboard"];
        /// <summary>
        /// A fixed seed of 11 gives the same 25-move scramble, and so the same state, on every run.
        /// </summary>
        static readonly string Mine = Apply(Solved, Scramble(11));

        /// <summary>Opens the pattern solver from the main menu tile, tutorials already seen.</summary>
        static void OpenPatternSolver()
        {
            Device.Launch();
            Idle();
            Settings.Stats.ManIPTutored = true;
            Tap("SolvePattern");
            Screen<PatternSolver>();
        }

        /// <summary>Opens a side's drop-down and picks an item of its popup menu.</summary>
        static void Pick(string dropDown, int item)
        {
            Tap(dropDown);
            // Pick must return true, so an item id that is absent from the popup fails here
            // instead of later.
            Assert.True(Assert.IsType<PopupMenu>(Device.TopWindow).Pick(item));
            Idle();
        }

        /// <summary>The state a side of the pattern solver shows, read from its stickers' colours.</summary>
        static string Shown(string side) => new string(Enumerable.Range(0, 54).Select(i => i % 9 == 4 ? "gobryw"[i / 9]
            : ((ColorDrawable)View<ImageView>(side + "_" + (i + 1)).Background).Color.ToString() switch
            {
                "#FF00AA00" => 'g', "#FFFF6600" => 'o', "#FF0061FF" => 'b', "#FFFF0000" => 'r', "#FFEEDD00" => 'y', "#FFFFFFFF" => 'w',
                "#FFC0C0C0" => 's', var c => throw new Xunit.Sdk.XunitException("colour " + c)
            }).ToArray());

        /// <summary>Paints the state in ManualInput's net sticker by sticker, then taps its solve (use, save) button.</summary>
        static void Paint(string state)
        {
            foreach (char c in "gobryw")
            {
                // The letter's index in "gobryw" picks the button at the same position, so 'b' at
                // index 2 taps BlueButton.
                Device.Tap(Device.Find(new[] { "GreenButton", "OrangeButton", "BlueButton", "RedButton", "YellowButton", "WhiteButton" }["gobryw".IndexOf(c)]));
                // Centres (i % 9 == 4) are never painted: each face's centre is fixed, and Shown
                // likewise fills it in from the face order, so index 13 is always 'o'.
                for (int i = 0; i < 54; i++)
                    if (state[i] == c && i % 9 != 4) Device.Tap(Device.Find("OP" + (i + 1)));
            }
            // The second child of ButtonHolder is the solve, use or save button; only after it
            // does the UI thread run until idle.
            Device.Tap(View<LinearLayout>("ButtonHolder").GetChildAt(1));
            Idle();
        }

        /// <summary>
        /// Names the pattern in the popup, saves to reach ManualInput, then paints it; the caller
        /// waits for whatever screen follows.
        /// </summary>
        static void NewPattern(string name, string state)
        {
            Tap("NewPattern");
            View<EditText>("Name").Text = name;
            Tap("SaveButton");
            Screen<ManualInput>();
            Paint(state);
        }

        [Fact]
        public void SolutionTakesTheStartToTheTarget()
        {
            OpenPatternSolver();
            Pick("FromCubeStateDropDown", Resource.Id.ManualInput);
            Paint(Mine);
            // Painting closes ManualInput, and control comes back to the solver only after the UI
            // thread runs.
            WaitFor(() => Device.Current is PatternSolver);
            Assert.Equal(Mine, Shown("From"));

            Pick("ToCubeStateDropDown", Resource.Id.GenerateScramble);
            string scramble = Shown("To");
            // 's' is the silver (#FFC0C0C0) of an unset sticker, so its absence shows that the
            // generated target is complete.
            Assert.DoesNotContain('s', scramble);
            Tap("SwapButton");
            WaitFor(() => Shown("From") == scramble);
            Assert.Equal(Mine, Shown("To"));

            Tap("EnterCubeStateButton");
            // The solver search can take long, hence the 60 s limit.
            WaitFor(() => Device.Current is SolveUI, 60000);
            var intent = Device.Current.Intent;
            Assert.True(intent.GetBooleanExtra("PAT", false));
            Assert.Equal(scramble, intent.GetStringExtra("STAT"));
            // The start of the solve is the swapped-in scramble, so its moves must lead back to
            // Mine.
            Assert.Equal(Mine, Apply(scramble, string.Join(" ", intent.GetStringArrayExtra("SOL"))));
        }

        [Fact]
        public void PickedAndNewPatternsReachThePatternSolver()
        {
            // Static fields outlive a test in this process, so the label is cleared before the
            // flow runs.
            SettingsActivity.PatternCountLabel = null; // settings never opened in this process
            OpenPatternSolver();
            Pick("ToCubeStateDropDown", Resource.Id.QuickSelect);
            Screen<PreDefinedPatterns>();
            Tap("pCheckboard");
            Screen<PatternSolver>();
            Assert.Equal(Checkerboard, Shown("To"));

            Pick("ToCubeStateDropDown", Resource.Id.QuickSelect);
            Tap("Cust");
            NewPattern("Mine", Mine);
            WaitFor(() => Device.Current is PreDefinedPatterns);
            // A single save gives a count of 1 and exactly one row in the custom list.
            Assert.Equal(1, Settings.Properties.PatternCount);
            var saved = View<LinearLayout>("CustomPatterns");
            Assert.Equal(1, saved.ChildCount);
            var row = Assert.IsAssignableFrom<TextView>(saved.GetChildAt(0));
            Assert.Equal("Mine", row.Text);

            Device.Tap(row);
            Idle();
            Screen<PatternSolver>();
            Assert.Equal(Mine, Shown("To"));
        }

        /// <summary>
        /// Each case leaves nothing to solve: both sides reset to the same state, or one side is
        /// never set.
        /// </summary>
        [Theory]
        [InlineData("same")]
        [InlineData("target unset")]
        [InlineData("start unset")]
        public void SolveWarnsInsteadWhenThereIsNothingToSolve(string fault)
        {
            OpenPatternSolver();
            if (fault != "start unset") Pick("FromCubeStateDropDown", Resource.Id.ResetCube);
            if (fault != "target unset") Pick("ToCubeStateDropDown", Resource.Id.ToResetCube);

            // Two taps still leave one warning window and no KociembaSolver, so a repeated tap
            // neither stacks dialogs nor starts a search.
            Tap("EnterCubeStateButton");
            Tap("EnterCubeStateButton");
            Assert.Single(Device.OpenWindows);
            Assert.NotNull(View<TextView>("WarningInfo"));
            Assert.Empty(Device.Activities.OfType<KociembaSolver>());
            Tap("WarningOk");
            Assert.Empty(Device.OpenWindows);
            Screen<PatternSolver>();
        }

        /// <summary>
        /// Saving a state that is already known is refused with a message ending in the clashing
        /// name; a new state is saved.
        /// </summary>
        [Theory]
        [InlineData("built-in", "'Checkerboard'.")]
        [InlineData("saved", "'Mine'.")]
        [InlineData("new", null)]
        public void SavingFromSettingsRefusesKnownStatesAndUpdatesTheCount(string kind, string named)
        {
            Device.Launch();
            Idle();
            Settings.Stats.ManIPTutored = true;
            // Seeds a saved pattern straight into Settings, with the count kept equal to the
            // lists' length.
            if (kind == "saved")
            {
                Settings.Properties.PatternNames.Add("Mine");
                Settings.Properties.PatternCodes.Add(Mine);
                Settings.Properties.PatternCount = 1;
            }
            Tap("Settings");
            Tap("CustomPatternsSel");
            // The name is always new, so any refusal comes from the state: Checkerboard clashes
            // with the built-in table, and Mine with the seeded save.
            NewPattern("Other", kind == "built-in" ? Checkerboard : Mine);
            if (named != null)
            {
                WaitFor(() => Device.Find("ClockLayoutMessage") != null);
                Assert.EndsWith(named, View<TextView>("ClockLayoutMessage").Text);
                Screen<ManualInput>();
                // A refused save keeps ManualInput open and leaves the count unchanged: 1 with the
                // seed, 0 without.
                Assert.Equal(kind == "saved" ? 1 : 0, Settings.Properties.PatternCount);
                return;
            }
            WaitFor(() => Device.Current is PreDefinedPatterns);
            Assert.Equal("1 Saved", SettingsActivity.PatternCountLabel.Text);
            // Back from the list returns to Settings, where the flow began.
            Device.Back();
            Idle();
            Screen<SettingsActivity>();
        }
    }
}
