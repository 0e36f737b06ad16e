using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace CubeX.Activities
{
    /// <summary>
    /// Lists the built-in and the saved patterns. Picking one reopens PatternSolver with it on the
    /// side named by the From or To extra, the other state passed through unchanged. A new pattern
    /// is named here, entered in ManualInput (New mode), which saves it and comes back with GotoCust.
    /// </summary>
    [Activity(Label = "Patterns")]
    public class PreDefinedPatterns : Activity
    {
        /// <summary>The rows of PatternSelector, by the indices of PreDefinedPatternStateIndices.</summary>
        private static readonly int[] PatternRowIds =
        {
            Resource.Id.pCheckboard, Resource.Id.pCheckboard2, Resource.Id.pFacingCheckboards, Resource.Id.pWire,
            Resource.Id.pSpiral, Resource.Id.pStripes, Resource.Id.pCross, Resource.Id.pCross2,
            Resource.Id.pCubeInCube, Resource.Id.pCubeInCubeInCube, Resource.Id.pAnaconda, Resource.Id.pPython,
            Resource.Id.p4Spots, Resource.Id.p6Spots, Resource.Id.pTwister, Resource.Id.pTetris,
            Resource.Id.pBlackMamba, Resource.Id.pGreenMamba, Resource.Id.p6Ts, Resource.Id.pTwistedPeaks,
            Resource.Id.pExchangedPeaks, Resource.Id.pChickenFeet, Resource.Id.pDuckFeet, Resource.Id.pPillars,
            Resource.Id.TheSuperflip
        };

        /// <summary>PatternSolver's own start value for a side that is not set.</summary>
        private const string UnsetState = "ssssgssssssssossssssssbssssssssrssssssssysssssssswssss";

        private string FromState, ToState;
        private bool PickFrom, FromSettings;
        private View PreDefinedPage, SavedPage;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.PreDefinedPattern);
            RequestedOrientation = ScreenOrientation.Portrait;
            ActionBar.Hide();

            FromState = Intent.GetStringExtra("FromState") ?? UnsetState;
            ToState = Intent.GetStringExtra("ToState") ?? UnsetState;
            PickFrom = Intent.GetBooleanExtra("From", false);
            FromSettings = Intent.GetBooleanExtra("FromSettings", false);

            PreDefinedPage = FindViewById<FrameLayout>(Resource.Id.SelectPreDefinedFragment);
            SavedPage = FindViewById<LinearLayout>(Resource.Id.SelectCustFragment);

            LayoutInflater.Inflate(Resource.Layout.PatternSelector, (ViewGroup)PreDefinedPage, true);
            foreach (var pattern in CubeXUtilities.PreDefinedPatternStates)
            {
                int index = CubeXUtilities.PreDefinedPatternStateIndices[pattern.Key];
                string state = pattern.Value;
                TextView row = FindViewById<TextView>(PatternRowIds[index]);
                row.Text = CubeXUtilities.GetPatternName(index);
                row.Click += (a, b) => Pick(state);
            }

            // One SavedPatternItem per saved pattern, in saved order: row N is child N of CustomPatterns.
            LinearLayout saved = FindViewById<LinearLayout>(Resource.Id.CustomPatterns);
            int count = Math.Min(Settings.Properties.PatternCount, Math.Min(Settings.Properties.PatternNames.Count, Settings.Properties.PatternCodes.Count));
            for (int i = 0; i < count; i++)
            {
                string state = Settings.Properties.PatternCodes[i];
                TextView row = (TextView)LayoutInflater.Inflate(Resource.Layout.SavedPatternItem, saved, false);
                row.Text = Settings.Properties.PatternNames[i];
                row.Click += (a, b) => Pick(state);
                saved.AddView(row);
            }

            FindViewById<LinearLayout>(Resource.Id.PreDefined).Click += (a, b) => ShowPage(false);
            FindViewById<LinearLayout>(Resource.Id.Cust).Click += (a, b) => ShowPage(true);
            FindViewById<Button>(Resource.Id.NewPattern).Click += (a, b) => AskName();

            ShowPage(Intent.GetBooleanExtra("GotoCust", false));
        }

        /// <summary>Shows the saved patterns, or the built-in ones, and marks the tab.</summary>
        private void ShowPage(bool savedOnes)
        {
            PreDefinedPage.Visibility = savedOnes ? ViewStates.Gone : ViewStates.Visible;
            SavedPage.Visibility = savedOnes ? ViewStates.Visible : ViewStates.Gone;
            FindViewById<TextView>(Resource.Id.PreDefTxt).Alpha = savedOnes ? 0.5f : 1f;
            FindViewById<TextView>(Resource.Id.CustTxt).Alpha = savedOnes ? 1f : 0.5f;
        }

        private void Pick(string state)
        {
            StartActivity(new Intent(this, typeof(PatternSolver)).PutExtra("WithData", true)
                .PutExtra("FromState", PickFrom ? state : FromState)
                .PutExtra("ToState", PickFrom ? ToState : state));
            Finish();
        }

        /// <summary>
        /// Asks the new pattern's name, then lets ManualInput take the state. Commas are dropped,
        /// since Settings stores the names joined with commas.
        /// </summary>
        private void AskName()
        {
            View view = LayoutInflater.Inflate(Resource.Layout.NewPatternPopup, null);
            AlertDialog dialog = new AlertDialog.Builder(this).SetView(view).Create();
            EditText name = view.FindViewById<EditText>(Resource.Id.Name);

            view.FindViewById<Button>(Resource.Id.CancelButton).Click += (a, b) => dialog.Dismiss();
            view.FindViewById<Button>(Resource.Id.SaveButton).Click += (a, b) =>
            {
                string patternName = (name.Text ?? "").Replace(",", "").Trim();
                if (patternName.Length == 0)
                {
                    Toast.MakeText(this, Resources.GetString(Resource.String.No_Preset_Name), ToastLength.Short).Show();
                    return;
                }
                dialog.Dismiss();
                // FromSettings is passed along for ManualInput to hand back.
                StartActivity(new Intent(this, typeof(ManualInput)).PutExtra("New", true).PutExtra("PatternName", patternName)
                    .PutExtra("ToState", ToState).PutExtra("FromState", FromState).PutExtra("FromSettings", FromSettings));
                Finish();
            };
            dialog.Show();
        }

        /// <summary>Back returns to PatternSolver with both states, or just closes when opened from settings.</summary>
        public override void OnBackPressed()
        {
            if (!FromSettings)
            {
                StartActivity(new Intent(this, typeof(PatternSolver)).PutExtra("WithData", true)
                    .PutExtra("FromState", FromState).PutExtra("ToState", ToState));
            }
            Finish();
        }
    }
}
