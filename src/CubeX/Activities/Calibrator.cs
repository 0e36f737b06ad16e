using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using Plugin.CustomCamera;

namespace CubeX.Activities
{
    /// <summary>
    /// Reads the centre colour of each face from the camera, in the order green, orange, blue,
    /// red, yellow, white, and saves the six colours as a new palette named by the PaletteName
    /// extra.
    /// </summary>
    [Activity(Label = "Calibrator")]
    public class Calibrator : Activity
    {
        /// <summary>
        /// Half the side of the square averaged around the frame's centre (an 11 x 11 px square).
        /// </summary>
        const int SampleRadius = 5;

        /// <summary>
        /// The prompt for each face, in palette order.
        /// </summary>
        static readonly int[] Prompts =
        {
            Resource.String.Calib_Green, Resource.String.Calib_Orange, Resource.String.Calib_Blue,
            Resource.String.Calib_Red, Resource.String.Calib_Yellow, Resource.String.Calib_White
        };

        /// <summary>
        /// The colours read so far as "#RRGGBB", one a face in palette order.
        /// </summary>
        List<string> Colors = new List<string>();
        List<ImageView> Plates = new List<ImageView>();
        TextView Prompt;
        Button ReadButton;
        CustomCameraView CamView;
        string PaletteName;
        bool ThrowBack, Pop;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Calibrator);
            ActionBar.Hide();
            RequestedOrientation = ScreenOrientation.Portrait;

            // Without a name (started directly) it gets the name PaletteSettings would suggest.
            PaletteName = Intent.GetStringExtra("PaletteName")
                ?? Resources.GetString(Resource.String.NewColor) + " " + Settings.Properties.PaletteCount.ToString();
            ThrowBack = Intent.GetBooleanExtra("ThrowBack", false);
            Pop = Intent.GetBooleanExtra("Pop", false);

            CamView = FindViewById<CustomCameraView>(Resource.Id.CalCamView);
            Prompt = FindViewById<TextView>(Resource.Id.calibTit);
            Plates.Add(FindViewById<ImageView>(Resource.Id.GreenPlate));
            Plates.Add(FindViewById<ImageView>(Resource.Id.OrangePlate));
            Plates.Add(FindViewById<ImageView>(Resource.Id.BluePlate));
            Plates.Add(FindViewById<ImageView>(Resource.Id.RedPlate));
            Plates.Add(FindViewById<ImageView>(Resource.Id.YellowPlate));
            Plates.Add(FindViewById<ImageView>(Resource.Id.WhitePlate));
            ReadButton = FindViewById<Button>(Resource.Id.CalibrateButton);
            ReadButton.Click += Read_Click;

            Prompt.Text = Resources.GetString(Prompts[0]);

            // As in CameraInput, the preview is stretched to its own aspect ratio once the
            // holder has its size. The centre stays where it is, so sampling is not affected.
            View holder = FindViewById(Resource.Id.CalCamHolder);
            holder.Post(() =>
            {
                if (CustomCameraView.ScaleFactor != 0 && holder.Height != 0)
                    CamView.ScaleY = (float)CustomCameraView.ScaleFactor / holder.Height;
            });

            ShowStartAlert();
        }

        protected override void OnResume()
        {
            CrossCustomCamera.Current.CustomCameraView.Start(Plugin.CustomCamera.Abstractions.CameraSelection.Back);
            base.OnResume();
        }

        /// <summary>
        /// The camera is closed here only: when this screen hands back to CameraInput, it is
        /// paused before CameraInput starts the camera, but destroyed after.
        /// </summary>
        protected override void OnPause()
        {
            CustomCameraView.CloseCamera();
            base.OnPause();
        }

        /// <summary>
        /// Leaves without saving, to the same place as after saving.
        /// </summary>
        public override void OnBackPressed()
        {
            GoBack();
        }

        /// <summary>
        /// The first prompt: what to do. Start only closes it.
        /// </summary>
        void ShowStartAlert()
        {
            View layout = LayoutInflater.Inflate(Resource.Layout.StartCalibAlert, null);
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetView(layout);
            AlertDialog dialog = alert.Create();
            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            layout.FindViewById<TextView>(Resource.Id.DoCalib).Click += delegate
            {
                if (!IsFinishing)
                    dialog.Dismiss();
            };
            if (!IsFinishing)
                dialog.Show();
        }

        /// <summary>
        /// Reads the current frame's centre as the colour of the face being asked for, then asks
        /// for the next face, or for confirmation after the sixth.
        /// </summary>
        private void Read_Click(object sender, EventArgs e)
        {
            if (Colors.Count >= 6)
                return;

            Color colour;
            using (Bitmap frame = CustomCameraView.textureView.Bitmap)
            {
                if (frame == null)
                {
                    Toast.MakeText(this, Resources.GetString(Resource.String.SomethingDidntWork), ToastLength.Short).Show();
                    return;
                }
                colour = CentreColour(frame);
            }

            Plates[Colors.Count].SetBackgroundColor(colour);
            Colors.Add("#" + colour.R.ToString("X2") + colour.G.ToString("X2") + colour.B.ToString("X2"));

            if (Colors.Count < 6)
                Prompt.Text = Resources.GetString(Prompts[Colors.Count]);
            else
                ShowDoneAlert();
        }

        /// <summary>
        /// The mean colour of a small square around the frame's centre, clipped to the frame.
        /// </summary>
        static Color CentreColour(Bitmap frame)
        {
            int cx = frame.Width / 2, cy = frame.Height / 2;
            long r = 0, g = 0, b = 0, n = 0;
            for (int y = Math.Max(0, cy - SampleRadius); y <= Math.Min(frame.Height - 1, cy + SampleRadius); y++)
            {
                for (int x = Math.Max(0, cx - SampleRadius); x <= Math.Min(frame.Width - 1, cx + SampleRadius); x++)
                {
                    Color p = new Color(frame.GetPixel(x, y));
                    r += p.R;
                    g += p.G;
                    b += p.B;
                    n++;
                }
            }
            return Color.Rgb((int)(r / n), (int)(g / n), (int)(b / n));
        }

        /// <summary>
        /// The final confirmation: the six colours under the palette's name. Save keeps them,
        /// Again clears them and starts over from green.
        /// </summary>
        void ShowDoneAlert()
        {
            View layout = LayoutInflater.Inflate(Resource.Layout.CalibAlert, null);
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetView(layout);
            alert.SetCancelable(false);
            AlertDialog dialog = alert.Create();
            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));

            layout.FindViewById<TextView>(Resource.Id.Tit).Text = PaletteName;
            int[] swatches = { Resource.Id.gPalette, Resource.Id.oPalette, Resource.Id.bPalette, Resource.Id.rPalette, Resource.Id.yPalette, Resource.Id.wPalette };
            for (int i = 0; i < 6; i++)
                layout.FindViewById<ImageView>(swatches[i]).SetBackgroundColor(Color.ParseColor(Colors[i]));

            layout.FindViewById<TextView>(Resource.Id.SaveButton).Click += delegate
            {
                if (!IsFinishing)
                    dialog.Dismiss();
                SavePalette();
            };
            layout.FindViewById<TextView>(Resource.Id.ResetButton).Click += delegate
            {
                if (!IsFinishing)
                    dialog.Dismiss();
                Colors.Clear();
                foreach (ImageView plate in Plates)
                    plate.SetBackgroundColor(Color.Transparent);
                Prompt.Text = Resources.GetString(Prompts[0]);
            };

            if (!IsFinishing)
                dialog.Show();
        }

        /// <summary>
        /// Appends the palette: its name to PaletteNames and its six colours to ValidColors,
        /// where palette i owns entries 6*i to 6*i+5, and selects it for the next scan.
        /// </summary>
        void SavePalette()
        {
            Settings.Properties.PaletteNames.Add(PaletteName);
            Settings.Properties.ValidColors.AddRange(Colors);
            Settings.Properties.PaletteCount++;
            Settings.UserPeferences.SelectedPalette = Settings.Properties.PaletteNames.Count - 1;
            Settings.Stats.Calibrated = true;
            try
            {
                Settings.Save();
            }
            catch { }
            GoBack();
        }

        /// <summary>
        /// ThrowBack or Pop means the palette flow began in CameraInput (its menu or its first-run
        /// prompt), so the user goes back to scanning; otherwise back to the palette list.
        /// </summary>
        void GoBack()
        {
            StartActivity(ThrowBack || Pop ? typeof(CameraInput) : typeof(PaletteSettings));
            Finish();
        }
    }
}
