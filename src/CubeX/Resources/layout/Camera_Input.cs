/*
 * Reads the six faces of a cube through the live camera, one face at a time, and shows the matched
 * colors on a 54-sticker grid. A thread started in OnCreate samples eight points of each camera
 * frame, sleeping 350 ms between passes, and on the UI thread maps each sample to the nearest
 * palette entry with CIEDE2000. That writes a letter into CubeState and a tint onto the sticker
 * view. The scan button and right swipes move ScanFace through green, orange, blue, red, yellow
 * and white while sliding the face panels; tapping a sticker opens a popup that pins a color and
 * stops the thread from overwriting it. After white, the state goes to FridrichSolver on a
 * background task, with a search over face rotations on failure, and the result routes to a
 * pattern, solver or save screen. The layout pass posted from OnCreate must set LayoutLoaded and
 * the camera scale before the sampling thread leaves its wait loop.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views.Animations;
using Android.Widget;
using Android.Graphics;
using System.Threading;
using Android.Graphics.Drawables;
using Android.Views;
using Plugin.CustomCamera;
using Plugin.CurrentActivity;
using System.Linq;
using System.Threading.Tasks;
using static Android.App.ActionBar;
using ColorMine;
using ColorMine.ColorSpaces;
using ColorMine.ColorSpaces.Comparisons;
using CubeXdotNET;
using static CubeX.Settings;
using Android.Util;
using Android.Animation;
using Android.Support.V4.View;
using Android.Content.Res;

namespace CubeX.Activities
{
	/// <summary>
	/// All scan state lives in instance fields of this activity; the nested touch and animation
	/// listeners reach it either through a stored reference to the activity or through static
	/// fields.
	/// </summary>
	[Activity(Label = "Camera Input")]
	public class CameraInput : Activity
	{
		/// <summary>
		/// Side length in pixels of the on-screen 3x3 guide grid, set in
		/// ViewTreeObserver_GlobalLayout as LayHold's height minus 150. That leaves 75 px above the
		/// grid, where every guide bar starts, and 75 below. Scanner derives its sample spacing and
		/// the vertical center of the grid from it.
		/// </summary>
		int CHH;
		/// <summary>
		/// Latest ARGB pixels read by Scanner at the eight non-center grid positions, numbered row
		/// by row from 1 to 9 with the center 5 skipped. They are written on the scanner thread and
		/// read on the UI thread. The popup handlers copy one of them into validColors when the
		/// user pins a color.
		/// </summary>
		int p1, p2, p3, p4, p6, p7, p8, p9;
		/// <summary>
		/// Number of failed solves that reached the incorrect-scan dialog in this activity. The
		/// dialog appends a center-color hint on the second and third failure and a different note
		/// from the fourth on.
		/// </summary>
		int fcount = 0;
		/// <summary>
		/// DialogOpen blocks a second result dialog while one is open. Swiped limits a swipe to one face
		/// step per touch gesture.
		/// </summary>
		bool LayoutLoaded, DialogOpen = false, Swiped = false, NewPattern = false;
		/// <summary>
		/// Static so the nested ListenIntro listener, which holds no reference to the activity, can
		/// set it. The tutorial's Next and Back buttons ignore taps while it is true.
		/// </summary>
		public static bool IntroAnimating = false;
		/// <summary>
		/// One letter per sticker, 54 in all, laid out as six blocks of nine in the face order
		/// green, orange, blue, red, yellow, white, each block read row by row. Only the centers at
		/// indices 4, 13, 22, 31, 40 and 49 are preset. Every other position keeps 's' until
		/// Closest or a popup handler writes a color letter. Sticker view _N always maps to index
		/// N-1.
		/// </summary>
		char[] CubeState = "ssssgssssssssossssssssbssssssssrssssssssysssssssswssss".ToCharArray();
		/// <summary>
		/// Regular-weight font loaded once in OnCreate and reused by IsFirst and by the dialogs
		/// built in ScanButton_Click.
		/// </summary>
		Android.Graphics.Typeface tf;
		/// <summary>
		/// Options button at the top right; each click builds a fresh popup menu anchored on Amma.
		/// </summary>
		ImageView Opts;
		Button ScanButton;
		/// <summary>
		/// A single popup shared by all 48 sticker views. ActivePop records which sticker opened
		/// it, and each sticker handler, the scan button and the swipe handler that finds it
		/// showing closes it and does nothing else.
		/// </summary>
		PopupWindow Popup;
		/// <summary>
		/// Zoom animation replayed on a sticker view when that sticker opens the popup.
		/// </summary>
		Animation Zoomr;
		/// <summary>
		/// ScanFaceCup is the marker that moves one slot, one sixth of the screen width, per face;
		/// an X of 0 means green is current, which the options menu checks. Amma is a transparent
		/// view placed at the top right as the anchor for the options popup menu.
		/// </summary>
		View ScanFaceCup, Amma;
		LinearLayout CamCubeHolder;
		/// <summary>
		/// Current face being scanned, used as a six-state value compared by color. Silver is set
		/// only in OnDestroy and ends Scanner's loop.
		/// </summary>
		Color ScanFace = Color.Green;
		/// <summary>
		/// The eight guide lines of the scan grid. Indices 0 to 3 are vertical lines from left to
		/// right and 4 to 7 horizontal lines from top to bottom, in the order they are added in
		/// OnCreate and positioned in ViewTreeObserver_GlobalLayout.
		/// </summary>
		List<View> Bars = new List<View>();
		/// <summary>
		/// Static so OnResume and the scanning thread reach the same preview; its ScaleY, set from
		/// the camera scale factor, gates the start of scanning.
		/// </summary>
		public static CustomCameraView CamView;
		/// <summary>
		/// Panels one screen wide, one per face, laid side by side. Moving all six by one screen
		/// width brings the next or previous face into view.
		/// </summary>
		LinearLayout GreenFace, OrangeFace, BlueFace, RedFace, YellowFace, WhiteFace;
		/// <summary>
		/// Sticker views named by their 1-based position in CubeState. The six centers 5, 14, 23,
		/// 32, 41 and 50 have no field because their colors never change.
		/// </summary>
		ImageView _1, _2, _3, _4, _6, _7, _8, _9, _10, _11, _12, _13, _15, _16, _17, _18, _19, _20, _21, _22, _24, _25, _26, _27, _28, _29, _30, _31, _33, _34, _35, _36, _37, _38, _39, _40, _42, _43, _44, _45, _46, _47, _48, _49, _51, _52, _53, _54;
		/// <summary>
		/// 1-based number of the sticker whose tap last opened the popup. The g/o/b/r/y/w popup
		/// handlers use it to pick the camera sample, the view to tint and the CubeState index
		/// ActivePop - 1.
		/// </summary>
		int ActivePop;
		/// <summary>
		/// Set when the user pins a sticker's color through the popup, so Scanner skips that
		/// sticker on later passes. ResetFixes clears all of them whenever the scan restarts at
		/// green.
		/// </summary>
		bool _1_Fixed,  _2_Fixed,  _3_Fixed,  _4_Fixed, _6_Fixed,_7_Fixed,  _8_Fixed,  _9_Fixed,  _10_Fixed,_11_Fixed,  _12_Fixed, _13_Fixed,_15_Fixed,  _16_Fixed,  _17_Fixed, _18_Fixed,  _19_Fixed,  _20_Fixed,
			_21_Fixed,  _22_Fixed, _24_Fixed,  _25_Fixed,  _26_Fixed,  _27_Fixed, _28_Fixed,  _29_Fixed,  _30_Fixed, _31_Fixed,  _33_Fixed, _34_Fixed,_35_Fixed,  _36_Fixed,  _37_Fixed, _38_Fixed,
			 _39_Fixed,  _40_Fixed, _42_Fixed,  _43_Fixed, _44_Fixed, _45_Fixed,_46_Fixed,_47_Fixed,_48_Fixed,_49_Fixed,_51_Fixed,_52_Fixed,_53_Fixed,_54_Fixed;
		/// <summary>
		/// Flashlight state. The FlashToggle menu item flips it and passes the new value to the
		/// camera. The back, menu, success and manual-input exits switch the light off when it is
		/// true.
		/// </summary>
		bool b;
		/// <summary>
		/// Pattern-solver mode flags from the "To" and "From" intent extras. Either one changes
		/// back navigation, removes a menu item, accepts a solved-looking state, and decides where
		/// a solved scan is sent.
		/// </summary>
		bool ToPattern, FromPattern;

		/// <summary>
		/// Six hex colors the sampled pixels are matched against. The fixed order green, orange,
		/// blue, red, yellow, white is what ClosestColor and the popup handlers rely on, so the
		/// slot index doubles as the face color.
		/// </summary>
		public List<string> validColors;
		/// <summary>
		/// Static and shared with the Listen touch handler. It becomes true once a scan-button
		/// press has slid off the button, so the following Up does not scan, and it is cleared by
		/// that Up.
		/// </summary>
		public static bool PressCancelled;
		protected override void OnDestroy()
		{
			// Silver ends Scanner's while loop, so the sampling thread exits after its current
			// pass before the camera is closed.
			ScanFace = Color.Silver;
			CustomCameraView.CloseCamera();
			base.OnDestroy();
		}
		protected override void OnPause()
		{
			// The camera is released whenever the activity leaves the foreground; OnResume starts
			// it again.
			CustomCameraView.CloseCamera();
			base.OnPause();
		}
		protected override void OnResume()
		{
			// Restarts the back camera to pair with CloseCamera in OnPause.
			CrossCustomCamera.Current.CustomCameraView.Start(Plugin.CustomCamera.Abstractions.CameraSelection.Back);
			// The palette is rebuilt on each resume, so any slot recalibrated through the sticker
			// popup before a pause is replaced by the saved settings. With a custom scheme on
			// palette 0 the scheme colors are used. Otherwise six entries are sliced from the flat
			// ValidColors list, so palette 2 takes entries 12 through 17. The list is copied, so
			// popup edits never reach Settings. If anything throws, validColors keeps its previous
			// value.
			try
			{
				validColors =
					new List<string>(Settings.UserPeferences.CustomSchemeEnabled &&
									 Settings.UserPeferences.SelectedPalette == 0
										? Settings.Properties.SchemeColors
										: Settings.Properties.ValidColors.GetRange(
											  Settings.UserPeferences.SelectedPalette * 6, 6));
			}
			catch { }
			// Publishes the preview size on MainActivity's static fields;
			// ViewTreeObserver_GlobalLayout writes the same values after the first layout.
			MainActivity.tW = CamView.Width;
			MainActivity.tH = CamView.Height;
			base.OnResume();
		}
		public override void OnBackPressed()
		{
			// b tracks whether the light was left on, so it is switched off before any route below
			// leaves this screen.
			if (b)
				CustomCameraView.SetFlashLight(false);
			// Routes back to the screen this one was opened from. The pattern solver gets WithData
			// and both states from the incoming intent unchanged. A new pattern returns to
			// PreDefinedPatterns with GotoCust set. A shortcut launch returns to the splash
			// screen. Anything else takes the default back behavior.
			if (FromPattern||ToPattern)
			{
				StartActivity(new Intent(this,typeof(PatternSolver)).PutExtra("WithData",true).PutExtra("FromState",Intent.GetStringExtra("FromState")).PutExtra("ToState",Intent.GetStringExtra("ToState")));
				Finish();
			}
			else if (NewPattern)
			{
				StartActivity(new Intent(this, typeof(PreDefinedPatterns)).PutExtra("ToState",Intent.GetStringExtra("ToState")).PutExtra("FromState",Intent.GetStringExtra("FromState")).PutExtra("To", true).PutExtra("GotoCust", true));
				Finish();
			}
			else if (Intent.GetBooleanExtra("FromShortcut", false))
			{
				StartActivity(new Intent(this, typeof(SplashActivity)).PutExtra("FromShortcutBack", true));
				Finish();
			}
			else
				base.OnBackPressed();
		}
		/// <summary>
		/// Builds the screen and wires every handler, then starts the camera, the sampling thread
		/// and a posted layout pass. The first-run dialog follows about one second later.
		/// </summary>
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);

			// Create your application here
			SetContentView(Resource.Layout.Camera_Input);
			ActionBar.Hide();

			RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;

			try
			{
				// Same palette selection as in OnResume, which runs after OnCreate and rebuilds
				// the list again.
				validColors =
					new List<string>(Settings.UserPeferences.CustomSchemeEnabled &&
									 Settings.UserPeferences.SelectedPalette == 0
										? Settings.Properties.SchemeColors
										: Settings.Properties.ValidColors.GetRange(
											  Settings.UserPeferences.SelectedPalette * 6, 6));
			}
			catch { }
			// The three mode flags come from the launching intent; a missing extra reads as false,
			// which means normal scanning.
			ToPattern = Intent.GetBooleanExtra("To",false);
			FromPattern = Intent.GetBooleanExtra("From",false);
			NewPattern = Intent.GetBooleanExtra("New",false);

			CamCubeHolder = FindViewById<LinearLayout>(Resource.Id.integCubeHolder);
			ScanFaceCup = FindViewById(Resource.Id.ScanFaceCup);
			tf = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Regular.ttf");
			// The back arrow goes through ButtonAnimator, which calls OnBackPressed, so the same
			// routing and flashlight handling apply.
			FindViewById<ImageView>(Resource.Id.ScanUIBackButton).SetOnTouchListener(new ButtonAnimator(this, () => OnBackPressed(), ButtonAnimator.AnimaionStyles.Spotify));

			// The popup content is inflated once, and its six swatches stay bound to the
			// g/o/b/r/y/w handlers for the activity's life.
			View PopUpView = ((LayoutInflater)Android.App.Application.Context.GetSystemService(LayoutInflaterService)).Inflate(Resource.Layout.ColorSelectPop, null);
			Popup = new PopupWindow(PopUpView);
			Popup.AnimationStyle = Resource.Style.PopupAnimation;
			// Elevation exists only from API level 21.
			if ((int)Build.VERSION.SdkInt >= 21)
				Popup.Elevation = 10f;
			Zoomr = AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.gridzoomanim);
			Amma = FindViewById<View>(Resource.Id.TesterView);
			Amma.SetBackgroundColor(Color.Transparent);
			Opts = FindViewById<ImageView>(Resource.Id.ScanUIMenu);
			// Recolors the menu button's ripple. When the background is not a RippleDrawable, the
			// cast throws and the catch keeps the default look.
			try
			{
				((RippleDrawable)Opts.Background).SetColor(
				new ColorStateList(new[] { new[] { 0 } },
				new int[] { Color.Rgb(106, 227, 104) }));
			}
			catch { }
			// The menu is rebuilt on each tap, so its items reflect the current mode and the
			// current face.
			Opts.Click += (object sender, EventArgs e) => {
				PopupMenu P = new PopupMenu(this,Amma);
				P.MenuInflater.Inflate(Resource.Menu.Menu,P.Menu);
				if (FromPattern||ToPattern)
				{
					// The DItem entry is dropped in pattern mode, which shifts the positions of
					// the items after it.
					P.Menu.RemoveItem(Resource.Id.DItem);
				}
				P.MenuItemClick += (object s, PopupMenu.MenuItemClickEventArgs arg) => {
					switch (arg.Item.ItemId)
					{
						case Resource.Id.FlashToggle:
							// On devices without a flash, only a toast is shown and b is left
							// unchanged.
							if (CustomCameraView.isFalshAvailable)
								CustomCameraView.SetFlashLight(b = !b);
							else
								Toast.MakeText(this,"This device doesn't support Falshlight",ToastLength.Short).Show();
							break;
						case Resource.Id.DItem:
							// Both palette items switch the light off and close the camera before
							// starting PaletteSettings and finishing this activity.
							if (b)
								CustomCameraView.SetFlashLight(b = !b);
							CustomCameraView.CloseCamera();
							StartActivity(new Intent(this, typeof(PaletteSettings)).PutExtra("Pop",true).PutExtra("ThrowBack",true));
							Finish();
							break;
						case Resource.Id.PItem:
							if (b)
								CustomCameraView.SetFlashLight(b = !b);
							CustomCameraView.CloseCamera();
							// The pattern states are forwarded along with the From or To flag that
							// matches the current mode.
							if (FromPattern)
							{
								StartActivity(new Intent(this,typeof(PaletteSettings)).PutExtra("ToState",Intent.GetStringExtra("ToState")).PutExtra("FromState",Intent.GetStringExtra("FromState")).PutExtra("From",true));
							}
							else if (ToPattern)
							{
								StartActivity(new Intent(this, typeof(PaletteSettings)).PutExtra("ToState", Intent.GetStringExtra("ToState")).PutExtra("FromState", Intent.GetStringExtra("FromState")).PutExtra("To", true));
							}
							else
							{
								StartActivity(new Intent(this, typeof(PaletteSettings)).PutExtra("ThrowBack",true));
							}
							Finish();
							break;
						case Resource.Id.SFItem:
							// Jumps back to green from any later face. jj is how many faces the
							// panels must travel right. On blue, jj is 2, so every panel moves two
							// screen widths right and the marker two slot widths left. On green
							// the handler returns and nothing moves. All pinned flags are cleared,
							// while letters already written into CubeState stay until Scanner
							// overwrites them.
							int jj = 0;
							if (ScanFace == Color.Green)
							{
								return;
							}
							else if (ScanFace == Color.Orange)
							{
								jj = 1;
							}
							else if (ScanFace == Color.Blue)
							{
								jj = 2;
							}
							else if (ScanFace == Color.Red)
							{
								jj = 3;
							}
							else if (ScanFace == Color.Yellow)
							{
								jj = 4;
							}
							else if (ScanFace == Color.White)
							{
								jj = 5;
							}
							// ScanFace is reset before the animations start, so the next Scanner
							// pass already writes into the green stickers.
							ScanFace = Color.Green;

							GreenFace.Animate().XBy(jj * Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
							OrangeFace.Animate().XBy(jj * Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
							BlueFace.Animate().XBy(jj * Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
							RedFace.Animate().XBy(jj * Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
							YellowFace.Animate().XBy(jj * Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
							WhiteFace.Animate().XBy(jj * Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();

							ScanFaceCup.Animate().XBy(-jj * ScanFaceCup.Width).SetDuration(500).Start();

							ResetFixes();
							break;
					}
				};
				// A marker at X 0 means green is current, so one menu item is disabled. Its
				// position is 2 when the item above was removed for pattern mode and 3 otherwise.
				if (ScanFaceCup.GetX() == 0)
				{
					if (ToPattern||FromPattern)
					{
						P.Menu.GetItem(2).SetEnabled(false);
					}
					else
					{
						P.Menu.GetItem(3).SetEnabled(false);
					}
				}
				P.Show();
			};

			// The order of these adds defines the Bars indices that ViewTreeObserver_GlobalLayout
			// relies on.
			Bars.Add(FindViewById(Resource.Id.LeftRightUp));

			Bars.Add(FindViewById(Resource.Id.LeftRightMiddle));

			Bars.Add(FindViewById(Resource.Id.LeftRightDown));

			Bars.Add(FindViewById(Resource.Id.LeftRightBottom));

			Bars.Add(FindViewById(Resource.Id.UpDownLeft));

			Bars.Add(FindViewById(Resource.Id.UpDownMiddle));

			Bars.Add(FindViewById(Resource.Id.UpDownRight));

			Bars.Add(FindViewById(Resource.Id.UpDownBottom));

			// With a custom scheme the swatches are painted in the scheme colors. Either way, each
			// swatch is bound to the handler for its fixed palette slot.
			if (Settings.UserPeferences.CustomSchemeEnabled)
			{
				ImageView gPop = PopUpView.FindViewById<ImageView>(Resource.Id.gPop);
				ImageView oPop = PopUpView.FindViewById<ImageView>(Resource.Id.oPop);
				ImageView bPop = PopUpView.FindViewById<ImageView>(Resource.Id.bPop);
				ImageView rPop = PopUpView.FindViewById<ImageView>(Resource.Id.rPop);
				ImageView yPop = PopUpView.FindViewById<ImageView>(Resource.Id.yPop);
				ImageView wPop = PopUpView.FindViewById<ImageView>(Resource.Id.wPop);
				gPop.SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[0]));
				oPop.SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[1]));
				bPop.SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[2]));
				rPop.SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[3]));
				yPop.SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[4]));
				wPop.SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[5]));
				gPop.Click += gPop_Cilck;
				oPop.Click += oPop_Cilck;
				bPop.Click += bPop_Cilck;
				rPop.Click += rPop_Cilck;
				yPop.Click += yPop_Cilck;
				wPop.Click += wPop_Cilck;
			}
			else
			{
				PopUpView.FindViewById<ImageView>(Resource.Id.gPop).Click += gPop_Cilck;
				PopUpView.FindViewById<ImageView>(Resource.Id.oPop).Click += oPop_Cilck;
				PopUpView.FindViewById<ImageView>(Resource.Id.bPop).Click += bPop_Cilck;
				PopUpView.FindViewById<ImageView>(Resource.Id.rPop).Click += rPop_Cilck;
				PopUpView.FindViewById<ImageView>(Resource.Id.yPop).Click += yPop_Cilck;
				PopUpView.FindViewById<ImageView>(Resource.Id.wPop).Click += wPop_Cilck;
			}

			// Sticker views are looked up one by one; the view _N is the sticker stored at
			// CubeState[N-1].
			_1 = (ImageView)FindViewById(Resource.Id._1);
			_2 = (ImageView)FindViewById(Resource.Id._2);
			_3 = (ImageView)FindViewById(Resource.Id._3);
			_4 = (ImageView)FindViewById(Resource.Id._4);
			_6 = (ImageView)FindViewById(Resource.Id._6);
			_7 = (ImageView)FindViewById(Resource.Id._7);
			_8 = (ImageView)FindViewById(Resource.Id._8);
			_9 = (ImageView)FindViewById(Resource.Id._9);
			_10 = (ImageView)FindViewById(Resource.Id._10);
			_11 = (ImageView)FindViewById(Resource.Id._11);
			_12 = (ImageView)FindViewById(Resource.Id._12);
			_13 = (ImageView)FindViewById(Resource.Id._13);
			_15 = (ImageView)FindViewById(Resource.Id._15);
			_16 = (ImageView)FindViewById(Resource.Id._16);
			_17 = (ImageView)FindViewById(Resource.Id._17);
			_18 = (ImageView)FindViewById(Resource.Id._18);
			_19 = (ImageView)FindViewById(Resource.Id._19);
			_20 = (ImageView)FindViewById(Resource.Id._20);
			_21 = (ImageView)FindViewById(Resource.Id._21);
			_22 = (ImageView)FindViewById(Resource.Id._22);
			_24 = (ImageView)FindViewById(Resource.Id._24);
			_25 = (ImageView)FindViewById(Resource.Id._25);
			_26 = (ImageView)FindViewById(Resource.Id._26);
			_27 = (ImageView)FindViewById(Resource.Id._27);
			_28 = (ImageView)FindViewById(Resource.Id._28);
			_29 = (ImageView)FindViewById(Resource.Id._29);
			_30 = (ImageView)FindViewById(Resource.Id._30);
			_31 = (ImageView)FindViewById(Resource.Id._31);
			_33 = (ImageView)FindViewById(Resource.Id._33);
			_34 = (ImageView)FindViewById(Resource.Id._34);
			_35 = (ImageView)FindViewById(Resource.Id._35);
			_36 = (ImageView)FindViewById(Resource.Id._36);
			_37 = (ImageView)FindViewById(Resource.Id._37);
			_38 = (ImageView)FindViewById(Resource.Id._38);
			_39 = (ImageView)FindViewById(Resource.Id._39);
			_40 = (ImageView)FindViewById(Resource.Id._40);
			_42 = (ImageView)FindViewById(Resource.Id._42);
			_43 = (ImageView)FindViewById(Resource.Id._43);
			_44 = (ImageView)FindViewById(Resource.Id._44);
			_45 = (ImageView)FindViewById(Resource.Id._45);
			_46 = (ImageView)FindViewById(Resource.Id._46);
			_47 = (ImageView)FindViewById(Resource.Id._47);
			_48 = (ImageView)FindViewById(Resource.Id._48);
			_49 = (ImageView)FindViewById(Resource.Id._49);
			_51 = (ImageView)FindViewById(Resource.Id._51);
			_52 = (ImageView)FindViewById(Resource.Id._52);
			_53 = (ImageView)FindViewById(Resource.Id._53);
			_54 = (ImageView)FindViewById(Resource.Id._54);
			// A custom scheme also tints C1 to C6 with scheme slots 0 to 5 and paints the OC1 to
			// OC24 strips, each from a fixed scheme slot.
			if (Settings.UserPeferences.CustomSchemeEnabled)
			{
				ViewCompat.SetBackgroundTintList(
					FindViewById(Resource.Id.C1),
					ColorStateList.ValueOf(Color.ParseColor(Settings.Properties.SchemeColors[0])));
				ViewCompat.SetBackgroundTintList(
					FindViewById(Resource.Id.C2),
					ColorStateList.ValueOf(Color.ParseColor(Settings.Properties.SchemeColors[1])));
				ViewCompat.SetBackgroundTintList(
					FindViewById(Resource.Id.C3),
					ColorStateList.ValueOf(Color.ParseColor(Settings.Properties.SchemeColors[2])));
				ViewCompat.SetBackgroundTintList(
					FindViewById(Resource.Id.C4),
					ColorStateList.ValueOf(Color.ParseColor(Settings.Properties.SchemeColors[3])));
				ViewCompat.SetBackgroundTintList(
					FindViewById(Resource.Id.C5),
					ColorStateList.ValueOf(Color.ParseColor(Settings.Properties.SchemeColors[4])));
				ViewCompat.SetBackgroundTintList(
					FindViewById(Resource.Id.C6),
					ColorStateList.ValueOf(Color.ParseColor(Settings.Properties.SchemeColors[5])));
				FindViewById<ImageView>(Resource.Id.OC1).SetBackgroundColor(
					Color.ParseColor(Settings.Properties.SchemeColors[4]));
				FindViewById<ImageView>(Resource.Id.OC2).SetBackgroundColor(
					Color.ParseColor(Settings.Properties.SchemeColors[3]));
				FindViewById<ImageView>(Resource.Id.OC3).SetBackgroundColor(
					Color.ParseColor(Settings.Properties.SchemeColors[1]));
				FindViewById<ImageView>(Resource.Id.OC4).SetBackgroundColor(
					Color.ParseColor(Settings.Properties.SchemeColors[5]));
				FindViewById<ImageView>(Resource.Id.OC5).SetBackgroundColor(
					Color.ParseColor(Settings.Properties.SchemeColors[4]));
				FindViewById<ImageView>(Resource.Id.OC6).SetBackgroundColor(
					Color.ParseColor(Settings.Properties.SchemeColors[0]));
				FindViewById<ImageView>(Resource.Id.OC7).SetBackgroundColor(
					Color.ParseColor(Settings.Properties.SchemeColors[2]));
				FindViewById<ImageView>(Resource.Id.OC8).SetBackgroundColor(
					Color.ParseColor(Settings.Properties.SchemeColors[5]));
				FindViewById<ImageView>(Resource.Id.OC9).SetBackgroundColor(
					Color.ParseColor(Settings.Properties.SchemeColors[4]));
				FindViewById<ImageView>(Resource.Id.OC10).SetBackgroundColor(
					Color.ParseColor(Settings.Properties.SchemeColors[1]));
				FindViewById<ImageView>(Resource.Id.OC11).SetBackgroundColor(
					Color.ParseColor(Settings.Properties.SchemeColors[3]));
				FindViewById<ImageView>(Resource.Id.OC12).SetBackgroundColor(
					Color.ParseColor(Settings.Properties.SchemeColors[5]));
				FindViewById<ImageView>(Resource.Id.OC13).SetBackgroundColor(
					Color.ParseColor(Settings.Properties.SchemeColors[4]));
				FindViewById<ImageView>(Resource.Id.OC14).SetBackgroundColor(
					Color.ParseColor(Settings.Properties.SchemeColors[2]));
				FindViewById<ImageView>(Resource.Id.OC15).SetBackgroundColor(
					Color.ParseColor(Settings.Properties.SchemeColors[0]));
				FindViewById<ImageView>(Resource.Id.OC16).SetBackgroundColor(
					Color.ParseColor(Settings.Properties.SchemeColors[5]));
				FindViewById<ImageView>(Resource.Id.OC17).SetBackgroundColor(
					Color.ParseColor(Settings.Properties.SchemeColors[1]));
				FindViewById<ImageView>(Resource.Id.OC18).SetBackgroundColor(
					Color.ParseColor(Settings.Properties.SchemeColors[2]));
				FindViewById<ImageView>(Resource.Id.OC19).SetBackgroundColor(
					Color.ParseColor(Settings.Properties.SchemeColors[0]));
				FindViewById<ImageView>(Resource.Id.OC20).SetBackgroundColor(
					Color.ParseColor(Settings.Properties.SchemeColors[3]));
				FindViewById<ImageView>(Resource.Id.OC21).SetBackgroundColor(
					Color.ParseColor(Settings.Properties.SchemeColors[3]));
				FindViewById<ImageView>(Resource.Id.OC22).SetBackgroundColor(
					Color.ParseColor(Settings.Properties.SchemeColors[2]));
				FindViewById<ImageView>(Resource.Id.OC23).SetBackgroundColor(
					Color.ParseColor(Settings.Properties.SchemeColors[0]));
				FindViewById<ImageView>(Resource.Id.OC24).SetBackgroundColor(
					Color.ParseColor(Settings.Properties.SchemeColors[1]));
			}
			// Each sticker's handler only records its number and opens the shared popup; the color
			// choice happens in the swatch handlers.
			_1.Click += _1_Click;
			_2.Click += _2_Click;
			_3.Click += _3_Click;
			_4.Click += _4_Click;
			_6.Click += _6_Click;
			_7.Click += _7_Click;
			_8.Click += _8_Click;
			_9.Click += _9_Click;
			_10.Click += _10_Click;
			_11.Click += _11_Click;
			_12.Click += _12_Click;
			_13.Click += _13_Click;
			_15.Click += _15_Click;
			_16.Click += _16_Click;
			_17.Click += _17_Click;
			_18.Click += _18_Click;
			_19.Click += _19_Click;
			_20.Click += _20_Click;
			_21.Click += _21_Click;
			_22.Click += _22_Click;
			_24.Click += _24_Click;
			_25.Click += _25_Click;
			_26.Click += _26_Click;
			_27.Click += _27_Click;
			_28.Click += _28_Click;
			_29.Click += _29_Click;
			_30.Click += _30_Click;
			_31.Click += _31_Click;
			_33.Click += _33_Click;
			_34.Click += _34_Click;
			_35.Click += _35_Click;
			_36.Click += _36_Click;
			_37.Click += _37_Click;
			_38.Click += _38_Click;
			_39.Click += _39_Click;
			_40.Click += _40_Click;
			_42.Click += _42_Click;
			_43.Click += _43_Click;
			_44.Click += _44_Click;
			_45.Click += _45_Click;
			_46.Click += _46_Click;
			_47.Click += _47_Click;
			_48.Click += _48_Click;
			_49.Click += _49_Click;
			_51.Click += _51_Click;
			_52.Click += _52_Click;
			_53.Click += _53_Click;
			_54.Click += _54_Click;

			GreenFace = FindViewById<LinearLayout>(Resource.Id.GreenEnclosingLayout);
			OrangeFace = FindViewById<LinearLayout>(Resource.Id.OrangeEnclosingLayout);
			BlueFace = FindViewById<LinearLayout>(Resource.Id.BlueEnclosingLayout);
			RedFace = FindViewById<LinearLayout>(Resource.Id.RedEnclosingLayout);
			YellowFace = FindViewById<LinearLayout>(Resource.Id.YellowEnclosingLayout);
			WhiteFace = FindViewById<LinearLayout>(Resource.Id.WhiteEnclosingLayout);
			// The preview view is stored in the static field read by Scanner, OnResume and the
			// layout pass.
			CamView = FindViewById<CustomCameraView>(Resource.Id.powerfulCameraView);
			ScanButton = FindViewById<Button>(Resource.Id.ScanButton);
			// The scan button uses a raw touch listener, Listen, instead of Click, so a press that
			// slides off the button can be cancelled. The sticker holder gets the swipe handler.
			ScanButton.SetOnTouchListener(new Listen(this));
			CamCubeHolder.SetOnTouchListener(new ListenToSwipe(this));
			ScanButton.SetTypeface(Typeface.CreateFromAsset(Assets, "fonts/Sansation-Bold.ttf"), TypefaceStyle.Bold);
			ScanButton.SetTextSize(ComplexUnitType.Sp, 19);
			ScanButton.SetTextColor(Color.White);

			// Starts the back camera now; OnResume calls Start again right after OnCreate.
			CrossCustomCamera.Current.CustomCameraView.Start(Plugin.CustomCamera.Abstractions.CameraSelection.Back);
			// Scanner runs on its own thread and spins until the layout pass below has finished.
			new Thread(new ThreadStart(Scanner)).Start();
			// Posting to the root view defers the sizing until after the first layout pass, when
			// view heights are no longer zero.
			FindViewById<LinearLayout>(Resource.Id.RootLayout).Post(() => ViewTreeObserver_GlobalLayout());

			// Waits about one second off the UI thread, then shows the first-run dialog on the UI
			// thread.
			Task.Factory.StartNew(() => Thread.Sleep(1000)).ContinueWith((Task b) => RunOnUiThread(() => IsFirst()));
		}
		/// <summary>
		/// Shows the calibration prompt only while the user has neither calibrated nor ticked the
		/// do-not-ask box.
		/// </summary>
		void IsFirst()
		{
			if (!Settings.UserPeferences.NoCalibFlag && !Settings.Stats.Calibrated)
			{
				// ok stays true unless Calibrate is chosen, so the tutorial is not queued when the
				// activity is leaving for PaletteSettings.
				bool ok = true;
				View layout = LayoutInflater.Inflate(Resource.Layout.IntroDlg, null);
				var alert = new AlertDialog.Builder(this);
				alert.SetView(layout);
				AlertDialog a = alert.Create();
				a.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
				TextView Title = layout.FindViewById<TextView>(Resource.Id.qustTitle);
				Title.SetTextSize(ComplexUnitType.Sp, 20);
				Title.SetTypeface(tf, TypefaceStyle.Bold);
				TextView Message = layout.FindViewById<TextView>(Resource.Id.questionText);
				Message.SetTextSize(ComplexUnitType.Sp, 14);
				Message.SetTypeface(tf, TypefaceStyle.Bold);
				TextView Doit = layout.FindViewById<TextView>(Resource.Id.Proceed);
				try
				{
					((RippleDrawable)Doit.Background).SetColor(
						new ColorStateList(new[] { new[] { 0 } },
										   new int[] { Color.Rgb(106, 227, 104) }));
				}
				catch { }
				Doit.SetTextSize(ComplexUnitType.Sp, 13);
				Doit.SetTypeface(tf, TypefaceStyle.Bold);
				// Proceed only closes the dialog; the dismiss handler decides whether the tutorial
				// follows.
				Doit.Click += (object sender, EventArgs e) => {
					if (!IsFinishing)
						a.Dismiss();
				};
				TextView Calibrate = layout.FindViewById<TextView>(Resource.Id.Calibrate);
				try
				{
					((RippleDrawable)Calibrate.Background).SetColor(
						new ColorStateList(new[] { new[] { 0 } },
										   new int[] { Color.Rgb(106, 227, 104) }));
				}
				catch { }
				Calibrate.SetTextSize(ComplexUnitType.Sp, 13);
				Calibrate.SetTypeface(tf, TypefaceStyle.Bold);
				// Calibrate clears ok before dismissing, because the dismiss handler runs on that
				// call and reads it.
				Calibrate.Click += (object sender, EventArgs e) => {
					ok = false;
					if (!IsFinishing)
						a.Dismiss();
					StartActivity(new Intent(this,typeof(PaletteSettings)).PutExtra("Pop",true));
					Finish();
				};
				CheckBox checkBox= layout.FindViewById<CheckBox>(Resource.Id.checkBox1);
				checkBox.SetTextSize(ComplexUnitType.Sp,14);
				checkBox.SetTypeface(tf,TypefaceStyle.Bold);
				// The preference is saved on every toggle rather than on dismissal, and save
				// errors are ignored.
				checkBox.CheckedChange += (sender,e)=>
				{
					Settings.UserPeferences.NoCalibFlag = checkBox.Checked;
					try
					{
						Settings.Save();
					}
					catch{}
				};
				// The tutorial follows one second after dismissal, and only on a normal-mode visit
				// before it was ever shown.
				a.DismissEvent += (sender,e)=>
				{
					if (!Settings.Stats.ScanTutored && ok && !FromPattern && !ToPattern)
					{
						Task.Factory.StartNew(() => Thread.Sleep(1000)).ContinueWith(
						   (Task c) => RunOnUiThread(() => TutorScan()));
					}
				};
				if (!IsFinishing)
					a.Show();
			}
		}
		/// <summary>
		/// A three-page tutorial. The page strip is widened to three page widths and slid by one
		/// page width per Next or Back, with i holding the page index from 0 to 2.
		/// </summary>
		void TutorScan()
		{
			int i = 0;
			int LocW = 0;
			// A local font that shadows the field of the same name for the rest of this method.
			Typeface tf = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Regular.ttf");
			ColorStateList colorStateList = new ColorStateList(new[] { new[] { 0 } },
													  new int[] { Color.Rgb(106, 227, 104) });
			View layout = LayoutInflater.Inflate(Resource.Layout.ScanTutor, null);
			var alert = new AlertDialog.Builder(this);
			alert.SetView(layout);
			alert.SetCancelable(false);
			AlertDialog a = alert.Create();
			a.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
			TextView Tip = layout.FindViewById<TextView>(Resource.Id.tutorTItle);
			Tip.SetTextSize(ComplexUnitType.Sp, 16);
			Tip.SetTypeface(tf, TypefaceStyle.Bold);
			Tip = layout.FindViewById<TextView>(Resource.Id.tutorTip);
			Tip.SetTextSize(ComplexUnitType.Sp, 13);
			Tip.SetTypeface(tf, TypefaceStyle.Bold);
			TextView TutLine1 = layout.FindViewById<TextView>(Resource.Id.Line1);
			TutLine1.SetTextSize(ComplexUnitType.Sp, 15);
			TutLine1.SetTypeface(tf, TypefaceStyle.Bold);
			TextView TutLine2 = layout.FindViewById<TextView>(Resource.Id.Line2);
			TutLine2.SetTextSize(ComplexUnitType.Sp, 15);
			TutLine2.SetTypeface(tf, TypefaceStyle.Bold);
			TextView TutLine3 = layout.FindViewById<TextView>(Resource.Id.Line3);
			TutLine3.SetTextSize(ComplexUnitType.Sp, 15);
			TutLine3.SetTypeface(tf, TypefaceStyle.Bold);
			TextView Butt1 = layout.FindViewById<TextView>(Resource.Id.butt1);
			try
			{
				((RippleDrawable)Butt1.Background).SetColor((colorStateList));
			}
			catch { }
			Butt1.SetTextSize(ComplexUnitType.Sp, 13);
			Butt1.SetTypeface(tf, TypefaceStyle.Bold);
			TextView Butt2 = layout.FindViewById<TextView>(Resource.Id.butt2);
			try
			{
				((RippleDrawable)Butt2.Background).SetColor((colorStateList));
			}
			catch { }
			Butt2.SetTextSize(ComplexUnitType.Sp, 13);
			Butt2.SetTypeface(tf, TypefaceStyle.Bold);
			LinearLayout HolderToAnimate = layout.FindViewById<LinearLayout>(Resource.Id.holder);
			// View.Animate returns the same animator object for a view, so this listener also
			// receives the slides started by the buttons below. It clears IntroAnimating when each
			// slide ends.
			HolderToAnimate.Animate().SetListener(new ListenIntro());
			// LocW is read after layout, when the holder has its single-page width, and the holder
			// is then set to three times that; 900 px becomes 2700 px.
			layout.FindViewById<LinearLayout>(Resource.Id.holder).Post(() =>
			{
				LocW = HolderToAnimate.Width;
				HolderToAnimate.LayoutParameters.Width = LocW * 3;
			});
			// Next: from page 0 it reveals Back and slides one page left; from page 1 it slides
			// again and relabels itself Dismiss; on page 2 it closes the dialog.
			Butt2.Click += (object sender, EventArgs e) => {
				if (IntroAnimating)
					return;
				IntroAnimating = true;
				if (i == 0)
				{
					Butt1.Visibility = ViewStates.Visible;
					HolderToAnimate.Animate().XBy(-LocW).SetDuration(350).Start();
					Tip.Text = "2/3";
					i++;
				}
				else if (i == 1)
				{
					HolderToAnimate.Animate().XBy(-LocW).SetDuration(350).Start();
					Butt2.Text = "Dismiss";
					Tip.Text = "3/3";
					i++;
				}
				else if (i == 2)
				{
					if (!IsFinishing)
						a.Dismiss();
				}
			};
			// Back reverses the steps. From page 2 it restores the Next label; from page 1 it
			// hides itself again, since page 0 has no previous page.
			Butt1.Click += (object sender, EventArgs e) =>
			{
				if (IntroAnimating)
					return;
				IntroAnimating = true;
				if (i == 2)
				{
					Butt2.Text = "Next";
					Tip.Text = "2/3";
					HolderToAnimate.Animate().XBy(LocW).SetDuration(350).Start();
					i--;
				}
				else if (i == 1)
				{
					Tip.Text = "1/3";
					Butt1.Visibility = ViewStates.Gone;
					HolderToAnimate.Animate().XBy(LocW).SetDuration(350).Start();
					i--;
				}
			};
			// The static flag may still be true from an earlier dialog or activity, so it is
			// cleared before the first tap can be handled.
			IntroAnimating = false;
			if (!IsFinishing)
				a.Show();
			// The tutorial is marked as seen as soon as it is shown, whether or not the user pages
			// through it.
			Settings.Stats.ScanTutored = true;
			try
			{
				Settings.Save();
			}
			catch { }
		}
		/// <summary>
		/// Clears every pinned flag so Scanner overwrites all stickers again on later passes.
		/// CubeState itself is left as it is.
		/// </summary>
		void ResetFixes()
		{
			_1_Fixed = false;
			_2_Fixed = false;
			_3_Fixed = false;
			_4_Fixed = false;
			_6_Fixed = false;
			_7_Fixed = false;
			_8_Fixed = false;
			_9_Fixed = false;
			_10_Fixed = false;
			_11_Fixed = false;
			_12_Fixed = false;
			_13_Fixed = false;
			_15_Fixed = false;
			_16_Fixed = false;
			_17_Fixed = false;
			_18_Fixed = false;
			_19_Fixed = false;
			_20_Fixed = false;
			_21_Fixed = false;
			_22_Fixed = false;
			_24_Fixed = false;
			_25_Fixed = false;
			_26_Fixed = false;
			_27_Fixed = false;
			_28_Fixed = false;
			_29_Fixed = false;
			_30_Fixed = false;
			_31_Fixed = false;
			_33_Fixed = false;
			_34_Fixed = false;
			_35_Fixed = false;
			_36_Fixed = false;
			_37_Fixed = false;
			_38_Fixed = false;
			_39_Fixed = false;
			_40_Fixed = false;
			_42_Fixed = false;
			_43_Fixed = false;
			_44_Fixed = false;
			_45_Fixed = false;
			_46_Fixed = false;
			_47_Fixed = false;
			_48_Fixed = false;
			_49_Fixed = false;
			_51_Fixed = false;
			_52_Fixed = false;
			_53_Fixed = false;
			_54_Fixed = false;
		}
		/// <summary>
		/// Pins the tapped sticker to white. The first switch recalibrates palette slot 5 from the
		/// live sample at the same grid position, which is (ActivePop - 1) % 9 + 1, so stickers 2,
		/// 11, 20, 29, 38 and 47 all use p2. The second switch marks the sticker fixed and tints it
		/// with the canonical white, which SetBackTint swaps for the scheme color when a scheme is
		/// on.
		/// </summary>
		void wPop_Cilck(object sender, EventArgs e)
		{
			switch (ActivePop)
			{
				case 1:
				case 10:
				case 19:
				case 28:
				case 37:
				case 46:
					// Only the low 24 bits of the ARGB sample are kept, and X6 pads to six hex
					// digits: a sample of 0xFF00000A becomes "#00000A".
					validColors[5] = string.Format("#{0:X6}", 0xFFFFFF & p1);
					break;
				case 2:
				case 11:
				case 20:
				case 29:
				case 38:
				case 47:
					validColors[5] = string.Format("#{0:X6}", 0xFFFFFF & p2);
					break;
				case 3:
				case 12:
				case 21:
				case 30:
				case 39:
				case 48:
					validColors[5] = string.Format("#{0:X6}", 0xFFFFFF & p3);
					break;
				case 4:
				case 13:
				case 22:
				case 31:
				case 40:
				case 49:
					validColors[5] = string.Format("#{0:X6}", 0xFFFFFF & p4);
					break;
				case 6:
				case 15:
				case 24:
				case 33:
				case 42:
				case 51:
					validColors[5] = string.Format("#{0:X6}", 0xFFFFFF & p6);
					break;
				case 7:
				case 16:
				case 25:
				case 34:
				case 43:
				case 52:
					validColors[5] = string.Format("#{0:X6}", 0xFFFFFF & p7);
					break;
				case 8:
				case 17:
				case 26:
				case 35:
				case 44:
				case 53:
					validColors[5] = string.Format("#{0:X6}", 0xFFFFFF & p8);
					break;
				case 9:
				case 18:
				case 27:
				case 36:
				case 45:
				case 54:
					validColors[5] = string.Format("#{0:X6}", 0xFFFFFF & p9);
					break;
			}

			// The view and the pinned flag are picked by the full sticker number, not by the grid
			// position used above.
			switch (ActivePop)
			{
				case 1:
					_1_Fixed = true;
					SetBackTint(_1, Color.Rgb(255, 255, 255));
					break;
				case 2:
					_2_Fixed = true;
					SetBackTint(_2, Color.Rgb(255, 255, 255));
					break;
				case 3:
					_3_Fixed = true;
					SetBackTint(_3, Color.Rgb(255, 255, 255));
					break;
				case 4:
					_4_Fixed = true;
					SetBackTint(_4, Color.Rgb(255, 255, 255));
					break;
				case 6:
					_6_Fixed = true;
					SetBackTint(_6, Color.Rgb(255, 255, 255));
					break;
				case 7:
					_7_Fixed = true;
					SetBackTint(_7, Color.Rgb(255, 255, 255));
					break;
				case 8:
					_8_Fixed = true;
					SetBackTint(_8, Color.Rgb(255, 255, 255));
					break;
				case 9:
					_9_Fixed = true;
					SetBackTint(_9, Color.Rgb(255, 255, 255));
					break;
				case 10:
					_10_Fixed = true;
					SetBackTint(_10, Color.Rgb(255, 255, 255));
					break;
				case 11:
					_11_Fixed = true;
					SetBackTint(_11, Color.Rgb(255, 255, 255));
					break;
				case 12:
					_12_Fixed = true;
					SetBackTint(_12, Color.Rgb(255, 255, 255));
					break;
				case 13:
					_13_Fixed = true;
					SetBackTint(_13, Color.Rgb(255, 255, 255));
					break;
				case 15:
					_15_Fixed = true;
					SetBackTint(_15, Color.Rgb(255, 255, 255));
					break;
				case 16:
					_16_Fixed = true;
					SetBackTint(_16, Color.Rgb(255, 255, 255));
					break;
				case 17:
					_17_Fixed = true;
					SetBackTint(_17, Color.Rgb(255, 255, 255));
					break;
				case 18:
					_18_Fixed = true;
					SetBackTint(_18, Color.Rgb(255, 255, 255));
					break;
				case 19:
					_19_Fixed = true;
					SetBackTint(_19, Color.Rgb(255, 255, 255));
					break;
				case 20:
					_20_Fixed = true;
					SetBackTint(_20, Color.Rgb(255, 255, 255));
					break;
				case 21:
					_21_Fixed = true;
					SetBackTint(_21, Color.Rgb(255, 255, 255));
					break;
				case 22:
					_22_Fixed = true;
					SetBackTint(_22, Color.Rgb(255, 255, 255));
					break;
				case 24:
					_24_Fixed = true;
					SetBackTint(_24, Color.Rgb(255, 255, 255));
					break;
				case 25:
					_25_Fixed = true;
					SetBackTint(_25, Color.Rgb(255, 255, 255));
					break;
				case 26:
					_26_Fixed = true;
					SetBackTint(_26, Color.Rgb(255, 255, 255));
					break;
				case 27:
					_27_Fixed = true;
					SetBackTint(_27, Color.Rgb(255, 255, 255));
					break;
				case 28:
					_28_Fixed = true;
					SetBackTint(_28, Color.Rgb(255, 255, 255));
					break;
				case 29:
					_29_Fixed = true;
					SetBackTint(_29, Color.Rgb(255, 255, 255));
					break;
				case 30:
					_30_Fixed = true;
					SetBackTint(_30, Color.Rgb(255, 255, 255));
					break;
				case 31:
					_31_Fixed = true;
					SetBackTint(_31, Color.Rgb(255, 255, 255));
					break;
				case 33:
					_33_Fixed = true;
					SetBackTint(_33, Color.Rgb(255, 255, 255));
					break;
				case 34:
					_34_Fixed = true;
					SetBackTint(_34, Color.Rgb(255, 255, 255));
					break;
				case 35:
					_35_Fixed = true;
					SetBackTint(_35, Color.Rgb(255, 255, 255));
					break;
				case 36:
					_36_Fixed = true;
					SetBackTint(_36, Color.Rgb(255, 255, 255));
					break;
				case 37:
					_37_Fixed = true;
					SetBackTint(_37, Color.Rgb(255, 255, 255));
					break;
				case 38:
					_38_Fixed = true;
					SetBackTint(_38, Color.Rgb(255, 255, 255));
					break;
				case 39:
					_39_Fixed = true;
					SetBackTint(_39, Color.Rgb(255, 255, 255));
					break;
				case 40:
					_40_Fixed = true;
					SetBackTint(_40, Color.Rgb(255, 255, 255));
					break;
				case 42:
					_42_Fixed = true;
					SetBackTint(_42, Color.Rgb(255, 255, 255));
					break;
				case 43:
					_43_Fixed = true;
					SetBackTint(_43, Color.Rgb(255, 255, 255));
					break;
				case 44:
					_44_Fixed = true;
					SetBackTint(_44, Color.Rgb(255, 255, 255));
					break;
				case 45:
					_45_Fixed = true;
					SetBackTint(_45, Color.Rgb(255, 255, 255));
					break;
				case 46:
					_46_Fixed = true;
					SetBackTint(_46, Color.Rgb(255, 255, 255));
					break;
				case 47:
					_47_Fixed = true;
					SetBackTint(_47, Color.Rgb(255, 255, 255));
					break;
				case 48:
					_48_Fixed = true;
					SetBackTint(_48, Color.Rgb(255, 255, 255));
					break;
				case 49:
					_49_Fixed = true;
					SetBackTint(_49, Color.Rgb(255, 255, 255));
					break;
				case 51:
					_51_Fixed = true;
					SetBackTint(_51, Color.Rgb(255, 255, 255));
					break;
				case 52:
					_52_Fixed = true;
					SetBackTint(_52, Color.Rgb(255, 255, 255));
					break;
				case 53:
					_53_Fixed = true;
					SetBackTint(_53, Color.Rgb(255, 255, 255));
					break;
				case 54:
					_54_Fixed = true;
					SetBackTint(_54, Color.Rgb(255, 255, 255));
					break;
			}
			// The same 1-based to 0-based shift used throughout maps the sticker to its letter.
			// The popup closes last.
			CubeState[ActivePop - 1] = 'w';
			Popup.Dismiss();
		}
		/// <summary>
		/// Same flow as wPop_Cilck for yellow: palette slot 4 takes the sample, the sticker is
		/// pinned with the tint 238, 221, 0, and the letter 'y' is written.
		/// </summary>
		void yPop_Cilck(object sender, EventArgs e)
		{
			switch (ActivePop)
			{
				case 1:
				case 10:
				case 19:
				case 28:
				case 37:
				case 46:
					validColors[4] = string.Format("#{0:X6}", 0xFFFFFF & p1);
					break;
				case 2:
				case 11:
				case 20:
				case 29:
				case 38:
				case 47:
					// Stickers 2, 11, 20, 29, 38 and 47 all sit in the top-middle cell of their
					// face, so they share the sample p2.
					validColors[4] = string.Format("#{0:X6}", 0xFFFFFF & p2);
					break;
				case 3:
				case 12:
				case 21:
				case 30:
				case 39:
				case 48:
					validColors[4] = string.Format("#{0:X6}", 0xFFFFFF & p3);
					break;
				case 4:
				case 13:
				case 22:
				case 31:
				case 40:
				case 49:
					validColors[4] = string.Format("#{0:X6}", 0xFFFFFF & p4);
					break;
				case 6:
				case 15:
				case 24:
				case 33:
				case 42:
				case 51:
					validColors[4] = string.Format("#{0:X6}", 0xFFFFFF & p6);
					break;
				case 7:
				case 16:
				case 25:
				case 34:
				case 43:
				case 52:
					validColors[4] = string.Format("#{0:X6}", 0xFFFFFF & p7);
					break;
				case 8:
				case 17:
				case 26:
				case 35:
				case 44:
				case 53:
					validColors[4] = string.Format("#{0:X6}", 0xFFFFFF & p8);
					break;
				case 9:
				case 18:
				case 27:
				case 36:
				case 45:
				case 54:
					validColors[4] = string.Format("#{0:X6}", 0xFFFFFF & p9);
					break;
			}
			switch (ActivePop)
			{
				case 1:
					_1_Fixed = true;
					SetBackTint(_1, Color.Rgb(238, 221, 0));
					break;
				case 2:
					_2_Fixed = true;
					SetBackTint(_2, Color.Rgb(238, 221, 0));
					break;
				case 3:
					_3_Fixed = true;
					SetBackTint(_3, Color.Rgb(238, 221, 0));
					break;
				case 4:
					_4_Fixed = true;
					SetBackTint(_4, Color.Rgb(238, 221, 0));
					break;
				case 6:
					_6_Fixed = true;
					SetBackTint(_6, Color.Rgb(238, 221, 0));
					break;
				case 7:
					_7_Fixed = true;
					SetBackTint(_7, Color.Rgb(238, 221, 0));
					break;
				case 8:
					_8_Fixed = true;
					SetBackTint(_8, Color.Rgb(238, 221, 0));
					break;
				case 9:
					_9_Fixed = true;
					SetBackTint(_9, Color.Rgb(238, 221, 0));
					break;
				case 10:
					_10_Fixed = true;
					SetBackTint(_10, Color.Rgb(238, 221, 0));
					break;
				case 11:
					_11_Fixed = true;
					SetBackTint(_11, Color.Rgb(238, 221, 0));
					break;
				case 12:
					_12_Fixed = true;
					SetBackTint(_12, Color.Rgb(238, 221, 0));
					break;
				case 13:
					_13_Fixed = true;
					SetBackTint(_13, Color.Rgb(238, 221, 0));
					break;
				case 15:
					_15_Fixed = true;
					SetBackTint(_15, Color.Rgb(238, 221, 0));
					break;
				case 16:
					_16_Fixed = true;
					SetBackTint(_16, Color.Rgb(238, 221, 0));
					break;
				case 17:
					_17_Fixed = true;
					SetBackTint(_17, Color.Rgb(238, 221, 0));
					break;
				case 18:
					_18_Fixed = true;
					SetBackTint(_18, Color.Rgb(238, 221, 0));
					break;
				case 19:
					_19_Fixed = true;
					SetBackTint(_19, Color.Rgb(238, 221, 0));
					break;
				case 20:
					_20_Fixed = true;
					SetBackTint(_20, Color.Rgb(238, 221, 0));
					break;
				case 21:
					_21_Fixed = true;
					SetBackTint(_21, Color.Rgb(238, 221, 0));
					break;
				case 22:
					_22_Fixed = true;
					SetBackTint(_22, Color.Rgb(238, 221, 0));
					break;
				case 24:
					_24_Fixed = true;
					SetBackTint(_24, Color.Rgb(238, 221, 0));
					break;
				case 25:
					_25_Fixed = true;
					SetBackTint(_25, Color.Rgb(238, 221, 0));
					break;
				case 26:
					_26_Fixed = true;
					SetBackTint(_26, Color.Rgb(238, 221, 0));
					break;
				case 27:
					_27_Fixed = true;
					SetBackTint(_27, Color.Rgb(238, 221, 0));
					break;
				case 28:
					_28_Fixed = true;
					SetBackTint(_28, Color.Rgb(238, 221, 0));
					break;
				case 29:
					_29_Fixed = true;
					SetBackTint(_29, Color.Rgb(238, 221, 0));
					break;
				case 30:
					_30_Fixed = true;
					SetBackTint(_30, Color.Rgb(238, 221, 0));
					break;
				case 31:
					_31_Fixed = true;
					SetBackTint(_31, Color.Rgb(238, 221, 0));
					break;
				case 33:
					_33_Fixed = true;
					SetBackTint(_33, Color.Rgb(238, 221, 0));
					break;
				case 34:
					_34_Fixed = true;
					SetBackTint(_34, Color.Rgb(238, 221, 0));
					break;
				case 35:
					_35_Fixed = true;
					SetBackTint(_35, Color.Rgb(238, 221, 0));
					break;
				case 36:
					_36_Fixed = true;
					SetBackTint(_36, Color.Rgb(238, 221, 0));
					break;
				case 37:
					_37_Fixed = true;
					SetBackTint(_37, Color.Rgb(238, 221, 0));
					break;
				case 38:
					_38_Fixed = true;
					SetBackTint(_38, Color.Rgb(238, 221, 0));
					break;
				case 39:
					_39_Fixed = true;
					SetBackTint(_39, Color.Rgb(238, 221, 0));
					break;
				case 40:
					_40_Fixed = true;
					SetBackTint(_40, Color.Rgb(238, 221, 0));
					break;
				case 42:
					_42_Fixed = true;
					SetBackTint(_42, Color.Rgb(238, 221, 0));
					break;
				case 43:
					_43_Fixed = true;
					SetBackTint(_43, Color.Rgb(238, 221, 0));
					break;
				case 44:
					_44_Fixed = true;
					SetBackTint(_44, Color.Rgb(238, 221, 0));
					break;
				case 45:
					_45_Fixed = true;
					SetBackTint(_45, Color.Rgb(238, 221, 0));
					break;
				case 46:
					_46_Fixed = true;
					SetBackTint(_46, Color.Rgb(238, 221, 0));
					break;
				case 47:
					_47_Fixed = true;
					SetBackTint(_47, Color.Rgb(238, 221, 0));
					break;
				case 48:
					_48_Fixed = true;
					SetBackTint(_48, Color.Rgb(238, 221, 0));
					break;
				case 49:
					_49_Fixed = true;
					SetBackTint(_49, Color.Rgb(238, 221, 0));
					break;
				case 51:
					_51_Fixed = true;
					SetBackTint(_51, Color.Rgb(238, 221, 0));
					break;
				case 52:
					_52_Fixed = true;
					SetBackTint(_52, Color.Rgb(238, 221, 0));
					break;
				case 53:
					_53_Fixed = true;
					SetBackTint(_53, Color.Rgb(238, 221, 0));
					break;
				case 54:
					_54_Fixed = true;
					SetBackTint(_54, Color.Rgb(238, 221, 0));
					break;
			}
			CubeState[ActivePop - 1] = 'y';
			Popup.Dismiss();
		}
		/// <summary>
		/// Same flow as wPop_Cilck for red: palette slot 3 takes the sample, the tint is 255, 0, 0,
		/// and the letter is 'r'.
		/// </summary>
		void rPop_Cilck(object sender, EventArgs e)
		{
			switch (ActivePop)
			{
				case 1:
				case 10:
				case 19:
				case 28:
				case 37:
				case 46:
					validColors[3] = string.Format("#{0:X6}", 0xFFFFFF & p1);
					break;
				case 2:
				case 11:
				case 20:
				case 29:
				case 38:
				case 47:
					validColors[3] = string.Format("#{0:X6}", 0xFFFFFF & p2);
					break;
				case 3:
				case 12:
				case 21:
				case 30:
				case 39:
				case 48:
					// Top-right cells (3, 12, 21, 30, 39, 48) read p3, the sample at the grid's
					// right column and top row.
					validColors[3] = string.Format("#{0:X6}", 0xFFFFFF & p3);
					break;
				case 4:
				case 13:
				case 22:
				case 31:
				case 40:
				case 49:
					validColors[3] = string.Format("#{0:X6}", 0xFFFFFF & p4);
					break;
				case 6:
				case 15:
				case 24:
				case 33:
				case 42:
				case 51:
					validColors[3] = string.Format("#{0:X6}", 0xFFFFFF & p6);
					break;
				case 7:
				case 16:
				case 25:
				case 34:
				case 43:
				case 52:
					validColors[3] = string.Format("#{0:X6}", 0xFFFFFF & p7);
					break;
				case 8:
				case 17:
				case 26:
				case 35:
				case 44:
				case 53:
					validColors[3] = string.Format("#{0:X6}", 0xFFFFFF & p8);
					break;
				case 9:
				case 18:
				case 27:
				case 36:
				case 45:
				case 54:
					validColors[3] = string.Format("#{0:X6}", 0xFFFFFF & p9);
					break;
			}
			switch (ActivePop)
			{
				case 1:
					_1_Fixed = true;
					SetBackTint(_1, Color.Rgb(255, 0, 0));
					break;
				case 2:
					_2_Fixed = true;
					SetBackTint(_2, Color.Rgb(255, 0, 0));
					break;
				case 3:
					_3_Fixed = true;
					SetBackTint(_3, Color.Rgb(255, 0, 0));
					break;
				case 4:
					_4_Fixed = true;
					SetBackTint(_4, Color.Rgb(255, 0, 0));
					break;
				case 6:
					_6_Fixed = true;
					SetBackTint(_6, Color.Rgb(255, 0, 0));
					break;
				case 7:
					_7_Fixed = true;
					SetBackTint(_7, Color.Rgb(255, 0, 0));
					break;
				case 8:
					_8_Fixed = true;
					SetBackTint(_8, Color.Rgb(255, 0, 0));
					break;
				case 9:
					_9_Fixed = true;
					SetBackTint(_9, Color.Rgb(255, 0, 0));
					break;
				case 10:
					_10_Fixed = true;
					SetBackTint(_10, Color.Rgb(255, 0, 0));
					break;
				case 11:
					_11_Fixed = true;
					SetBackTint(_11, Color.Rgb(255, 0, 0));
					break;
				case 12:
					_12_Fixed = true;
					SetBackTint(_12, Color.Rgb(255, 0, 0));
					break;
				case 13:
					_13_Fixed = true;
					SetBackTint(_13, Color.Rgb(255, 0, 0));
					break;
				case 15:
					_15_Fixed = true;
					SetBackTint(_15, Color.Rgb(255, 0, 0));
					break;
				case 16:
					_16_Fixed = true;
					SetBackTint(_16, Color.Rgb(255, 0, 0));
					break;
				case 17:
					_17_Fixed = true;
					SetBackTint(_17, Color.Rgb(255, 0, 0));
					break;
				case 18:
					_18_Fixed = true;
					SetBackTint(_18, Color.Rgb(255, 0, 0));
					break;
				case 19:
					_19_Fixed = true;
					SetBackTint(_19, Color.Rgb(255, 0, 0));
					break;
				case 20:
					_20_Fixed = true;
					SetBackTint(_20, Color.Rgb(255, 0, 0));
					break;
				case 21:
					_21_Fixed = true;
					SetBackTint(_21, Color.Rgb(255, 0, 0));
					break;
				case 22:
					_22_Fixed = true;
					SetBackTint(_22, Color.Rgb(255, 0, 0));
					break;
				case 24:
					_24_Fixed = true;
					SetBackTint(_24, Color.Rgb(255, 0, 0));
					break;
				case 25:
					_25_Fixed = true;
					SetBackTint(_25, Color.Rgb(255, 0, 0));
					break;
				case 26:
					_26_Fixed = true;
					SetBackTint(_26, Color.Rgb(255, 0, 0));
					break;
				case 27:
					_27_Fixed = true;
					SetBackTint(_27, Color.Rgb(255, 0, 0));
					break;
				case 28:
					_28_Fixed = true;
					SetBackTint(_28, Color.Rgb(255, 0, 0));
					break;
				case 29:
					_29_Fixed = true;
					SetBackTint(_29, Color.Rgb(255, 0, 0));
					break;
				case 30:
					_30_Fixed = true;
					SetBackTint(_30, Color.Rgb(255, 0, 0));
					break;
				case 31:
					_31_Fixed = true;
					SetBackTint(_31, Color.Rgb(255, 0, 0));
					break;
				case 33:
					_33_Fixed = true;
					SetBackTint(_33, Color.Rgb(255, 0, 0));
					break;
				case 34:
					_34_Fixed = true;
					SetBackTint(_34, Color.Rgb(255, 0, 0));
					break;
				case 35:
					_35_Fixed = true;
					SetBackTint(_35, Color.Rgb(255, 0, 0));
					break;
				case 36:
					_36_Fixed = true;
					SetBackTint(_36, Color.Rgb(255, 0, 0));
					break;
				case 37:
					_37_Fixed = true;
					SetBackTint(_37, Color.Rgb(255, 0, 0));
					break;
				case 38:
					_38_Fixed = true;
					SetBackTint(_38, Color.Rgb(255, 0, 0));
					break;
				case 39:
					_39_Fixed = true;
					SetBackTint(_39, Color.Rgb(255, 0, 0));
					break;
				case 40:
					_40_Fixed = true;
					SetBackTint(_40, Color.Rgb(255, 0, 0));
					break;
				case 42:
					_42_Fixed = true;
					SetBackTint(_42, Color.Rgb(255, 0, 0));
					break;
				case 43:
					_43_Fixed = true;
					SetBackTint(_43, Color.Rgb(255, 0, 0));
					break;
				case 44:
					_44_Fixed = true;
					SetBackTint(_44, Color.Rgb(255, 0, 0));
					break;
				case 45:
					_45_Fixed = true;
					SetBackTint(_45, Color.Rgb(255, 0, 0));
					break;
				case 46:
					_46_Fixed = true;
					SetBackTint(_46, Color.Rgb(255, 0, 0));
					break;
				case 47:
					_47_Fixed = true;
					SetBackTint(_47, Color.Rgb(255, 0, 0));
					break;
				case 48:
					_48_Fixed = true;
					SetBackTint(_48, Color.Rgb(255, 0, 0));
					break;
				case 49:
					_49_Fixed = true;
					SetBackTint(_49, Color.Rgb(255, 0, 0));
					break;
				case 51:
					_51_Fixed = true;
					SetBackTint(_51, Color.Rgb(255, 0, 0));
					break;
				case 52:
					_52_Fixed = true;
					SetBackTint(_52, Color.Rgb(255, 0, 0));
					break;
				case 53:
					_53_Fixed = true;
					SetBackTint(_53, Color.Rgb(255, 0, 0));
					break;
				case 54:
					_54_Fixed = true;
					SetBackTint(_54, Color.Rgb(255, 0, 0));
					break;
			}
			CubeState[ActivePop - 1] = 'r';
			Popup.Dismiss();
		}
		/// <summary>
		/// Same flow as wPop_Cilck for blue: palette slot 2, tint 0, 97, 255, and the letter 'b'.
		/// </summary>
		void bPop_Cilck(object sender, EventArgs e)
		{
			switch (ActivePop)
			{
				case 1:
				case 10:
				case 19:
				case 28:
				case 37:
				case 46:
					validColors[2] = string.Format("#{0:X6}", 0xFFFFFF & p1);
					break;
				case 2:
				case 11:
				case 20:
				case 29:
				case 38:
				case 47:
					validColors[2] = string.Format("#{0:X6}", 0xFFFFFF & p2);
					break;
				case 3:
				case 12:
				case 21:
				case 30:
				case 39:
				case 48:
					validColors[2] = string.Format("#{0:X6}", 0xFFFFFF & p3);
					break;
				case 4:
				case 13:
				case 22:
				case 31:
				case 40:
				case 49:
					validColors[2] = string.Format("#{0:X6}", 0xFFFFFF & p4);
					break;
				case 6:
				case 15:
				case 24:
				case 33:
				case 42:
				case 51:
					// Middle-right cells use p6; there is no p5, because the center cell is never
					// sampled or pinned.
					validColors[2] = string.Format("#{0:X6}", 0xFFFFFF & p6);
					break;
				case 7:
				case 16:
				case 25:
				case 34:
				case 43:
				case 52:
					validColors[2] = string.Format("#{0:X6}", 0xFFFFFF & p7);
					break;
				case 8:
				case 17:
				case 26:
				case 35:
				case 44:
				case 53:
					validColors[2] = string.Format("#{0:X6}", 0xFFFFFF & p8);
					break;
				case 9:
				case 18:
				case 27:
				case 36:
				case 45:
				case 54:
					validColors[2] = string.Format("#{0:X6}", 0xFFFFFF & p9);
					break;
			}
			switch (ActivePop)
			{
				case 1:
					_1_Fixed = true;
					SetBackTint(_1, Color.Rgb(0, 97, 255));
					break;
				case 2:
					_2_Fixed = true;
					SetBackTint(_2, Color.Rgb(0, 97, 255));
					break;
				case 3:
					_3_Fixed = true;
					SetBackTint(_3, Color.Rgb(0, 97, 255));
					break;
				case 4:
					_4_Fixed = true;
					SetBackTint(_4, Color.Rgb(0, 97, 255));
					break;
				case 6:
					_6_Fixed = true;
					SetBackTint(_6, Color.Rgb(0, 97, 255));
					break;
				case 7:
					_7_Fixed = true;
					SetBackTint(_7, Color.Rgb(0, 97, 255));
					break;
				case 8:
					_8_Fixed = true;
					SetBackTint(_8, Color.Rgb(0, 97, 255));
					break;
				case 9:
					_9_Fixed = true;
					SetBackTint(_9, Color.Rgb(0, 97, 255));
					break;
				case 10:
					_10_Fixed = true;
					SetBackTint(_10, Color.Rgb(0, 97, 255));
					break;
				case 11:
					_11_Fixed = true;
					SetBackTint(_11, Color.Rgb(0, 97, 255));
					break;
				case 12:
					_12_Fixed = true;
					SetBackTint(_12, Color.Rgb(0, 97, 255));
					break;
				case 13:
					_13_Fixed = true;
					SetBackTint(_13, Color.Rgb(0, 97, 255));
					break;
				case 15:
					_15_Fixed = true;
					SetBackTint(_15, Color.Rgb(0, 97, 255));
					break;
				case 16:
					_16_Fixed = true;
					SetBackTint(_16, Color.Rgb(0, 97, 255));
					break;
				case 17:
					_17_Fixed = true;
					SetBackTint(_17, Color.Rgb(0, 97, 255));
					break;
				case 18:
					_18_Fixed = true;
					SetBackTint(_18, Color.Rgb(0, 97, 255));
					break;
				case 19:
					_19_Fixed = true;
					SetBackTint(_19, Color.Rgb(0, 97, 255));
					break;
				case 20:
					_20_Fixed = true;
					SetBackTint(_20, Color.Rgb(0, 97, 255));
					break;
				case 21:
					_21_Fixed = true;
					SetBackTint(_21, Color.Rgb(0, 97, 255));
					break;
				case 22:
					_22_Fixed = true;
					SetBackTint(_22, Color.Rgb(0, 97, 255));
					break;
				case 24:
					_24_Fixed = true;
					SetBackTint(_24, Color.Rgb(0, 97, 255));
					break;
				case 25:
					_25_Fixed = true;
					SetBackTint(_25, Color.Rgb(0, 97, 255));
					break;
				case 26:
					_26_Fixed = true;
					SetBackTint(_26, Color.Rgb(0, 97, 255));
					break;
				case 27:
					_27_Fixed = true;
					SetBackTint(_27, Color.Rgb(0, 97, 255));
					break;
				case 28:
					_28_Fixed = true;
					SetBackTint(_28, Color.Rgb(0, 97, 255));
					break;
				case 29:
					_29_Fixed = true;
					SetBackTint(_29, Color.Rgb(0, 97, 255));
					break;
				case 30:
					_30_Fixed = true;
					SetBackTint(_30, Color.Rgb(0, 97, 255));
					break;
				case 31:
					_31_Fixed = true;
					SetBackTint(_31, Color.Rgb(0, 97, 255));
					break;
				case 33:
					_33_Fixed = true;
					SetBackTint(_33, Color.Rgb(0, 97, 255));
					break;
				case 34:
					_34_Fixed = true;
					SetBackTint(_34, Color.Rgb(0, 97, 255));
					break;
				case 35:
					_35_Fixed = true;
					SetBackTint(_35, Color.Rgb(0, 97, 255));
					break;
				case 36:
					_36_Fixed = true;
					SetBackTint(_36, Color.Rgb(0, 97, 255));
					break;
				case 37:
					_37_Fixed = true;
					SetBackTint(_37, Color.Rgb(0, 97, 255));
					break;
				case 38:
					_38_Fixed = true;
					SetBackTint(_38, Color.Rgb(0, 97, 255));
					break;
				case 39:
					_39_Fixed = true;
					SetBackTint(_39, Color.Rgb(0, 97, 255));
					break;
				case 40:
					_40_Fixed = true;
					SetBackTint(_40, Color.Rgb(0, 97, 255));
					break;
				case 42:
					_42_Fixed = true;
					SetBackTint(_42, Color.Rgb(0, 97, 255));
					break;
				case 43:
					_43_Fixed = true;
					SetBackTint(_43, Color.Rgb(0, 97, 255));
					break;
				case 44:
					_44_Fixed = true;
					SetBackTint(_44, Color.Rgb(0, 97, 255));
					break;
				case 45:
					_45_Fixed = true;
					SetBackTint(_45, Color.Rgb(0, 97, 255));
					break;
				case 46:
					_46_Fixed = true;
					SetBackTint(_46, Color.Rgb(0, 97, 255));
					break;
				case 47:
					_47_Fixed = true;
					SetBackTint(_47, Color.Rgb(0, 97, 255));
					break;
				case 48:
					_48_Fixed = true;
					SetBackTint(_48, Color.Rgb(0, 97, 255));
					break;
				case 49:
					_49_Fixed = true;
					SetBackTint(_49, Color.Rgb(0, 97, 255));
					break;
				case 51:
					_51_Fixed = true;
					SetBackTint(_51, Color.Rgb(0, 97, 255));
					break;
				case 52:
					_52_Fixed = true;
					SetBackTint(_52, Color.Rgb(0, 97, 255));
					break;
				case 53:
					_53_Fixed = true;
					SetBackTint(_53, Color.Rgb(0, 97, 255));
					break;
				case 54:
					_54_Fixed = true;
					SetBackTint(_54, Color.Rgb(0, 97, 255));
					break;
			}
			CubeState[ActivePop - 1] = 'b';
			Popup.Dismiss();
		}
		/// <summary>
		/// Same flow as wPop_Cilck for orange: palette slot 1, tint 255, 102, 0, and the letter
		/// 'o'.
		/// </summary>
		void oPop_Cilck(object sender, EventArgs e)
		{
			switch (ActivePop)
			{
				case 1:
				case 10:
				case 19:
				case 28:
				case 37:
				case 46:
					validColors[1] = string.Format("#{0:X6}", 0xFFFFFF & p1);
					break;
				case 2:
				case 11:
				case 20:
				case 29:
				case 38:
				case 47:
					validColors[1] = string.Format("#{0:X6}", 0xFFFFFF & p2);
					break;
				case 3:
				case 12:
				case 21:
				case 30:
				case 39:
				case 48:
					validColors[1] = string.Format("#{0:X6}", 0xFFFFFF & p3);
					break;
				case 4:
				case 13:
				case 22:
				case 31:
				case 40:
				case 49:
					validColors[1] = string.Format("#{0:X6}", 0xFFFFFF & p4);
					break;
				case 6:
				case 15:
				case 24:
				case 33:
				case 42:
				case 51:
					validColors[1] = string.Format("#{0:X6}", 0xFFFFFF & p6);
					break;
				case 7:
				case 16:
				case 25:
				case 34:
				case 43:
				case 52:
					validColors[1] = string.Format("#{0:X6}", 0xFFFFFF & p7);
					break;
				case 8:
				case 17:
				case 26:
				case 35:
				case 44:
				case 53:
					validColors[1] = string.Format("#{0:X6}", 0xFFFFFF & p8);
					break;
				case 9:
				case 18:
				case 27:
				case 36:
				case 45:
				case 54:
					// Bottom-right cells (9, 18, 27, 36, 45, 54) read p9, the last of the eight
					// samples.
					validColors[1] = string.Format("#{0:X6}", 0xFFFFFF & p9);
					break;
			}
			switch (ActivePop)
			{
				case 1:
					_1_Fixed = true;
					SetBackTint(_1, Color.Rgb(255, 102, 0));
					break;
				case 2:
					_2_Fixed = true;
					SetBackTint(_2, Color.Rgb(255, 102, 0));
					break;
				case 3:
					_3_Fixed = true;
					SetBackTint(_3, Color.Rgb(255, 102, 0));
					break;
				case 4:
					_4_Fixed = true;
					SetBackTint(_4, Color.Rgb(255, 102, 0));
					break;
				case 6:
					_6_Fixed = true;
					SetBackTint(_6, Color.Rgb(255, 102, 0));
					break;
				case 7:
					_7_Fixed = true;
					SetBackTint(_7, Color.Rgb(255, 102, 0));
					break;
				case 8:
					_8_Fixed = true;
					SetBackTint(_8, Color.Rgb(255, 102, 0));
					break;
				case 9:
					_9_Fixed = true;
					SetBackTint(_9, Color.Rgb(255, 102, 0));
					break;
				case 10:
					_10_Fixed = true;
					SetBackTint(_10, Color.Rgb(255, 102, 0));
					break;
				case 11:
					_11_Fixed = true;
					SetBackTint(_11, Color.Rgb(255, 102, 0));
					break;
				case 12:
					_12_Fixed = true;
					SetBackTint(_12, Color.Rgb(255, 102, 0));
					break;
				case 13:
					_13_Fixed = true;
					SetBackTint(_13, Color.Rgb(255, 102, 0));
					break;
				case 15:
					_15_Fixed = true;
					SetBackTint(_15, Color.Rgb(255, 102, 0));
					break;
				case 16:
					_16_Fixed = true;
					SetBackTint(_16, Color.Rgb(255, 102, 0));
					break;
				case 17:
					_17_Fixed = true;
					SetBackTint(_17, Color.Rgb(255, 102, 0));
					break;
				case 18:
					_18_Fixed = true;
					SetBackTint(_18, Color.Rgb(255, 102, 0));
					break;
				case 19:
					_19_Fixed = true;
					SetBackTint(_19, Color.Rgb(255, 102, 0));
					break;
				case 20:
					_20_Fixed = true;
					SetBackTint(_20, Color.Rgb(255, 102, 0));
					break;
				case 21:
					_21_Fixed = true;
					SetBackTint(_21, Color.Rgb(255, 102, 0));
					break;
				case 22:
					_22_Fixed = true;
					SetBackTint(_22, Color.Rgb(255, 102, 0));
					break;
				case 24:
					_24_Fixed = true;
					SetBackTint(_24, Color.Rgb(255, 102, 0));
					break;
				case 25:
					_25_Fixed = true;
					SetBackTint(_25, Color.Rgb(255, 102, 0));
					break;
				case 26:
					_26_Fixed = true;
					SetBackTint(_26, Color.Rgb(255, 102, 0));
					break;
				case 27:
					_27_Fixed = true;
					SetBackTint(_27, Color.Rgb(255, 102, 0));
					break;
				case 28:
					_28_Fixed = true;
					SetBackTint(_28, Color.Rgb(255, 102, 0));
					break;
				case 29:
					_29_Fixed = true;
					SetBackTint(_29, Color.Rgb(255, 102, 0));
					break;
				case 30:
					_30_Fixed = true;
					SetBackTint(_30, Color.Rgb(255, 102, 0));
					break;
				case 31:
					_31_Fixed = true;
					SetBackTint(_31, Color.Rgb(255, 102, 0));
					break;
				case 33:
					_33_Fixed = true;
					SetBackTint(_33, Color.Rgb(255, 102, 0));
					break;
				case 34:
					_34_Fixed = true;
					SetBackTint(_34, Color.Rgb(255, 102, 0));
					break;
				case 35:
					_35_Fixed = true;
					SetBackTint(_35, Color.Rgb(255, 102, 0));
					break;
				case 36:
					_36_Fixed = true;
					SetBackTint(_36, Color.Rgb(255, 102, 0));
					break;
				case 37:
					_37_Fixed = true;
					SetBackTint(_37, Color.Rgb(255, 102, 0));
					break;
				case 38:
					_38_Fixed = true;
					SetBackTint(_38, Color.Rgb(255, 102, 0));
					break;
				case 39:
					_39_Fixed = true;
					SetBackTint(_39, Color.Rgb(255, 102, 0));
					break;
				case 40:
					_40_Fixed = true;
					SetBackTint(_40, Color.Rgb(255, 102, 0));
					break;
				case 42:
					_42_Fixed = true;
					SetBackTint(_42, Color.Rgb(255, 102, 0));
					break;
				case 43:
					_43_Fixed = true;
					SetBackTint(_43, Color.Rgb(255, 102, 0));
					break;
				case 44:
					_44_Fixed = true;
					SetBackTint(_44, Color.Rgb(255, 102, 0));
					break;
				case 45:
					_45_Fixed = true;
					SetBackTint(_45, Color.Rgb(255, 102, 0));
					break;
				case 46:
					_46_Fixed = true;
					SetBackTint(_46, Color.Rgb(255, 102, 0));
					break;
				case 47:
					_47_Fixed = true;
					SetBackTint(_47, Color.Rgb(255, 102, 0));
					break;
				case 48:
					_48_Fixed = true;
					SetBackTint(_48, Color.Rgb(255, 102, 0));
					break;
				case 49:
					_49_Fixed = true;
					SetBackTint(_49, Color.Rgb(255, 102, 0));
					break;
				case 51:
					_51_Fixed = true;
					SetBackTint(_51, Color.Rgb(255, 102, 0));
					break;
				case 52:
					_52_Fixed = true;
					SetBackTint(_52, Color.Rgb(255, 102, 0));
					break;
				case 53:
					_53_Fixed = true;
					SetBackTint(_53, Color.Rgb(255, 102, 0));
					break;
				case 54:
					_54_Fixed = true;
					SetBackTint(_54, Color.Rgb(255, 102, 0));
					break;
			}
			CubeState[ActivePop - 1] = 'o';
			Popup.Dismiss();
		}
		/// <summary>
		/// Same flow as wPop_Cilck for green: palette slot 0, tint 0, 170, 0, and the letter 'g'.
		/// Slot 0 is also the first slot ClosestColor checks.
		/// </summary>
		void gPop_Cilck(object sender, EventArgs e)
		{
			switch (ActivePop)
			{
				case 1:
				case 10:
				case 19:
				case 28:
				case 37:
				case 46:
					validColors[0] = string.Format("#{0:X6}", 0xFFFFFF & p1);
					break;
				case 2:
				case 11:
				case 20:
				case 29:
				case 38:
				case 47:
					validColors[0] = string.Format("#{0:X6}", 0xFFFFFF & p2);
					break;
				case 3:
				case 12:
				case 21:
				case 30:
				case 39:
				case 48:
					validColors[0] = string.Format("#{0:X6}", 0xFFFFFF & p3);
					break;
				case 4:
				case 13:
				case 22:
				case 31:
				case 40:
				case 49:
					validColors[0] = string.Format("#{0:X6}", 0xFFFFFF & p4);
					break;
				case 6:
				case 15:
				case 24:
				case 33:
				case 42:
				case 51:
					validColors[0] = string.Format("#{0:X6}", 0xFFFFFF & p6);
					break;
				case 7:
				case 16:
				case 25:
				case 34:
				case 43:
				case 52:
					validColors[0] = string.Format("#{0:X6}", 0xFFFFFF & p7);
					break;
				case 8:
				case 17:
				case 26:
				case 35:
				case 44:
				case 53:
					validColors[0] = string.Format("#{0:X6}", 0xFFFFFF & p8);
					break;
				case 9:
				case 18:
				case 27:
				case 36:
				case 45:
				case 54:
					validColors[0] = string.Format("#{0:X6}", 0xFFFFFF & p9);
					break;
			}
			switch (ActivePop)
			{
				case 1:
					_1_Fixed = true;
					SetBackTint(_1, Color.Rgb(0, 170, 0));
					break;
				case 2:
					_2_Fixed = true;
					SetBackTint(_2, Color.Rgb(0, 170, 0));
					break;
				case 3:
					_3_Fixed = true;
					SetBackTint(_3, Color.Rgb(0, 170, 0));
					break;
				case 4:
					_4_Fixed = true;
					SetBackTint(_4, Color.Rgb(0, 170, 0));
					break;
				case 6:
					_6_Fixed = true;
					SetBackTint(_6, Color.Rgb(0, 170, 0));
					break;
				case 7:
					_7_Fixed = true;
					SetBackTint(_7, Color.Rgb(0, 170, 0));
					break;
				case 8:
					_8_Fixed = true;
					SetBackTint(_8, Color.Rgb(0, 170, 0));
					break;
				case 9:
					_9_Fixed = true;
					SetBackTint(_9, Color.Rgb(0, 170, 0));
					break;
				case 10:
					_10_Fixed = true;
					SetBackTint(_10, Color.Rgb(0, 170, 0));
					break;
				case 11:
					_11_Fixed = true;
					SetBackTint(_11, Color.Rgb(0, 170, 0));
					break;
				case 12:
					_12_Fixed = true;
					SetBackTint(_12, Color.Rgb(0, 170, 0));
					break;
				case 13:
					_13_Fixed = true;
					SetBackTint(_13, Color.Rgb(0, 170, 0));
					break;
				case 15:
					_15_Fixed = true;
					SetBackTint(_15, Color.Rgb(0, 170, 0));
					break;
				case 16:
					_16_Fixed = true;
					SetBackTint(_16, Color.Rgb(0, 170, 0));
					break;
				case 17:
					_17_Fixed = true;
					SetBackTint(_17, Color.Rgb(0, 170, 0));
					break;
				case 18:
					_18_Fixed = true;
					SetBackTint(_18, Color.Rgb(0, 170, 0));
					break;
				case 19:
					_19_Fixed = true;
					SetBackTint(_19, Color.Rgb(0, 170, 0));
					break;
				case 20:
					_20_Fixed = true;
					SetBackTint(_20, Color.Rgb(0, 170, 0));
					break;
				case 21:
					_21_Fixed = true;
					SetBackTint(_21, Color.Rgb(0, 170, 0));
					break;
				case 22:
					_22_Fixed = true;
					SetBackTint(_22, Color.Rgb(0, 170, 0));
					break;
				case 24:
					_24_Fixed = true;
					SetBackTint(_24, Color.Rgb(0, 170, 0));
					break;
				case 25:
					_25_Fixed = true;
					SetBackTint(_25, Color.Rgb(0, 170, 0));
					break;
				case 26:
					_26_Fixed = true;
					SetBackTint(_26, Color.Rgb(0, 170, 0));
					break;
				case 27:
					_27_Fixed = true;
					SetBackTint(_27, Color.Rgb(0, 170, 0));
					break;
				case 28:
					_28_Fixed = true;
					SetBackTint(_28, Color.Rgb(0, 170, 0));
					break;
				case 29:
					_29_Fixed = true;
					SetBackTint(_29, Color.Rgb(0, 170, 0));
					break;
				case 30:
					_30_Fixed = true;
					SetBackTint(_30, Color.Rgb(0, 170, 0));
					break;
				case 31:
					_31_Fixed = true;
					SetBackTint(_31, Color.Rgb(0, 170, 0));
					break;
				case 33:
					_33_Fixed = true;
					SetBackTint(_33, Color.Rgb(0, 170, 0));
					break;
				case 34:
					_34_Fixed = true;
					SetBackTint(_34, Color.Rgb(0, 170, 0));
					break;
				case 35:
					_35_Fixed = true;
					SetBackTint(_35, Color.Rgb(0, 170, 0));
					break;
				case 36:
					_36_Fixed = true;
					SetBackTint(_36, Color.Rgb(0, 170, 0));
					break;
				case 37:
					_37_Fixed = true;
					SetBackTint(_37, Color.Rgb(0, 170, 0));
					break;
				case 38:
					_38_Fixed = true;
					SetBackTint(_38, Color.Rgb(0, 170, 0));
					break;
				case 39:
					_39_Fixed = true;
					SetBackTint(_39, Color.Rgb(0, 170, 0));
					break;
				case 40:
					_40_Fixed = true;
					SetBackTint(_40, Color.Rgb(0, 170, 0));
					break;
				case 42:
					_42_Fixed = true;
					SetBackTint(_42, Color.Rgb(0, 170, 0));
					break;
				case 43:
					_43_Fixed = true;
					SetBackTint(_43, Color.Rgb(0, 170, 0));
					break;
				case 44:
					_44_Fixed = true;
					SetBackTint(_44, Color.Rgb(0, 170, 0));
					break;
				case 45:
					_45_Fixed = true;
					SetBackTint(_45, Color.Rgb(0, 170, 0));
					break;
				case 46:
					_46_Fixed = true;
					SetBackTint(_46, Color.Rgb(0, 170, 0));
					break;
				case 47:
					_47_Fixed = true;
					SetBackTint(_47, Color.Rgb(0, 170, 0));
					break;
				case 48:
					_48_Fixed = true;
					SetBackTint(_48, Color.Rgb(0, 170, 0));
					break;
				case 49:
					_49_Fixed = true;
					SetBackTint(_49, Color.Rgb(0, 170, 0));
					break;
				case 51:
					_51_Fixed = true;
					SetBackTint(_51, Color.Rgb(0, 170, 0));
					break;
				case 52:
					_52_Fixed = true;
					SetBackTint(_52, Color.Rgb(0, 170, 0));
					break;
				case 53:
					_53_Fixed = true;
					SetBackTint(_53, Color.Rgb(0, 170, 0));
					break;
				case 54:
					_54_Fixed = true;
					SetBackTint(_54, Color.Rgb(0, 170, 0));
					break;
			}
			// After this write, Scanner skips the sticker because its pinned flag is set, so the
			// letter stays until ResetFixes.
			CubeState[ActivePop - 1] = 'g';
			Popup.Dismiss();
		}
		/// <summary>
		/// Opens the color popup over sticker 54, or closes it when it is already showing.
		/// ShowAsDropDown places the popup below its anchor, so the negative y offset lifts it
		/// above the sticker with a 2 px gap. With a 100 px sticker and a 350 x 52 popup, the
		/// offsets are 50 - 175 = -125 in x, which centers it, and -100 - 52 - 2 = -154 in y.
		/// </summary>
		void _54_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			// ActivePop must be set before the popup shows, because the swatch handlers read it
			// when a color is picked.
			ActivePop = 54;
			_54.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_54, _54.Width / 2 - Popup.Width / 2, -_54.Height - Popup.Height - 2);

		}
		void _53_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 53;
			_53.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_53, _53.Width / 2 - Popup.Width / 2, -_53.Height - Popup.Height - 2);

		}
		void _52_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 52;
			_52.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_52, _52.Width / 2 - Popup.Width / 2, -_52.Height - Popup.Height - 2);

		}
		void _51_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			// Bottom-row stickers of the white face, such as 51, use the same placement as every
			// other sticker, so the popup always opens above.
			ActivePop = 51;
			_51.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_51, _51.Width / 2 - Popup.Width / 2, -_51.Height - Popup.Height - 2);
		}
		void _49_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 49;
			_49.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_49, _49.Width / 2 - Popup.Width / 2, -_49.Height - Popup.Height - 2);

		}
		void _48_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 48;
			_48.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_48, _48.Width / 2 - Popup.Width / 2, -_48.Height - Popup.Height - 2);

		}
		void _47_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 47;
			_47.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_47, _47.Width / 2 - Popup.Width / 2, -_47.Height - Popup.Height - 2);

		}
		void _46_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 46;
			_46.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_46, _46.Width / 2 - Popup.Width / 2, -_46.Height - Popup.Height - 2);

		}
		void _45_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 45;
			_45.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_45, _45.Width / 2 - Popup.Width / 2, -_45.Height - Popup.Height - 2);

		}
		void _44_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 44;
			_44.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_44, _44.Width / 2 - Popup.Width / 2, -_44.Height - Popup.Height - 2);

		}
		void _43_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 43;
			_43.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_43, _43.Width / 2 - Popup.Width / 2, -_43.Height - Popup.Height - 2);

		}
		void _42_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 42;
			_42.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_42, _42.Width / 2 - Popup.Width / 2, -_42.Height - Popup.Height - 2);

		}
		void _40_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 40;
			_40.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_40, _40.Width / 2 - Popup.Width / 2, -_40.Height - Popup.Height - 2);

		}
		void _39_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 39;
			_39.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_39, _39.Width / 2 - Popup.Width / 2, -_39.Height - Popup.Height - 2);

		}
		void _38_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 38;
			_38.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_38, _38.Width / 2 - Popup.Width / 2, -_38.Height - Popup.Height - 2);
		}
		void _37_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			// Sticker 37 is the top-left cell of the yellow block, at CubeState index 36.
			ActivePop = 37;
			_37.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_37, _37.Width / 2 - Popup.Width / 2, -_37.Height - Popup.Height - 2);
		}
		void _36_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 36;
			_36.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_36, _36.Width / 2 - Popup.Width / 2, -_36.Height - Popup.Height - 2);
		}
		void _35_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 35;
			_35.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_35, _35.Width / 2 - Popup.Width / 2, -_35.Height - Popup.Height - 2);
		}
		void _34_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 34;
			_34.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_34, _34.Width / 2 - Popup.Width / 2, -_34.Height - Popup.Height - 2);
		}
		void _33_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 33;
			_33.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_33, _33.Width / 2 - Popup.Width / 2, -_33.Height - Popup.Height - 2);
		}

		void _31_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 31;
			_31.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_31, _31.Width / 2 - Popup.Width / 2, -_31.Height - Popup.Height - 2);
		}

		void _30_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 30;
			_30.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_30, _30.Width / 2 - Popup.Width / 2, -_30.Height - Popup.Height - 2);
		}

		void _29_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 29;
			_29.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_29, _29.Width / 2 - Popup.Width / 2, -_29.Height - Popup.Height - 2);
		}

		void _28_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			// Sticker 28 starts the red block, at CubeState index 27.
			ActivePop = 28;
			_28.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_28, _28.Width / 2 - Popup.Width / 2, -_28.Height - Popup.Height - 2);
		}

		void _27_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 27;
			_27.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_27, _27.Width / 2 - Popup.Width / 2, -_27.Height - Popup.Height - 2);
		}

		void _26_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 26;
			_26.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_26, _26.Width / 2 - Popup.Width / 2, -_26.Height - Popup.Height - 2);
		}

		void _25_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 25;
			_25.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_25, _25.Width / 2 - Popup.Width / 2, -_25.Height - Popup.Height - 2);
		}

		void _24_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 24;
			_24.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_24, _24.Width / 2 - Popup.Width / 2, -_24.Height - Popup.Height - 2);
		}


		void _22_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 22;
			_22.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_22, _22.Width / 2 - Popup.Width / 2, -_22.Height - Popup.Height - 2);
		}

		void _21_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 21;
			_21.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_21, _21.Width / 2 - Popup.Width / 2, -_21.Height - Popup.Height - 2);
		}

		void _20_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 20;
			_20.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_20, _20.Width / 2 - Popup.Width / 2, -_20.Height - Popup.Height - 2);
		}

		void _19_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 19;
			_19.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_19, _19.Width / 2 - Popup.Width / 2, -_19.Height - Popup.Height - 2);
		}

		void _18_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 18;
			_18.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_18, _18.Width / 2 - Popup.Width / 2, -_18.Height - Popup.Height - 2);
		}

		void _17_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 17;
			_17.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_17, _17.Width / 2 - Popup.Width / 2, -_17.Height - Popup.Height - 2);
		}

		void _16_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 16;
			_16.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_16, _16.Width / 2 - Popup.Width / 2, -_16.Height - Popup.Height - 2);
		}

		void _15_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			// Sticker 15 is the middle-right cell of the orange face; the center 14 has no
			// handler.
			ActivePop = 15;
			_15.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_15, _15.Width / 2 - Popup.Width / 2, -_15.Height - Popup.Height - 2);
		}

		void _13_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 13;
			_13.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_13, _13.Width / 2 - Popup.Width / 2, -_13.Height - Popup.Height - 2);
		}

		void _12_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 12;
			_12.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_12, _12.Width / 2 - Popup.Width / 2, -_12.Height - Popup.Height - 2);
		}

		void _11_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 11;
			_11.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_11, _11.Width / 2 - Popup.Width / 2, -_11.Height - Popup.Height - 2);
		}

		void _10_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 10;
			_10.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_10, _10.Width / 2 - Popup.Width / 2, -_10.Height - Popup.Height - 2);
		}

		void _9_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 9;
			_9.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_9, _9.Width / 2 - Popup.Width / 2, -_9.Height - Popup.Height - 2);
		}

		void _8_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 8;
			_8.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_8, _8.Width / 2 - Popup.Width / 2, -_8.Height - Popup.Height - 2);
		}

		void _7_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 7;
			_7.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_7, _7.Width / 2 - Popup.Width / 2, -_7.Height - Popup.Height - 2);
		}

		void _6_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 6;
			_6.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_6, _6.Width / 2 - Popup.Width / 2, -_6.Height - Popup.Height - 2);
		}

		void _4_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 4;
			_4.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_4, _4.Width / 2 - Popup.Width / 2, -_4.Height - Popup.Height - 2);
		}

		void _3_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 3;
			_3.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_3, _3.Width / 2 - Popup.Width / 2, -_3.Height - Popup.Height - 2);
		}

		void _2_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			ActivePop = 2;
			_2.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_2, _2.Width / 2 - Popup.Width / 2, -_2.Height - Popup.Height - 2);
		}

		void _1_Click(object sender, EventArgs e)
		{
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}
			// Sticker 1 is the top-left cell of green, at CubeState index 0. Its width also sizes
			// the popup in CorrectScale.
			ActivePop = 1;
			_1.StartAnimation(Zoomr);
			Popup.ShowAsDropDown(_1, _1.Width / 2 - Popup.Width / 2, -_1.Height - Popup.Height - 2);
		}

		void ScanButton_Click()
		{

			// A tap while the popup is open only closes it.
			if (Popup.IsShowing)
			{
				Popup.Dismiss();
				return;
			}

			// Ignores taps while the panels are mid-slide, because the white panel rests on a
			// whole multiple of the screen width only between animations. With a 1080 px screen, X
			// = -2160 gives -1080 % 1080 = 0 and passes, while X = -1620 halfway through a slide
			// gives -540 and returns.
			if ((WhiteFace.GetX() + Resources.DisplayMetrics.WidthPixels) % Resources.DisplayMetrics.WidthPixels != 0)
			{
				return;
			}
			// Each step before white moves every panel one screen width left and the marker one
			// slot right. The target X is computed from the current position, which the guard
			// above ensures is at rest.
			if (ScanFace == Color.Green)
			{
				ScanFace = Color.Orange;
				GreenFace.Animate().X(GreenFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
				OrangeFace.Animate().X(OrangeFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
				BlueFace.Animate().X(BlueFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
				RedFace.Animate().X(RedFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
				YellowFace.Animate().X(YellowFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
				WhiteFace.Animate().X(WhiteFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();

				ScanFaceCup.Animate().XBy(ScanFaceCup.Width).SetDuration(500).Start();
				CamCubeHolder.PostInvalidate();
			}

			else if (ScanFace == Color.Orange)
			{
				ScanFace = Color.Blue;
				GreenFace.Animate().X(GreenFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
				OrangeFace.Animate().X(OrangeFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
				BlueFace.Animate().X(BlueFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
				RedFace.Animate().X(RedFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
				YellowFace.Animate().X(YellowFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
				WhiteFace.Animate().X(WhiteFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();

				ScanFaceCup.Animate().XBy(ScanFaceCup.Width).SetDuration(500).Start();
			}

			else if (ScanFace == Color.Blue)
			{
				ScanFace = Color.Red;
				GreenFace.Animate().X(GreenFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
				OrangeFace.Animate().X(OrangeFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
				BlueFace.Animate().X(BlueFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
				RedFace.Animate().X(RedFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
				YellowFace.Animate().X(YellowFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
				WhiteFace.Animate().X(WhiteFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();

				ScanFaceCup.Animate().XBy(ScanFaceCup.Width).SetDuration(500).Start();
			}

			else if (ScanFace == Color.Red)
			{
				ScanFace = Color.Yellow;
				GreenFace.Animate().X(GreenFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
				OrangeFace.Animate().X(OrangeFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
				BlueFace.Animate().X(BlueFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
				RedFace.Animate().X(RedFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
				YellowFace.Animate().X(YellowFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
				WhiteFace.Animate().X(WhiteFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();

				ScanFaceCup.Animate().XBy(ScanFaceCup.Width).SetDuration(500).Start();
			}

			else if (ScanFace == Color.Yellow)
			{
				ScanFace = Color.White;
				GreenFace.Animate().X(GreenFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
				OrangeFace.Animate().X(OrangeFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
				BlueFace.Animate().X(BlueFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
				RedFace.Animate().X(RedFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
				YellowFace.Animate().X(YellowFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
				WhiteFace.Animate().X(WhiteFace.GetX() - Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();

				ScanFaceCup.Animate().XBy(ScanFaceCup.Width).SetDuration(500).Start();
			}

			else if (ScanFace == Color.White)
			{
				// White is the last face, so a scan here submits the whole state instead of
				// advancing.
				bool InPatternMode = FromPattern||ToPattern;
				// A state equal to the solved cube is not sent to the solver in normal or
				// new-pattern mode. A dialog is shown instead, while pattern modes accept it.
				if (CubeState.SequenceEqual(CubeXdotNET.Constants.SolvedCube)&&!InPatternMode&&!NewPattern)
				{
					// This dialog is not cancelable, so only its button clears DialogOpen.
					if (DialogOpen)
						return;
					DialogOpen = true;
					View layout = LayoutInflater.Inflate(Resource.Layout.InvalidDlg, null);
					var alert = new AlertDialog.Builder(this);
					alert.SetCancelable(false);
					alert.SetView(layout);
					AlertDialog a = alert.Create();
					a.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
					TextView Title = layout.FindViewById<TextView>(Resource.Id.invTitle);
					Title.SetTextSize(ComplexUnitType.Sp, 20);
					Title.SetTypeface(tf, TypefaceStyle.Bold);
					TextView Message = layout.FindViewById<TextView>(Resource.Id.invMessage);
					Message.SetTextSize(ComplexUnitType.Sp, 14);
					Message.SetTypeface(tf, TypefaceStyle.Bold);
					TextView Doit = layout.FindViewById<TextView>(Resource.Id.butt2);
					try
					{
						((RippleDrawable)Doit.Background).SetColor(
							new ColorStateList(new[] { new[] { 0 } },
											   new int[] { Color.Rgb(106, 227, 104) }));
					}
					catch { }
					Doit.SetTextSize(ComplexUnitType.Sp, 13);
					Doit.SetTypeface(tf, TypefaceStyle.Bold);
					// Returning to green moves every panel five screen widths right and the marker
					// five slots left, undoing the five forward steps from green to white.
					Doit.Click += (object sender, EventArgs e) => {
						if (!IsFinishing)
							a.Dismiss();
						ScanFace = Color.Green;
						GreenFace.Animate().XBy(5 * Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
						OrangeFace.Animate().XBy(5 * Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
						BlueFace.Animate().XBy(5 * Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
						RedFace.Animate().XBy(5 * Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
						YellowFace.Animate().XBy(5 * Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
						WhiteFace.Animate().XBy(5 * Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
						ScanFaceCup.Animate().XBy(-5 * ScanFaceCup.Width).SetDuration(500).Start();
						ResetFixes();
						DialogOpen = false;
					};
					if (!IsFinishing)
						a.Show();
				}
				else
				{
					// The spinner stays up while the solver runs off the UI thread.
					ProgressDialog Ayshu = new ProgressDialog(new Android.Views.ContextThemeWrapper(this, Resource.Style.ProgressDialogTheme));
					Ayshu.SetMessage("Wait a moment..");
					Ayshu.SetProgressStyle(ProgressDialogStyle.Spinner);
					Ayshu.Indeterminate = true;
					Ayshu.Show();
					// Scanned is a snapshot, and Scanner may keep writing the white stickers of
					// CubeState while the solve runs. CubeState is replaced by the snapshot, or by
					// its corrected form, only on success.
					string Scanned = new string(CubeState);
					FridrichSolver Solver = new FridrichSolver(Scanned);
					Task.Factory.StartNew(delegate {
						Solver.Solve();
						if (!Solver.IsSolved)
						{
							RunOnUiThread(() => Ayshu.SetMessage("Invalid State. Attemting to Correct.."));
							// Only if the scan as read fails does it try face orientations. On
							// success, the reoriented string replaces the scanned one so later
							// steps use it.
							string q = CorrectRotation(Scanned);
							if (q != null)
							{
								Solver = new FridrichSolver(q);
								Solver.Solve();
								Scanned = q;
							}
						}
					}).ContinueWith((Task task) => {
						// The continuation runs whether or not the solve succeeded; the UI work
						// inside it is sent to the UI thread with RunOnUiThread.
						Ayshu.Dismiss();
						RunOnUiThread(() => {
							if (Solver.IsSolved)
							{
								// The corrected string, when CorrectRotation found one, becomes
								// the state that is vibrated on and passed on.
								CubeState = Scanned.ToCharArray();
								try
								{
									((Vibrator)GetSystemService(VibratorService)).Vibrate(100);
								}
								catch { }
								if (b)
									CustomCameraView.SetFlashLight(false);
								// Pattern mode fills in whichever side was just scanned and
								// forwards the other side from the incoming intent.
								if (InPatternMode)
								{
									if(FromPattern)
										StartActivity(new Intent(this,typeof(PatternSolver)).PutExtra("WithData",true).PutExtra("FromState",new string(CubeState)).PutExtra("ToState",Intent.GetStringExtra("ToState")));
									else
										StartActivity(new Intent(this, typeof(PatternSolver)).PutExtra("WithData", true).PutExtra("FromState", Intent.GetStringExtra("FromState")).PutExtra("ToState",new string(CubeState)));
								}
								else if (NewPattern)
								{
									// A new pattern appends its name, taken from the intent, and
									// the scanned code to two parallel lists and raises the count.
									// It then saves; a failed save or a missing settings label is
									// ignored.
									Settings.Properties.PatternNames.Add(Intent.GetStringExtra("PatternName"));
									Settings.Properties.PatternCodes.Add(new string(CubeState));
									Settings.Properties.PatternCount+=1;
									try
									{
										Settings.Save();
									}
									catch { }
									try
									{
										SettingsActivity.PatternCountLabel.Text = string.Format((Settings.Properties.PatternCount).ToString() + " Saved");
									}
									catch { }
									StartActivity(new Intent(this,typeof(PreDefinedPatterns)).PutExtra("ToState",Intent.GetStringExtra("ToState")).PutExtra("FromState",Intent.GetStringExtra("FromState")).PutExtra("To",true).PutExtra("GotoCust",true));
								}
								else
								{
									// Normal mode picks the solver screen by preference.
									// KociembaSolver gets the solution string and the state, while
									// SolveUI gets the moves split on spaces, the solution length
									// and the state.
									if (Settings.UserPeferences.UseKociemba)
									{
										StartActivity(new Intent(this,typeof(KociembaSolver)).PutExtra("SOL",Solver.Solution).PutExtra("STAT",new string(CubeState)));
									}
									else
									{
										StartActivity(new Intent(this, typeof(SolveUI)).PutExtra("SOL", Solver.Solution.Split(' ')).PutExtra("LEN", Solver.Length).PutExtra("STAT", new string(CubeState)));
									}
								}
								Finish();
							}
							else
							{
								if (DialogOpen)
									return;
								DialogOpen = true;
								// Only failures that reach this dialog are counted. The first
								// shows the base message, the second and third append the
								// center-color hint, and from the fourth on the contact note is
								// appended instead.
								fcount++;
								View layout = LayoutInflater.Inflate(Resource.Layout.IncorrectDlg, null);
								var alert = new AlertDialog.Builder(this);
								alert.SetView(layout);
								AlertDialog a = alert.Create();
								a.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
								TextView Title = layout.FindViewById<TextView>(Resource.Id.invTitle);
								Title.SetTextSize(ComplexUnitType.Sp, 20);
								Title.SetTypeface(tf, TypefaceStyle.Bold);
								TextView Message = layout.FindViewById<TextView>(Resource.Id.invMessage);
								Message.SetTextSize(ComplexUnitType.Sp, 14);
								Message.SetTypeface(tf, TypefaceStyle.Bold);
								if ((fcount>1)&&fcount<4)
								{
									Message.Text += System.Environment.NewLine + System.Environment.NewLine + "Please Note that the colors on the center are fixed. So find the face with corresponding center color on your cube and then Scan the colors. Also make sure that colors shown on the screen match with your cube's before pressing Scan.";
								}
								if(fcount>3)
								{
									Message.Text+=System.Environment.NewLine+System.Environment.NewLine+"Still no luck? If you're sure that you're entering the colors correctly, Contact me over mail and I'll be sure to help you out.";
								}
								TextView Manual = layout.FindViewById<TextView>(Resource.Id.butt1);
								// Manual entry is offered only in normal mode; pattern modes hide
								// the button.
								if (InPatternMode||NewPattern)
								{
									Manual.Visibility=ViewStates.Gone;
								}
								else
								{
									try
									{
										((RippleDrawable)Manual.Background).SetColor(
												new ColorStateList(new[] { new[] { 0 } },
																   new int[] { Color.Rgb(106, 227, 104) }));
									}
									catch { }
									Manual.SetTextSize(ComplexUnitType.Sp, 13);
									Manual.SetTypeface(tf, TypefaceStyle.Bold);
									// Manual input switches the light off, then replaces this
									// screen with ManualInput.
									Manual.Click += (object t, EventArgs c) => {
										if (!IsFinishing)
											a.Dismiss();
										if (b)
											CustomCameraView.SetFlashLight(false);
										StartActivity(typeof(ManualInput));
										Finish();
									};
								}
								TextView Doit = layout.FindViewById<TextView>(Resource.Id.butt2);
								try
								{
									((RippleDrawable)Doit.Background).SetColor(
										new ColorStateList(new[] { new[] { 0 } },
														   new int[] { Color.Rgb(106, 227, 104) }));
								}
								catch { }
								Doit.SetTextSize(ComplexUnitType.Sp, 13);
								Doit.SetTypeface(tf, TypefaceStyle.Bold);
								// Rescan returns to green the same way as the solved-cube dialog:
								// five widths back for the panels, five slots back for the marker,
								// and all pins cleared.
								Doit.Click += (object v, EventArgs c) => {
									if (!IsFinishing)
										a.Dismiss();
									ScanFace = Color.Green;
									GreenFace.Animate().XBy(5 * Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
									OrangeFace.Animate().XBy(5 * Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
									BlueFace.Animate().XBy(5 * Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
									RedFace.Animate().XBy(5 * Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
									YellowFace.Animate().XBy(5 * Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
									WhiteFace.Animate().XBy(5 * Resources.DisplayMetrics.WidthPixels).SetDuration(500).Start();
									ScanFaceCup.Animate().XBy(-5 * ScanFaceCup.Width).SetDuration(500).Start();
									ResetFixes();
								};
								// DialogOpen is cleared on dismissal by any means, so the next failure
								// can show a dialog.
								a.DismissEvent += (object w, EventArgs c) => DialogOpen = false;
								if (!IsFinishing)
									a.Show();
							}
						});
					});
				}
			}
		}

		/// <summary>
		/// A brute-force search over the orientation of every face. Six nested loops of four give
		/// 4^6 = 4096 candidate strings, each checked with a fresh FridrichSolver until one solves.
		/// Green's counter n changes fastest and white's counter i slowest, so turns of the green
		/// face alone are tried first. The first candidate, with all counters at zero, is the
		/// unchanged input. Returns null when no candidate solves; it runs on the solve task, not
		/// the UI thread.
		/// </summary>
		private string CorrectRotation(string Current)
		{
			string Solution = null;
			for (int i = 0; i < 4; i++)
			{
				for (int j = 0; j < 4; j++)
				{
					for (int k = 0; k < 4; k++)
					{
						for (int l = 0; l < 4; l++)
						{
							for (int m = 0; m < 4; m++)
							{
								for (int n = 0; n < 4; n++)
								{

									// The arguments map as n to green, m to orange, l to blue, k
									// to red, j to yellow and i to white.
									Solution=RotateFace(Current,n,m,l,k,j,i);
									FridrichSolver Sol = new FridrichSolver(Solution);
									Sol.Solve();
									if (Sol.IsSolved)
									{
										return Solution;
									}
								}
							}
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Rotates each face's nine-letter block independently on a copy of the string. A count of
		/// 0 leaves the face alone. A count of 1 is a quarter turn of the row-major block in which
		/// the new top-left takes the old bottom-left, so "abcdefghi" becomes "gdahebifc". A count
		/// of 2 applies that twice and gives "ihgfedcba", and 3 is the reverse quarter turn, giving
		/// "cfibehadg". The center slot is never moved, and counts outside 0 to 3 leave the face
		/// alone.
		/// </summary>
		private string RotateFace(string CubeString,int greenFace,int orangeFace,int blueFace,int redFace,int yellowFace,int whiteFace)
		{
			char[] Arr = CubeString.ToCharArray();
			// Green occupies indices 0 to 8. Corners cycle 0, 6, 8, 2 and edges cycle 1, 3, 7, 5.
			switch(greenFace)
			{
				case 1:
					{
						char m1;
						char m2;
						m1 = Arr[0];
						m2 = Arr[1];
						Arr[0] = Arr[6];
						Arr[1] = Arr[3];
						Arr[6] = Arr[8];
						Arr[3] = Arr[7];
						Arr[8] = Arr[2];
						Arr[7] = Arr[5];
						Arr[2] = m1;
						Arr[5] = m2;

						}
					break;
				// Two passes of the same quarter turn give the half turn.
				case 2:
					{
						char m1;
						char m2;
						m1 = Arr[0];
						m2 = Arr[1];
						Arr[0] = Arr[6];
						Arr[1] = Arr[3];
						Arr[6] = Arr[8];
						Arr[3] = Arr[7];
						Arr[8] = Arr[2];
						Arr[7] = Arr[5];
						Arr[2] = m1;
						Arr[5] = m2;

						m1 = Arr[0];
						m2 = Arr[1];
						Arr[0] = Arr[6];
						Arr[1] = Arr[3];
						Arr[6] = Arr[8];
						Arr[3] = Arr[7];
						Arr[8] = Arr[2];
						Arr[7] = Arr[5];
						Arr[2] = m1;
						Arr[5] = m2;
						
						}
					break;
				// The reverse quarter turn: each slot takes the letter from the next slot
				// clockwise, so new 0 takes old 2 and new 6 takes old 0.
				case 3:
					{
						char m1;
						char m2;
						m1 = Arr[0];
						m2 = Arr[1];
						Arr[0] = Arr[2];
						Arr[1] = Arr[5];
						Arr[2] = Arr[8];
						Arr[5] = Arr[7];
						Arr[8] = Arr[6];
						Arr[7] = Arr[3];
						Arr[6] = m1;
						Arr[3] = m2;

						}
					break;
			}
			// Orange uses the same permutation shifted by 9, on indices 9 to 17.
			switch (orangeFace)
			{
				case 1:
					{
						char m1;
						char m2;
						m1 = Arr[9];
						m2 = Arr[10];
						Arr[9] = Arr[15];
						Arr[10] = Arr[12];
						Arr[15] = Arr[17];
						Arr[12] = Arr[16];
						Arr[17] = Arr[11];
						Arr[16] = Arr[14];
						Arr[11] = m1;
						Arr[14] = m2;

					}
					break;
				case 2:
					{
						char m1;
						char m2;
						m1 = Arr[9];
						m2 = Arr[10];
						Arr[9] = Arr[15];
						Arr[10] = Arr[12];
						Arr[15] = Arr[17];
						Arr[12] = Arr[16];
						Arr[17] = Arr[11];
						Arr[16] = Arr[14];
						Arr[11] = m1;
						Arr[14] = m2;

						m1 = Arr[9];
						m2 = Arr[10];
						Arr[9] = Arr[15];
						Arr[10] = Arr[12];
						Arr[15] = Arr[17];
						Arr[12] = Arr[16];
						Arr[17] = Arr[11];
						Arr[16] = Arr[14];
						Arr[11] = m1;
						Arr[14] = m2;

					}
					break;
				// Saving the edge before the corner changes nothing; the result is the same
				// reverse turn as green's case 3.
				case 3:
					{
						char m1;
						char m2;
						m2 = Arr[10];
						m1 = Arr[9];
						Arr[10] = Arr[14];
						Arr[9] = Arr[11];
						Arr[14] = Arr[16];
						Arr[11] = Arr[17];
						Arr[16] = Arr[12];
						Arr[17] = Arr[15];
						Arr[12] = m2;
						Arr[15] = m1;

					}
					break;
			}
			// Blue uses the same permutation shifted by 18, on indices 18 to 26.
			switch (blueFace)
			{
				case 1:
					{
						char m1;
						char m2;
						m1 = Arr[18];
						m2 = Arr[19];
						Arr[18] = Arr[24];
						Arr[19] = Arr[21];
						Arr[24] = Arr[26];
						Arr[21] = Arr[25];
						Arr[26] = Arr[20];
						Arr[25] = Arr[23];
						Arr[20] = m1;
						Arr[23] = m2;

					}
					break;
				case 2:
					{
						char m1;
						char m2;
						m1 = Arr[18];
						m2 = Arr[19];
						Arr[18] = Arr[24];
						Arr[19] = Arr[21];
						Arr[24] = Arr[26];
						Arr[21] = Arr[25];
						Arr[26] = Arr[20];
						Arr[25] = Arr[23];
						Arr[20] = m1;
						Arr[23] = m2;

						m1 = Arr[18];
						m2 = Arr[19];
						Arr[18] = Arr[24];
						Arr[19] = Arr[21];
						Arr[24] = Arr[26];
						Arr[21] = Arr[25];
						Arr[26] = Arr[20];
						Arr[25] = Arr[23];
						Arr[20] = m1;
						Arr[23] = m2;

					}
					break;
				case 3:
					{
						char m1;
						char m2;
						m2 = Arr[19];
						m1 = Arr[18];
						Arr[19] = Arr[23];
						Arr[18] = Arr[20];
						Arr[23] = Arr[25];
						Arr[20] = Arr[26];
						Arr[25] = Arr[21];
						Arr[26] = Arr[24];
						Arr[21] = m2;
						Arr[24] = m1;

					}
					break;
			}
			// Red uses the same permutation shifted by 27, on indices 27 to 35.
			switch (redFace)
			{
				case 1:
					{
						char m1;
						char m2;
						m1 = Arr[27];
						m2 = Arr[28];
						Arr[27] = Arr[33];
						Arr[28] = Arr[30];
						Arr[33] = Arr[35];
						Arr[30] = Arr[34];
						Arr[35] = Arr[29];
						Arr[34] = Arr[32];
						Arr[29] = m1;
						Arr[32] = m2;

					}
					break;
				case 2:
					{
						char m1;
						char m2;
						m1 = Arr[27];
						m2 = Arr[28];
						Arr[27] = Arr[33];
						Arr[28] = Arr[30];
						Arr[33] = Arr[35];
						Arr[30] = Arr[34];
						Arr[35] = Arr[29];
						Arr[34] = Arr[32];
						Arr[29] = m1;
						Arr[32] = m2;

						m1 = Arr[27];
						m2 = Arr[28];
						Arr[27] = Arr[33];
						Arr[28] = Arr[30];
						Arr[33] = Arr[35];
						Arr[30] = Arr[34];
						Arr[35] = Arr[29];
						Arr[34] = Arr[32];
						Arr[29] = m1;
						Arr[32] = m2;

					}
					break;
				case 3:
					{
						char m1;
						char m2;
						m1 = Arr[27];
						m2 = Arr[28];
						Arr[27] = Arr[29];
						Arr[28] = Arr[32];
						Arr[29] = Arr[35];
						Arr[32] = Arr[34];
						Arr[35] = Arr[33];
						Arr[34] = Arr[30];
						Arr[33] = m1;
						Arr[30] = m2;

					}
					break;
			}
			// Yellow's swaps start from offset 6 (index 42) instead of offset 0, but the resulting
			// permutation on indices 36 to 44 is the same as green's.
			switch (yellowFace)
			{
				case 1:
					{
						char m1;
						char m2;
						m1 = Arr[42];
						m2 = Arr[39];
						Arr[42] = Arr[44];
						Arr[39] = Arr[43];
						Arr[44] = Arr[38];
						Arr[43] = Arr[41];
						Arr[38] = Arr[36];
						Arr[41] = Arr[37];
						Arr[36] = m1;
						Arr[37] = m2;

					}
					break;
				case 2:
					{
						char m1;
						char m2;
						m1 = Arr[42];
						m2 = Arr[39];
						Arr[42] = Arr[44];
						Arr[39] = Arr[43];
						Arr[44] = Arr[38];
						Arr[43] = Arr[41];
						Arr[38] = Arr[36];
						Arr[41] = Arr[37];
						Arr[36] = m1;
						Arr[37] = m2;

						m1 = Arr[42];
						m2 = Arr[39];
						Arr[42] = Arr[44];
						Arr[39] = Arr[43];
						Arr[44] = Arr[38];
						Arr[43] = Arr[41];
						Arr[38] = Arr[36];
						Arr[41] = Arr[37];
						Arr[36] = m1;
						Arr[37] = m2;

					}
					break;
				case 3:
					{
						char m1;
						char m2;
						m1 = Arr[42];
						m2 = Arr[39];
						Arr[42] = Arr[36];
						Arr[39] = Arr[37];
						Arr[36] = Arr[38];
						Arr[37] = Arr[41];
						Arr[38] = Arr[44];
						Arr[41] = Arr[43];
						Arr[44] = m1;
						Arr[43] = m2;

					}
					break;
			}
			// White's swaps start from offset 2 (index 47), and again the permutation on indices
			// 45 to 53 matches the other faces.
			switch (whiteFace)
			{
				case 1:
					{
						char m1;
						char m2;
						m1 = Arr[47];
						m2 = Arr[50];
						Arr[47] = Arr[45];
						Arr[50] = Arr[46];
						Arr[45] = Arr[51];
						Arr[46] = Arr[48];
						Arr[51] = Arr[53];
						Arr[48] = Arr[52];
						Arr[53] = m1;
						Arr[52] = m2;
						}
					break;
				case 2:
					{
						char m1;
						char m2;
						m1 = Arr[47];
						m2 = Arr[50];
						Arr[47] = Arr[45];
						Arr[50] = Arr[46];
						Arr[45] = Arr[51];
						Arr[46] = Arr[48];
						Arr[51] = Arr[53];
						Arr[48] = Arr[52];
						Arr[53] = m1;
						Arr[52] = m2;

						m1 = Arr[47];
						m2 = Arr[50];
						Arr[47] = Arr[45];
						Arr[50] = Arr[46];
						Arr[45] = Arr[51];
						Arr[46] = Arr[48];
						Arr[51] = Arr[53];
						Arr[48] = Arr[52];
						Arr[53] = m1;
						Arr[52] = m2;

					}
					break;
				case 3:
					{
						char m1;
						char m2;
						m2 = Arr[50];
						m1 = Arr[47];
						Arr[50] = Arr[52];
						Arr[47] = Arr[53];
						Arr[52] = Arr[48];
						Arr[53] = Arr[51];
						Arr[48] = Arr[46];
						Arr[51] = Arr[45];
						Arr[46] = m2;
						Arr[45] = m1;

					}
					break;
			}
			return new string(Arr);
		}

		/// <summary>
		/// Picks the palette entry nearest to a camera sample and hands it to ClosestColor along
		/// with the sticker index i.
		/// </summary>
		private Color Closest(int i,Color c)
		{
			string CloseHex = "";
			// Any entry scoring below the current best replaces it. Because the test is strict, a
			// tie keeps the earlier palette slot.
			double Value = 200000;
			// The sample and every palette entry are converted from RGB to HSL before the
			// CIEDE2000 comparison, so both sides of the comparison come from the same conversion.
			Hsl RGB = new Rgb() { R = c.R, G = c.G, B = c.B }.To<Hsl>();
			foreach (string hex in validColors)
			{
				Color col = Color.ParseColor(hex);
				Hsl Col = new Rgb() { R = col.R, G = col.G, B = col.B }.To<Hsl>();
				double Temp = new CieDe2000Comparison().Compare(Col, RGB);
				if (Temp < Value)
				{
					Value=Temp;
					CloseHex = hex;
				}
			}
			// Only the winning hex string travels on; ClosestColor turns it back into a slot by
			// string equality.
			return ClosestColor(i,CloseHex);
		}

		/// <summary>
		/// Maps the winning hex back to its palette slot, writes the slot's letter into
		/// CubeState[i] and returns the canonical display color for that slot. When two slots hold
		/// the same hex, the earlier slot wins. A hex that matches no slot leaves CubeState
		/// untouched and returns Silver.
		/// </summary>
		Color ClosestColor(int i, string Hex)
		{
			if (Hex == validColors[0])
			{
				CubeState[i] = 'g';
				return Color.Rgb(0, 170, 0);
			}
			else if (Hex == validColors[1])
			{
				CubeState[i] = 'o';
				return Color.Rgb(255, 102, 0);
			}
			else if (Hex == validColors[2])
			{
				CubeState[i] = 'b';
				return Color.Rgb(0, 97, 255);
			}
			else if (Hex == validColors[3])
			{
				CubeState[i] = 'r';
				return Color.Rgb(255, 0, 0);
			}
			else if (Hex == validColors[4])
			{
				CubeState[i] = 'y';
				return Color.Rgb(238, 221, 0);
			}
			else if (Hex == validColors[5])
			{
				CubeState[i] = 'w';
				return Color.Rgb(255, 255, 255);
			}
			return Color.Silver;
		}
		/// <summary>
		/// The body of the sampling thread, started once from OnCreate and ended when OnDestroy
		/// sets ScanFace to Silver.
		/// </summary>
		void Scanner()
		{
			while (!LayoutLoaded || CamView.ScaleY == 1f) ;

			// The empty loop above spins until the layout pass has set LayoutLoaded and a camera
			// scale other than 1 has been applied. Only then is the scan button enabled.
			RunOnUiThread(() => ScanButton.Enabled = true);
			// The sample geometry is fixed once the wait ends. With a 1080 px wide screen and CHH
			// = 900, CX is 540, CW is 300 and CY is 75 + 450 = 525. With ScaleY = 1.5, CH is 200,
			// so the samples sit at x 240, 540, 840 and y 325, 525, 725.
			int CX = Resources.DisplayMetrics.WidthPixels / 2;
			int CW = CHH / 3;
			int CY = 75 + CHH / 2;
			// CH divides the on-screen cell height by the vertical stretch of the preview,
			// converting it into rows of the unstretched frame.
			int CH = (int)(CW * (1 / CamView.ScaleY));
			while (ScanFace != Color.Silver)
			{
				// A fresh frame bitmap is taken on each pass and disposed when the using block
				// ends; a null frame skips the pass.
				using (Bitmap b = CustomCameraView.textureView.Bitmap)
				{
					if (b != null)
					{
						// The eight samples follow the grid row by row; the center cell is never
						// read.
						p1 = b.GetPixel(CX - CW, CY - CH);
						p2 = b.GetPixel(CX, CY - CH);
						p3 = b.GetPixel(CX + CW, CY - CH);
						p4 = b.GetPixel(CX - CW, CY);
						p6 = b.GetPixel(CX + CW, CY);
						p7 = b.GetPixel(CX - CW, CY + CH);
						p8 = b.GetPixel(CX, CY + CH);
						p9 = b.GetPixel(CX + CW, CY + CH);

						// Each face branch writes into its own block: green at offset 0, orange at
						// 9, blue at 18, red at 27, yellow at 36 and white at 45. Closest's first
						// argument is the sticker number minus one, and the center index, offset +
						// 4, is skipped. The work is queued on the UI thread, where Closest also
						// writes CubeState.
						if (ScanFace == Color.Green)
						{
							if (!_1_Fixed)
								RunOnUiThread(() => SetBackTint(_1, Closest(0, new Color(p1))));
							if (!_2_Fixed)
								RunOnUiThread(() => SetBackTint(_2, Closest(1, new Color(p2))));
							if (!_3_Fixed)
								RunOnUiThread(() => SetBackTint(_3, Closest(2, new Color(p3))));
							if (!_4_Fixed)
								RunOnUiThread(() => SetBackTint(_4, Closest(3, new Color(p4))));
							if (!_6_Fixed)
								RunOnUiThread(() => SetBackTint(_6, Closest(5, new Color(p6))));
							if (!_7_Fixed)
								RunOnUiThread(() => SetBackTint(_7, Closest(6, new Color(p7))));
							if (!_8_Fixed)
								RunOnUiThread(() => SetBackTint(_8, Closest(7, new Color(p8))));
							if (!_9_Fixed)
								RunOnUiThread(() => SetBackTint(_9, Closest(8, new Color(p9))));
						}
						else if (ScanFace == Color.Orange)
						{
							if (!_10_Fixed)
								RunOnUiThread(() => SetBackTint(_10, Closest(9, new Color(p1))));
							if (!_11_Fixed)
								RunOnUiThread(() => SetBackTint(_11, Closest(10, new Color(p2))));
							if (!_12_Fixed)
								RunOnUiThread(() => SetBackTint(_12, Closest(11, new Color(p3))));
							if (!_13_Fixed)
								RunOnUiThread(() => SetBackTint(_13, Closest(12, new Color(p4))));
							if (!_15_Fixed)
								RunOnUiThread(() => SetBackTint(_15, Closest(14, new Color(p6))));
							if (!_16_Fixed)
								RunOnUiThread(() => SetBackTint(_16, Closest(15, new Color(p7))));
							if (!_17_Fixed)
								RunOnUiThread(() => SetBackTint(_17, Closest(16, new Color(p8))));
							if (!_18_Fixed)
								RunOnUiThread(() => SetBackTint(_18, Closest(17, new Color(p9))));
						}
						else if (ScanFace == Color.Blue)
						{
							if (!_19_Fixed)
								RunOnUiThread(() => SetBackTint(_19, Closest(18, new Color(p1))));
							if (!_20_Fixed)
								RunOnUiThread(() => SetBackTint(_20, Closest(19, new Color(p2))));
							if (!_21_Fixed)
								RunOnUiThread(() => SetBackTint(_21, Closest(20, new Color(p3))));
							if (!_22_Fixed)
								RunOnUiThread(() => SetBackTint(_22, Closest(21, new Color(p4))));
							if (!_24_Fixed)
								RunOnUiThread(() => SetBackTint(_24, Closest(23, new Color(p6))));
							if (!_25_Fixed)
								RunOnUiThread(() => SetBackTint(_25, Closest(24, new Color(p7))));
							if (!_26_Fixed)
								RunOnUiThread(() => SetBackTint(_26, Closest(25, new Color(p8))));
							if (!_27_Fixed)
								RunOnUiThread(() => SetBackTint(_27, Closest(26, new Color(p9))));
						}
						else if (ScanFace == Color.Red)
						{
							if (!_28_Fixed)
								RunOnUiThread(() => SetBackTint(_28, Closest(27, new Color(p1))));
							if (!_29_Fixed)
								RunOnUiThread(() => SetBackTint(_29, Closest(28, new Color(p2))));
							if (!_30_Fixed)
								RunOnUiThread(() => SetBackTint(_30, Closest(29, new Color(p3))));
							if (!_31_Fixed)
								RunOnUiThread(() => SetBackTint(_31, Closest(30, new Color(p4))));
							if (!_33_Fixed)
								RunOnUiThread(() => SetBackTint(_33, Closest(32, new Color(p6))));
							if (!_34_Fixed)
								RunOnUiThread(() => SetBackTint(_34, Closest(33, new Color(p7))));
							if (!_35_Fixed)
								RunOnUiThread(() => SetBackTint(_35, Closest(34, new Color(p8))));
							if (!_36_Fixed)
								RunOnUiThread(() => SetBackTint(_36, Closest(35, new Color(p9))));
						}
						else if (ScanFace == Color.Yellow)
						{
							if (!_37_Fixed)
								RunOnUiThread(() => SetBackTint(_37, Closest(36, new Color(p1))));
							if (!_38_Fixed)
								RunOnUiThread(() => SetBackTint(_38, Closest(37, new Color(p2))));
							if (!_39_Fixed)
								RunOnUiThread(() => SetBackTint(_39, Closest(38, new Color(p3))));
							if (!_40_Fixed)
								RunOnUiThread(() => SetBackTint(_40, Closest(39, new Color(p4))));
							if (!_42_Fixed)
								RunOnUiThread(() => SetBackTint(_42, Closest(41, new Color(p6))));
							if (!_43_Fixed)
								RunOnUiThread(() => SetBackTint(_43, Closest(42, new Color(p7))));
							if (!_44_Fixed)
								RunOnUiThread(() => SetBackTint(_44, Closest(43, new Color(p8))));
							if (!_45_Fixed)
								RunOnUiThread(() => SetBackTint(_45, Closest(44, new Color(p9))));
						}
						else if (ScanFace == Color.White)
						{
							if (!_46_Fixed)
								RunOnUiThread(() => SetBackTint(_46, Closest(45, new Color(p1))));
							if (!_47_Fixed)
								RunOnUiThread(() => SetBackTint(_47, Closest(46, new Color(p2))));
							if (!_48_Fixed)
								RunOnUiThread(() => SetBackTint(_48, Closest(47, new Color(p3))));
							if (!_49_Fixed)
								RunOnUiThread(() => SetBackTint(_49, Closest(48, new Color(p4))));
							if (!_51_Fixed)
								RunOnUiThread(() => SetBackTint(_51, Closest(50, new Color(p6))));
							if (!_52_Fixed)
								RunOnUiThread(() => SetBackTint(_52, Closest(51, new Color(p7))));
							if (!_53_Fixed)
								RunOnUiThread(() => SetBackTint(_53, Closest(52, new Color(p8))));
							if (!_54_Fixed)
								RunOnUiThread(() => SetBackTint(_54, Closest(53, new Color(p9))));
						}
					}
				}
				// A 350 ms pause between passes; a face change is picked up on the next pass.
				Thread.Sleep(350);
			}
		}


		/// <summary>
		/// The six constants are the canonical colors returned by ClosestColor and used by the
		/// popup handlers. With a custom scheme on, each is swapped for the scheme color in the
		/// same slot. Any other color, such as Silver, passes through unchanged.
		/// </summary>
		void SetBackTint(ImageView image, Color color)
		{
			if (Settings.UserPeferences.CustomSchemeEnabled)
			{
				switch (color.ToArgb())
				{
					case unchecked((int)0xFF00AA00):
						color = Color.ParseColor(Settings.Properties.SchemeColors[0]);
						break;
					case unchecked((int)0xFFFF6600):
						color = Color.ParseColor(Settings.Properties.SchemeColors[1]);
						break;
					case unchecked((int)0xFF0061FF):
						color = Color.ParseColor(Settings.Properties.SchemeColors[2]);
						break;
					case unchecked((int)0xFFFF0000):
						color = Color.ParseColor(Settings.Properties.SchemeColors[3]);
						break;
					case unchecked((int)0xFFEEDD00):
						color = Color.ParseColor(Settings.Properties.SchemeColors[4]);
						break;
					case unchecked((int)0xFFFFFFFF):
						color = Color.ParseColor(Settings.Properties.SchemeColors[5]);
						break;
				}
			}
			// Two states, pressed and the empty default set, carry the same color, so the tint
			// does not change while the sticker is pressed.
			image.BackgroundTintList = new ColorStateList
				(
					new[]
					{
						new[]{Android.Resource.Attribute.StatePressed},new int[0]
					},
					new int[]
					{
						color,color
					}
				);
		}
		/// <summary>
		/// Runs once, posted from OnCreate, after the first layout has given views real sizes. It
		/// sizes the panels, the guide grid, the sticker rows and the marker. Setting LayoutLoaded
		/// releases the scanning thread, which reads CHH right after its wait.
		/// </summary>
		void ViewTreeObserver_GlobalLayout()
		{
			// Each panel is made exactly one screen wide, so a step of WidthPixels brings the next
			// face into view.
			FindViewById(Resource.Id.GreenEnclosingLayout).LayoutParameters.Width = Resources.DisplayMetrics.WidthPixels;
			FindViewById(Resource.Id.OrangeEnclosingLayout).LayoutParameters.Width = Resources.DisplayMetrics.WidthPixels;
			FindViewById(Resource.Id.BlueEnclosingLayout).LayoutParameters.Width = Resources.DisplayMetrics.WidthPixels;
			FindViewById(Resource.Id.RedEnclosingLayout).LayoutParameters.Width = Resources.DisplayMetrics.WidthPixels;
			FindViewById(Resource.Id.YellowEnclosingLayout).LayoutParameters.Width = Resources.DisplayMetrics.WidthPixels;
			FindViewById(Resource.Id.WhiteEnclosingLayout).LayoutParameters.Width = Resources.DisplayMetrics.WidthPixels;
			MainActivity.tW = CamView.Width;
			MainActivity.tH = CamView.Height;
			// The grid's height excludes 75 px above and below; a 1050 px LayHold gives CHH = 900.
			CHH = FindViewById(Resource.Id.LayHold).Height - 150;
			// Vertical lines span the grid's height and horizontal lines span its width, so the
			// grid is square.
			for (int i = 0; i < 4; i++)
			{
				Bars[i].LayoutParameters.Height = CHH;
			}
			for (int i = 4; i < 8; i++)
			{
				Bars[i].LayoutParameters.Width = CHH;
			}
			// Vertical lines start at the grid's left edge and step by a third of CHH. With a 1080
			// px screen and CHH = 900, they sit at x 90, 390, 690 and 990. Because CHH / 3 is
			// integer division, a CHH of 901 still steps by 300.
			Bars[0].SetX(Resources.DisplayMetrics.WidthPixels / 2 - CHH / 2);
			Bars[0].SetY(75);
			Bars[1].SetX(Resources.DisplayMetrics.WidthPixels / 2 - CHH / 2 + CHH / 3);
			Bars[1].SetY(75);
			Bars[2].SetX(Resources.DisplayMetrics.WidthPixels / 2 - CHH / 2 + 2 * (CHH / 3));
			Bars[2].SetY(75);
			Bars[3].SetX(Resources.DisplayMetrics.WidthPixels / 2 - CHH / 2 + 3 * (CHH / 3));
			Bars[3].SetY(75);

			// The bottom line is lengthened by its own thickness so it reaches past the right
			// line, which starts at x + CHH.
			Bars[7].LayoutParameters.Width += Bars[7].LayoutParameters.Height;
			Bars[4].SetX(Resources.DisplayMetrics.WidthPixels / 2 - CHH / 2);
			Bars[4].SetY(75);
			Bars[5].SetX(Resources.DisplayMetrics.WidthPixels / 2 - CHH / 2);
			Bars[5].SetY(75 + CHH / 3);
			Bars[6].SetX(Resources.DisplayMetrics.WidthPixels / 2 - CHH / 2);
			Bars[6].SetY(75 + 2 * (CHH / 3));
			Bars[7].SetX(Resources.DisplayMetrics.WidthPixels / 2 - CHH / 2);
			Bars[7].SetY(75 + 3 * (CHH / 3));

			FindViewById(Resource.Id.LayHold).RequestLayout();
			// The scale is skipped while ScaleFactor is 0, since a ScaleY of 0 would collapse the
			// preview; CorrectScale tries again later.
			if (CustomCameraView.ScaleFactor != 0)
				CamView.ScaleY = (float)CustomCameraView.ScaleFactor / (CHH + 150);
			View a = FindViewById(Resource.Id.Row1);
			View b = FindViewById(Resource.Id.OC2);
			// Each row is sized to three cells, using Row1's height as the cell size, plus two OC
			// strips and 8 px; cells of 60 and strips of 10 give 208 px.
			FindViewById(Resource.Id.Row1).LayoutParameters.Width = a.Height * 3 + b.Width * 2 + 8;
			FindViewById(Resource.Id.Row2).LayoutParameters.Width = a.Height * 3 + b.Width * 2 + 8;
			FindViewById(Resource.Id.Row3).LayoutParameters.Width = a.Height * 3 + b.Width * 2 + 8;
			// The OC strips at the row ends are made square by taking OC2's height as their width.
			FindViewById(Resource.Id.OC1).LayoutParameters.Width = b.Height;
			FindViewById(Resource.Id.OC4).LayoutParameters.Width = b.Height;
			FindViewById(Resource.Id.Row4).LayoutParameters.Width = a.Height * 3 + b.Width * 2 + 8;
			FindViewById(Resource.Id.Row5).LayoutParameters.Width = a.Height * 3 + b.Width * 2 + 8;
			FindViewById(Resource.Id.Row6).LayoutParameters.Width = a.Height * 3 + b.Width * 2 + 8;
			FindViewById(Resource.Id.OC5).LayoutParameters.Width = b.Height;
			FindViewById(Resource.Id.OC8).LayoutParameters.Width = b.Height;
			FindViewById(Resource.Id.Row7).LayoutParameters.Width = a.Height * 3 + b.Width * 2 + 8;
			FindViewById(Resource.Id.Row8).LayoutParameters.Width = a.Height * 3 + b.Width * 2 + 8;
			FindViewById(Resource.Id.Row9).LayoutParameters.Width = a.Height * 3 + b.Width * 2 + 8;
			FindViewById(Resource.Id.OC9).LayoutParameters.Width = b.Height;
			FindViewById(Resource.Id.OC12).LayoutParameters.Width = b.Height;
			FindViewById(Resource.Id.Row10).LayoutParameters.Width = a.Height * 3 + b.Width * 2 + 8;
			FindViewById(Resource.Id.Row11).LayoutParameters.Width = a.Height * 3 + b.Width * 2 + 8;
			FindViewById(Resource.Id.Row12).LayoutParameters.Width = a.Height * 3 + b.Width * 2 + 8;
			FindViewById(Resource.Id.OC13).LayoutParameters.Width = b.Height;
			FindViewById(Resource.Id.OC16).LayoutParameters.Width = b.Height;
			FindViewById(Resource.Id.Row13).LayoutParameters.Width = a.Height * 3 + b.Width * 2 + 8;
			FindViewById(Resource.Id.Row14).LayoutParameters.Width = a.Height * 3 + b.Width * 2 + 8;
			FindViewById(Resource.Id.Row15).LayoutParameters.Width = a.Height * 3 + b.Width * 2 + 8;
			FindViewById(Resource.Id.OC17).LayoutParameters.Width = b.Height;
			FindViewById(Resource.Id.OC20).LayoutParameters.Width = b.Height;
			FindViewById(Resource.Id.Row16).LayoutParameters.Width = a.Height * 3 + b.Width * 2 + 8;
			FindViewById(Resource.Id.Row17).LayoutParameters.Width = a.Height * 3 + b.Width * 2 + 8;
			FindViewById(Resource.Id.Row18).LayoutParameters.Width = a.Height * 3 + b.Width * 2 + 8;
			FindViewById(Resource.Id.OC21).LayoutParameters.Width = b.Height;
			FindViewById(Resource.Id.OC24).LayoutParameters.Width = b.Height;
			// The marker is one sixth of the screen wide, so the five steps from green to white
			// carry it to 5/6 of the width.
			ScanFaceCup.LayoutParameters.Width = Resources.DisplayMetrics.WidthPixels / 6;
			FindViewById(Resource.Id.FaceLay).RequestLayout();
			// The options button and the menu anchor are pinned to the right edge of the screen.
			Opts.SetX(Resources.DisplayMetrics.WidthPixels - Opts.Width);
			Amma.SetX(Resources.DisplayMetrics.WidthPixels - Amma.Width);
			Amma.SetY(TypedValue.ApplyDimension(ComplexUnitType.Dip, 2, Resources.DisplayMetrics));
			// Released only after CHH and the first scale attempt are in place, since Scanner
			// reads CHH as soon as both of its wait conditions clear.
			LayoutLoaded = true;
			CamCubeHolder.RequestLayout();
			// CorrectScale returns at its first await, so the rest of its retries run later on the
			// UI thread.
			CorrectScale();
		}

		/// <summary>
		/// Reapplies the camera scale and the popup size ten times, 500 ms apart, about five
		/// seconds in all, in case ScaleFactor or the sticker width becomes available only after
		/// the first layout. A sticker 100 px wide gives a popup 350 px wide and 52 px high (100 /
		/// 1.9 is truncated).
		/// </summary>
		async void CorrectScale()
		{
			int i = 0;
			while (i < 10)
			{
				if (CustomCameraView.ScaleFactor != 0)
					CamView.ScaleY = (float)CustomCameraView.ScaleFactor / (CHH+150);
				Popup.Height = (int)(_1.Width/1.9f);
				Popup.Width = (int)(_1.Width*3.5f);
				i++;
				// The await resumes on the UI thread, because the method was started from
				// UI-thread code.
				await Task.Delay(500);
			}
		}

		/// <summary>
		/// Listener attached to the tutorial's page strip; it keeps the static IntroAnimating flag
		/// true only while a slide runs.
		/// </summary>
		private class ListenIntro : Java.Lang.Object, Animator.IAnimatorListener
		{
			/// <summary>
			/// A cancelled slide is not handled here.
			/// </summary>
			public void OnAnimationCancel(Animator animation)
			{
				
			}

			public void OnAnimationEnd(Animator animation)
			{
				IntroAnimating = false;
			}

			public void OnAnimationRepeat(Animator animation)
			{
				
			}

			public void OnAnimationStart(Animator animation)
			{
				IntroAnimating = true;
			}
		}

		private class ListenToSwipe : Java.Lang.Object, View.IOnTouchListener
		{
			/// <summary>
			/// x1 holds the X of the Down event and x2 the latest Move X, both relative to the
			/// touched view.
			/// </summary>
			float x1, x2;
			/// <summary>
			/// The owning activity, whose popup, panels, ScanFace and Swiped flag this listener
			/// reads and changes.
			/// </summary>
			CameraInput that;
			public ListenToSwipe(CameraInput C)
			{
				that = C;
			}

			/// <summary>
			/// A right swipe of more than 100 px steps back one face. Green has no previous face,
			/// so the swipe is ignored there. Swiped allows one step per gesture until the finger
			/// lifts.
			/// </summary>
			public bool OnTouch(View v, MotionEvent e)
			{
				switch(e.Action)
				{
					case MotionEventActions.Down:
					{
						// A touch that lands while the popup is open only closes it.
						if (that.Popup.IsShowing)
						{
							that.Popup.Dismiss();
							return true;
						}
						x1 = e.GetX();
					}
					break;

					case MotionEventActions.Move:
					{
						x2 = e.GetX();
						// A swipe triggers once the finger is more than 100 px right of where it
						// went down; down at 200 and moved to 301 qualifies.
						if (x2 > x1 + 100 && !that.Swiped)
						{
							if (that.Popup.IsShowing)
							{
								that.Popup.Dismiss();
								return true;
							}
							int ScreenWidth = that.Resources.DisplayMetrics.WidthPixels;
							// The same at-rest test as the scan button: the swipe is ignored while
							// the panels are still sliding.
							if ((that.WhiteFace.GetX() + ScreenWidth) % ScreenWidth != 0)
								return true;
							that.Swiped = true;
							Color PreviousFace;
							if (that.ScanFace == Color.Orange)
								PreviousFace = Color.Green;
							else if (that.ScanFace == Color.Blue)
								PreviousFace = Color.Orange;
							else if (that.ScanFace == Color.Red)
								PreviousFace = Color.Blue;
							else if (that.ScanFace == Color.Yellow)
								PreviousFace = Color.Red;
							else if (that.ScanFace == Color.White)
								PreviousFace = Color.Yellow;
							else
								return true;
							that.ScanFace = PreviousFace;
							// Every panel moves one screen width right and the marker one slot
							// left, the exact reverse of a scan-button step.
							foreach (View face in new View[] { that.GreenFace, that.OrangeFace, that.BlueFace, that.RedFace, that.YellowFace, that.WhiteFace })
							{
								face.Animate().XBy(ScreenWidth).SetDuration(500).Start();
							}
							that.ScanFaceCup.Animate().XBy(-that.ScanFaceCup.Width).SetDuration(500).Start();
						}
					}
					break;
					case MotionEventActions.Up:
					{
						// Lifting the finger rearms the swipe for the next gesture.
						that.Swiped = false;
					}
					break;

				}
				// Returning true keeps Move and Up events coming to this listener for the rest of
				// the gesture.
				return true;
			}
		}
		/// <summary>
		/// Press handler for the scan button. Sliding the finger outside the button's bounds
		/// cancels the press. The static flag PressCancelled then swallows the following Up event.
		/// </summary>
		private class Listen : Java.Lang.Object, View.IOnTouchListener
		{
			/// <summary>
			/// The owning activity, used for its scan button and for ScanButton_Click.
			/// </summary>
			CameraInput that;
			public Listen(CameraInput C) 
			{
				that = C;
			}
			/// <summary>
			/// Button bounds captured on Down, in the parent's coordinates. Being static, they are
			/// shared by every Listen instance.
			/// </summary>
			static Rect rect;
			
			public bool OnTouch(View v, MotionEvent e)
			{
				switch (e.Action)
				{
					case MotionEventActions.Down:
						// The press animation starts on Down, and the release animation plays
						// either on Up or when the finger leaves the button.
						that.ScanButton.StartAnimation(AnimationUtils.LoadAnimation(that.ApplicationContext, Resource.Animation.scan_button_anim));
						rect = new Rect(v.Left, v.Top, v.Right, v.Bottom);
						break;
					case MotionEventActions.Up:
						// Up scans only when the press was not cancelled; a cancelled press just
						// clears the flag for the next one.
						if (!PressCancelled)
						{
							that.ScanButton.StartAnimation(AnimationUtils.LoadAnimation(that.ApplicationContext, Resource.Animation.scan_button_release));
							that.ScanButton_Click();
						}
						else
							PressCancelled = false;
						break;
					case MotionEventActions.Move:
						// e.GetX and e.GetY are relative to the button, so adding Left and Top
						// moves them into the same coordinates as rect. For a button spanning 100
						// to 500, a touch at local x 450 becomes 550 and lies outside, so the
						// press is cancelled.
						if(!PressCancelled&&!rect.Contains(v.Left+(int)e.GetX(),v.Top+(int)e.GetY()))
						{
							that.ScanButton.StartAnimation(AnimationUtils.LoadAnimation(that.ApplicationContext, Resource.Animation.scan_button_release));
							PressCancelled = true;
						}
						break;
				}
				// Every event is consumed, so the button never raises Click, and scanning goes
				// only through ScanButton_Click above.
				return true;
			}
		}
	}
}
