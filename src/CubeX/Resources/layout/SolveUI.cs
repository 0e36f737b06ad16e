/*
 * Runs the step-by-step solution screen. The intent supplies a move list, a move count and a
 * 54-character sticker string. One card per move sits in a sliding strip, and the strip, the
 * WebView cube and a flat sticker grid all follow the current position MovesDone. Every step,
 * whether from the next/previous buttons, autoplay or the seek bar, does three things: it queues a
 * twist for the web cube through JavaScript, applies the same move to CubeState with the
 * FaceCycles permutations, and repaints the grid. Before the page loads, OnCreate copies a bundled
 * HTML cube page from assets into app storage and writes its colors script. Autoplay, a blinking
 * status label, a once-only tutorial, a speed dialog, a completion dialog and an interstitial ad
 * shown on back press all hang off this shared state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Gms.Ads;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Webkit;
using Android.Widget;
using Felipecsl.GifImageViewLibrary;

namespace CubeX.Resources.layout
{
	[Activity(Label = "Solver")]
	public class SolveUI : Activity
	{
		/// <summary>
		/// True while autoplay should keep stepping. StartPlay's loop checks it before each move,
		/// and the touch listeners and both dialogs clear it to stop play.
		/// </summary>
		private bool Playing;
		/// <summary>
		/// Guards StartBlinkStatusText so that only one blink loop runs at a time.
		/// </summary>
		private bool Animating;
		/// <summary>
		/// Set for the lifetime of StartPlay's loop, so a second call only toggles Playing instead
		/// of starting another loop.
		/// </summary>
		private bool PlayLoopRunning;
		/// <summary>
		/// Set the first time the completion dialog is requested. Reaching the end again, by a
		/// manual step or by autoplay, does not show it a second time.
		/// </summary>
		private bool NoRateFlag;
		/// <summary>
		/// Move count from the LEN extra. The card loop reads Solution[0] to Solution[Length - 1],
		/// so Length must not exceed Solution's length.
		/// </summary>
		private int Length;
		/// <summary>
		/// Number of solution moves applied, from 0 to Length. It matches the seek bar position,
		/// and AlgHoldList[MovesDone + 1] is the next move's card.
		/// </summary>
		private int MovesDone;
		private string[] Solution;
		/// <summary>
		/// Sticker letters from the STAT extra, indexed 0 to 53. Rotate permutes them in place and
		/// UpdateState paints them.
		/// </summary>
		public char[] CubeState;
		private LinearLayout Animator;
		private LinearLayout SolutionHolder;
		private LinearLayout CubeStateHolder;
		private LinearLayout TipAndGif;
		private TextView TextProgress;
		private TextView PercentProgress;
		private TextView AutoplayStat;
		private TextView TheTip;
		private TextView ready;
		private ImageView NextMoveButton;
		private ImageView PreviousMoveButton;
		private InitLoader CubeViewClient;
		private WebView CubeView;
		private SeekBar seekBar;
		private ImageView _1;
		private ImageView _2;
		private ImageView _3;
		private ImageView _4;
		private ImageView _6;
		private ImageView _7;
		private ImageView _8;
		private ImageView _9;
		private ImageView _10;
		private ImageView _11;
		private ImageView _12;
		private ImageView _13;
		private ImageView _15;
		private ImageView _16;
		private ImageView _17;
		private ImageView _18;
		private ImageView _19;
		private ImageView _20;
		private ImageView _21;
		private ImageView _22;
		private ImageView _24;
		private ImageView _25;
		private ImageView _26;
		private ImageView _27;
		private ImageView _28;
		private ImageView _29;
		private ImageView _30;
		private ImageView _31;
		private ImageView _33;
		private ImageView _34;
		private ImageView _35;
		private ImageView _36;
		private ImageView _37;
		private ImageView _38;
		private ImageView _39;
		private ImageView _40;
		private ImageView _42;
		private ImageView _43;
		private ImageView _44;
		private ImageView _45;
		private ImageView _46;
		private ImageView _47;
		private ImageView _48;
		private ImageView _49;
		private ImageView _51;
		private ImageView _52;
		private ImageView _53;
		private ImageView _54;
		protected InterstitialAd mInterstitialAd;
		private bool WasPlayingBeforeIntro;
		private bool WasPlayingBeforeSettings;
		/// <summary>
		/// Index 0 is the layout's first card. OnCreate adds one card per move, so AlgHoldList[k]
		/// shows Solution[k - 1].
		/// </summary>
		private List<TextView> AlgHoldList = new List<TextView>();

		/// <summary>
		/// Static, so it is shared across instances. Listen sets it false while the move strip
		/// slides, and both step methods drop taps until it is true again.
		/// </summary>
		public static bool AnimDone = true;
		public static bool IntroAnimating = false;
		/// <summary>
		/// Set by the completion dialog's back action just before this screen finishes. Being
		/// public and static, it outlives the activity.
		/// </summary>
		public static bool GotoPage2 = false;
		/// <summary>
		/// Set when a finger slides off the button during a press, so the following Up event is
		/// swallowed instead of stepping.
		/// </summary>
		private static bool NextCancelled = false;
		private static bool PreviousCancelled = false;

		// Clockwise quarter turn of each face (R, U, F, L, B, D) as 4-cycles of facelet indices:
		// state[c0] <- state[c1] <- state[c2] <- state[c3] <- old state[c0].
		private static readonly int[][][] FaceCycles =
		{
			new[] { new[] { 8, 51, 18, 38 }, new[] { 5, 52, 21, 37 }, new[] { 2, 53, 24, 36 }, new[] { 9, 15, 17, 11 }, new[] { 10, 12, 16, 14 } },
			new[] { new[] { 2, 11, 20, 29 }, new[] { 1, 10, 19, 28 }, new[] { 0, 9, 18, 27 }, new[] { 42, 44, 38, 36 }, new[] { 39, 43, 41, 37 } },
			new[] { new[] { 38, 29, 47, 15 }, new[] { 41, 32, 50, 12 }, new[] { 44, 35, 53, 9 }, new[] { 0, 6, 8, 2 }, new[] { 1, 3, 7, 5 } },
			new[] { new[] { 0, 42, 26, 47 }, new[] { 3, 43, 23, 46 }, new[] { 6, 44, 20, 45 }, new[] { 27, 33, 35, 29 }, new[] { 28, 30, 34, 32 } },
			new[] { new[] { 36, 17, 45, 27 }, new[] { 39, 14, 48, 30 }, new[] { 42, 11, 51, 33 }, new[] { 18, 24, 26, 20 }, new[] { 19, 21, 25, 23 } },
			new[] { new[] { 6, 33, 24, 15 }, new[] { 7, 34, 25, 16 }, new[] { 8, 35, 26, 17 }, new[] { 47, 45, 51, 53 }, new[] { 50, 46, 48, 52 } }
		};

		/// <summary>
		/// With an interstitial loaded, back shows the ad and leaves the screen open;
		/// AdListener.OnAdClosed then finishes the activity. With no ad object (see AdManager), or
		/// one still loading, back behaves normally.
		/// </summary>
		public override void OnBackPressed()
		{
			if (mInterstitialAd == null)
			{
				base.OnBackPressed();
				return;
			}
			if (mInterstitialAd.IsLoaded)
			{
				mInterstitialAd.Show();
				return;
			}
			base.OnBackPressed();
		}

		private void AdManager()
		{
			// Ads are set up only from the third session on (SessionCount above 2) and only when
			// NoAd is off. Otherwise mInterstitialAd stays null and OnBackPressed skips it.
			if (Settings.Stats.SessionCount > 2 && !Settings.Properties.NoAd)
			{
				MobileAds.Initialize(ApplicationContext, GetString(2131230788));
				mInterstitialAd = new InterstitialAd(this) { AdUnitId = GetString(2131230790), AdListener = new AdListener(this) };
				mInterstitialAd.LoadAd(new AdRequest.Builder().Build());
			}
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(2130903130);
			RequestedOrientation = ScreenOrientation.Portrait;
			ActionBar.Hide();
			Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
			Window.SetStatusBarColor(Color.ParseColor("#101010"));
			Window.AddFlags(WindowManagerFlags.KeepScreenOn);
			// The intent carries the moves (SOL), their count (LEN, 0 if absent) and the sticker
			// string (STAT). STAT must be present, because ToCharArray runs on it directly.
			Solution = Intent.GetStringArrayExtra("SOL");
			Length = Intent.GetIntExtra("LEN", 0);
			CubeState = Intent.GetStringExtra("STAT").ToCharArray();
			Typeface regularFont = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Regular.ttf");
			Typeface titleFont = Typeface.CreateFromAsset(Assets, "fonts/Exo-ExtraBold.ttf");
			CubeStateHolder = FindViewById<LinearLayout>(2131493793);
			SolutionHolder = FindViewById<LinearLayout>(2131493885);
			TipAndGif = FindViewById<LinearLayout>(2131493878);
			Animator = FindViewById<LinearLayout>(2131493887);
			CubeView = FindViewById<WebView>(2131493881);
			TheTip = FindViewById<TextView>(2131493879);
			CubeViewClient = new InitLoader(this, CubeView);
			CubeView.Tag = true;
			CubeView.Settings.JavaScriptEnabled = true;
			CubeView.SetWebViewClient(CubeViewClient);
			// Order matters here. makeCuber creates the cuber folder and its files, SetCuberColors
			// then overwrites colors.js inside it, and only later does LoadUrl open index.html, so
			// the page reads the chosen colors.
			makeCuber();
			if (Settings.UserPeferences.CustomSchemeEnabled)
			{
				// Both branches fill the six placeholders in the same slot order. The SchemeColors
				// indices 0, 4, 1, 5, 3, 2 are CharToColor's g, y, o, w, r, b entries, the same
				// order as the default hex codes in the else branch.
				SetCuberColors(Settings.Properties.SchemeColors[0], Settings.Properties.SchemeColors[4], Settings.Properties.SchemeColors[1], Settings.Properties.SchemeColors[5], Settings.Properties.SchemeColors[3], Settings.Properties.SchemeColors[2]);
				FindViewById<LinearLayout>(2131493157).RemoveViewAt(1);
				TheTip.SetTypeface(regularFont, TypefaceStyle.Bold);
				TheTip.SetTextSize(ComplexUnitType.Dip, 15f);
				Color frontColor = Color.ParseColor(Settings.Properties.SchemeColors[0]);
				Color rightColor = Color.ParseColor(Settings.Properties.SchemeColors[1]);
				Color topColor = Color.ParseColor(Settings.Properties.SchemeColors[4]);
				SpannableString tipText = new SpannableString("Hold your Cube Such that:" + System.Environment.NewLine + System.Environment.NewLine + " ██  Face is on your Front" + System.Environment.NewLine + System.Environment.NewLine + " ██  Face is on your Right" + System.Environment.NewLine + System.Environment.NewLine + " ██  Face is on Top" + System.Environment.NewLine + System.Environment.NewLine + "Press READY when ready.");
				// The span offsets assume a one-character newline, as on Android. The 25-character
				// header plus two newlines ends at 27, and a space follows, so the blocks sit at
				// 28 and 29. Each later line is 26 characters plus two newlines, which puts the
				// next blocks at 56 and 84.
				tipText.SetSpan(new ForegroundColorSpan(frontColor), 28, 30, 0);
				tipText.SetSpan(new ForegroundColorSpan(rightColor), 56, 58, 0);
				tipText.SetSpan(new ForegroundColorSpan(topColor), 84, 86, 0);
				TheTip.SetText(tipText, TextView.BufferType.Spannable);
			}
			else
			{
				TheTip.SetTypeface(regularFont, TypefaceStyle.Bold);
				TheTip.SetTextSize(ComplexUnitType.Dip, 12f);
				SetCuberColors("#00AA00", "#FFEE00", "#FF6600", "#FFFFFF", "#FF0000", "#0000DD");
			}
			// The back icon calls OnBackPressed, so it gets the same interstitial handling as the
			// system back key.
			FindViewById<ImageView>(2131492999).SetOnTouchListener(new SpotifyAnimListener(this, new Action(() => OnBackPressed())));
			CubeView.LoadUrl("file:///" + FilesDir.Path + Java.IO.File.Separator + "cuber" + Java.IO.File.Separator + "index.html");
			seekBar = FindViewById<SeekBar>(2131493890);
			seekBar.ProgressChanged += SeekBar_ProgressChanged;
			// One seek bar step per move, so Progress runs from 0 to Length, just as MovesDone
			// does.
			seekBar.Max = Length;
			AutoplayStat = FindViewById<TextView>(2131493892);
			AutoplayStat.SetTypeface(regularFont, TypefaceStyle.Bold);
			AutoplayStat.SetTextSize(ComplexUnitType.Dip, 11f);
			// Fires on every label change and tells the page whether the run has ended:
			// cube.isRotating becomes 1 only when the label reads Completed, and 0 for any other
			// text.
			AutoplayStat.TextChanged += (sender, args) =>
			{
				CubeView.EvaluateJavascript("cube.isRotating=" + (AutoplayStat.Text == "Completed" ? "1;" : "0;"), null);
			};
			// The first menu item copies all moves joined by spaces. The second opens the same
			// speed dialog as a long press, passing a null sender and args, which that handler
			// does not read.
			FindViewById<ImageView>(2131493020).Click += (sender, args) =>
			{
				PopupMenu menu = new PopupMenu(this, FindViewById(2131493792));
				menu.MenuInflater.Inflate(2131623938, menu.Menu);
				menu.MenuItemClick += (menuSender, menuArgs) =>
				{
					switch (menuArgs.Item.ItemId)
					{
						case 2131493912:
							((Android.Content.ClipboardManager)GetSystemService("clipboard")).PrimaryClip = ClipData.NewPlainText("Solution", string.Join(" ", Solution));
							Toast.MakeText(this, "Solution Copied to Clipboard", ToastLength.Short).Show();
							return;
						case 2131493913:
							SolveUI_LongClick(null, null);
							return;
					}
				};
				menu.Show();
			};
			TextProgress = FindViewById<TextView>(2131493891);
			TextProgress.SetTypeface(regularFont, TypefaceStyle.Bold);
			TextProgress.SetTextSize(ComplexUnitType.Dip, 11f);
			TextProgress.Text = "0/" + Length.ToString();
			PercentProgress = FindViewById<TextView>(2131493893);
			PercentProgress.SetTypeface(regularFont, TypefaceStyle.Bold);
			PercentProgress.SetTextSize(ComplexUnitType.Dip, 11f);
			AlgHoldList.Add(FindViewById<TextView>(2131493888));
			// The cast throws when the background is not a RippleDrawable, and the empty catch
			// then keeps the default look.
			try
			{
				((RippleDrawable)AlgHoldList[0].Background).SetColor(new ColorStateList(new int[][] { new int[0] }, new int[] { (int)Color.Rgb(106, 227, 104) }));
			}
			catch
			{
			}
			ready = FindViewById<TextView>(2131493886);
			ready.SetTextSize(ComplexUnitType.Dip, 45f);
			ready.SetTypeface(titleFont, TypefaceStyle.Bold);
			try
			{
				((RippleDrawable)ready.Background).SetColor(new ColorStateList(new int[][] { new int[0] }, new int[] { (int)Color.Rgb(106, 227, 104) }));
			}
			catch
			{
			}
			// READY shows the tutorial on first use, slides the tip panel one screen width to the
			// left, removes the READY view from its parent and enables Next and the seek bar.
			// Previous stays disabled until a move is done.
			ready.Click += (sender, args) =>
			{
				IsFirst();
				CubeViewClient.VerifyRender();
				TipAndGif.Animate().X(-Resources.DisplayMetrics.WidthPixels).SetDuration(150L).Start();
				((LinearLayout)((TextView)sender).Parent).RemoveViewAt(0);
				NextMoveButton.Enabled = true;
				NextMoveButton.ImageAlpha = 255;
				seekBar.Enabled = true;
			};
			AlgHoldList[0].LongClick += SolveUI_LongClick;
			AlgHoldList[0].SetTypeface(titleFont, TypefaceStyle.Bold);
			AlgHoldList[0].SetTextSize(ComplexUnitType.Dip, 45f);
			// titleFont is switched only after the first card has taken its typeface, so the move
			// cards built below use this new one.
			titleFont = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Bold.ttf");
			// Cards are built from the last move backwards, and each is inserted at position 1,
			// pushing earlier inserts to the right. For moves A, B, C: C goes in, then B before
			// it, then A, leaving first, A, B, C in both AlgHoldList and Animator.
			for (int index = 0; index < Length; index++)
			{
				TextView moveView = new TextView(this);
				moveView.SetTypeface(titleFont, TypefaceStyle.Bold);
				moveView.SetTextSize(ComplexUnitType.Dip, 65f);
				moveView.SetTextColor(Color.White);
				moveView.Text = Solution[Length - 1 - index];
				moveView.Gravity = GravityFlags.Center;
				// Each card gets a new drawable made from the first card's constant state, rather
				// than sharing that card's drawable instance.
				moveView.Background = AlgHoldList[0].Background.GetConstantState().NewDrawable();
				moveView.Clickable = true;
				moveView.Click += AddMove_Click;
				moveView.LongClick += SolveUI_LongClick;
				AlgHoldList.Insert(1, moveView);
				Animator.AddView(moveView, 1);
			}
			NextMoveButton = FindViewById<ImageView>(2131493889);
			PreviousMoveButton = FindViewById<ImageView>(2131493884);
			// All stepping controls start disabled; the READY handler enables Next and the seek
			// bar.
			PreviousMoveButton.Enabled = false;
			PreviousMoveButton.ImageAlpha = 55;
			NextMoveButton.Enabled = false;
			NextMoveButton.ImageAlpha = 55;
			seekBar.Enabled = false;
			// The listener stays on the strip's property animator for every later slide, so each
			// slide toggles AnimDone.
			Animator.Animate().SetListener(new Listen());
			NextMoveButton.SetOnTouchListener(new NextTouchListen(this));
			PreviousMoveButton.SetOnTouchListener(new PreviousTouchListen(this));
			// Posted so it runs after the first layout pass, when the holders have real widths and
			// heights.
			CubeStateHolder.Post(() => ViewTreeObserver_GlobalLayout());
			FillsCube();
			StartBlinkStatusText();
			AdManager();
			// Counted once per screen creation; a failing save is ignored.
			Settings.Stats.SolveCount++;
			try
			{
				Settings.Save();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Reads the colorScript.js template from assets, replaces &lt;code1&gt; to &lt;code6&gt;
		/// with the six color strings, and writes the result to cuber/scripts/colors.js under
		/// FilesDir after deleting the old file. The text is staged in a MemoryStream and copied
		/// out in 1 KB chunks. The scripts folder must already exist, which makeCuber ensures.
		/// </summary>
		private void SetCuberColors(string v1, string v2, string v3, string v4, string v5, string v6)
		{
			new Java.IO.File(FilesDir.Path + Java.IO.File.Separator + "cuber" + Java.IO.File.Separator + "scripts" + Java.IO.File.Separator + "colors.js").Delete();
			string script = new StreamReader(Assets.Open("colorScript.js")).ReadToEnd();
			script = script.Replace("<code1>", v1);
			script = script.Replace("<code2>", v2);
			script = script.Replace("<code3>", v3);
			script = script.Replace("<code4>", v4);
			script = script.Replace("<code5>", v5);
			script = script.Replace("<code6>", v6);
			string path = FilesDir.Path + Java.IO.File.Separator + "cuber" + Java.IO.File.Separator + "scripts" + Java.IO.File.Separator + "colors.js";
			MemoryStream buffer = new MemoryStream();
			StreamWriter writer = new StreamWriter(buffer);
			writer.Write(script);
			writer.Flush();
			buffer.Position = 0L;
			Java.IO.OutputStream output = new Java.IO.FileOutputStream(path);
			byte[] chunk = new byte[1024];
			int read;
			while ((read = buffer.Read(chunk, 0, chunk.Length)) > 0)
			{
				output.Write(chunk, 0, read);
			}
			output.Flush();
			output.Close();
			buffer.Close();
		}

		private void makeCuber()
		{
			Java.IO.File cuberDir = new Java.IO.File(FilesDir.Path + Java.IO.File.Separator + "cuber");
			// A finished copy leaves exactly three entries in the cuber folder (index.html,
			// scripts and styles), so that count is taken as installed. Any other count, including
			// a partial copy, redoes the whole copy.
			if (cuberDir.Exists() && cuberDir.ListFiles().Length == 3)
			{
				return;
			}
			string baseDir = FilesDir.Path;
			string[] scripts = new string[] { "colors.js", "cubelets.js", "cubes.js", "directions.js", "erno.js", "folds.js", "groups.js", "queues.js", "slices.js", "solvers.js", "twists.js" };
			string[] vendorScripts = new string[] { "CSS3DRenderer.js", "jquery.js", "skip.js", "SVGRenderer.js", "three.min.js", "TrackballControls.js", "tween.min.js" };
			// Mkdirs on the vendor path also creates cuber and scripts, so every folder copyFile
			// writes into exists.
			new Java.IO.File(baseDir + Java.IO.File.Separator + "cuber" + Java.IO.File.Separator + "scripts" + Java.IO.File.Separator + "vendor").Mkdirs();
			new Java.IO.File(baseDir + Java.IO.File.Separator + "cuber" + Java.IO.File.Separator + "styles").Mkdirs();
			copyFile("cuber/index.html", baseDir);
			copyFile("cuber/styles/base.css", baseDir);
			foreach (string script in scripts)
			{
				copyFile("cuber/scripts/" + script, baseDir);
			}
			foreach (string vendorScript in vendorScripts)
			{
				copyFile("cuber/scripts/vendor/" + vendorScript, baseDir);
			}
		}

		/// <summary>
		/// Copies one asset to the same relative path under baseDir, turning its '/' separators
		/// into the platform separator. For example, cuber/styles/base.css lands at
		/// FilesDir/cuber/styles/base.css, and an existing file there is overwritten.
		/// </summary>
		private void copyFile(string assetFilePath, string baseDir)
		{
			string targetPath = baseDir + Java.IO.File.Separator + string.Join(Java.IO.File.Separator, assetFilePath.Split('/'));
			Stream input = Assets.Open(assetFilePath);
			Java.IO.OutputStream output = new Java.IO.FileOutputStream(targetPath);
			byte[] chunk = new byte[1024];
			int read;
			while ((read = input.Read(chunk, 0, chunk.Length)) > 0)
			{
				output.Write(chunk, 0, read);
			}
			output.Flush();
			output.Close();
			input.Close();
		}

		/// <summary>
		/// Shows the three-page tutorial until SolveTutored is saved. The pages sit side by side in
		/// one holder that is widened to three page widths. The buttons slide the holder one page
		/// width at a time, while page tracks which page is shown.
		/// </summary>
		private void IsFirst()
		{
			if (!Settings.Stats.SolveTutored)
			{
				int page = 0;
				int pageWidth = 0;
				Typeface font = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Bold.ttf");
				ColorStateList rippleColors = new ColorStateList(new int[][] { new int[0] }, new int[] { (int)Color.Rgb(106, 227, 104) });
				View dialogView = LayoutInflater.Inflate(2130903129, null);
				AlertDialog.Builder builder = new AlertDialog.Builder(this);
				builder.SetView(dialogView);
				builder.SetCancelable(false);
				AlertDialog build = builder.Create();
				build.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
				TextView Tip = dialogView.FindViewById<TextView>(2131493157);
				Tip.SetTextSize(ComplexUnitType.Sp, 16f);
				Tip.SetTypeface(font, TypefaceStyle.Bold);
				// Tip is reassigned here, so the page counter texts the buttons set land in this
				// second text view.
				Tip = dialogView.FindViewById<TextView>(2131493158);
				Tip.SetTextSize(ComplexUnitType.Sp, 13f);
				Tip.SetTypeface(font, TypefaceStyle.Bold);
				TextView firstPage = dialogView.FindViewById<TextView>(2131493160);
				firstPage.SetTextSize(ComplexUnitType.Sp, 15f);
				firstPage.SetTypeface(font, TypefaceStyle.Bold);
				TextView secondPage = dialogView.FindViewById<TextView>(2131493161);
				secondPage.SetTextSize(ComplexUnitType.Sp, 15f);
				secondPage.SetTypeface(font, TypefaceStyle.Bold);
				TextView thirdPage = dialogView.FindViewById<TextView>(2131493162);
				thirdPage.SetTextSize(ComplexUnitType.Sp, 15f);
				thirdPage.SetTypeface(font, TypefaceStyle.Bold);
				TextView Butt1 = dialogView.FindViewById<TextView>(2131493163);
				try
				{
					((RippleDrawable)Butt1.Background).SetColor(rippleColors);
				}
				catch
				{
				}
				Butt1.SetTextSize(ComplexUnitType.Sp, 13f);
				Butt1.SetTypeface(font, TypefaceStyle.Bold);
				TextView Butt2 = dialogView.FindViewById<TextView>(2131493164);
				try
				{
					((RippleDrawable)Butt2.Background).SetColor(rippleColors);
				}
				catch
				{
				}
				Butt2.SetTextSize(ComplexUnitType.Sp, 13f);
				Butt2.SetTypeface(font, TypefaceStyle.Bold);
				LinearLayout HolderToAnimate = dialogView.FindViewById<LinearLayout>(2131493159);
				HolderToAnimate.Animate().SetListener(new ListenIntro());
				// The width is known only after layout, so it is read in a posted action. Until
				// that runs, pageWidth is 0, and a slide moves nothing.
				dialogView.FindViewById<LinearLayout>(2131493159).Post(() =>
				{
					pageWidth = HolderToAnimate.Width;
					HolderToAnimate.LayoutParameters.Width = pageWidth * 3;
				});
				Butt2.Click += (sender, args) =>
				{
					// IntroAnimating is true while a page slide animates, set by ListenIntro. Taps
					// during a slide are ignored, so the page counter cannot drift from the shown
					// page.
					if (IntroAnimating)
					{
						return;
					}
					IntroAnimating = true;
					// Next from page 0 also reveals the Back button, and from page 1 it becomes
					// Dismiss. On page 2 it saves that the tutorial was seen and closes the
					// dialog.
					if (page == 0)
					{
						Butt1.Visibility = ViewStates.Visible;
						HolderToAnimate.Animate().XBy(-pageWidth).SetDuration(350L).Start();
						Tip.Text = "2/3";
						page++;
						return;
					}
					if (page == 1)
					{
						HolderToAnimate.Animate().XBy(-pageWidth).SetDuration(350L).Start();
						Butt2.Text = "Dismiss";
						Tip.Text = "3/3";
						page++;
						return;
					}
					if (page == 2)
					{
						Settings.Stats.SolveTutored = true;
						try
						{
							Settings.Save();
						}
						catch
						{
						}
						if (!IsFinishing)
						{
							build.Dismiss();
						}
					}
				};
				// Back from page 1 hides itself again, since page 0 has nothing before it. On page
				// 0 no branch runs.
				Butt1.Click += (sender, args) =>
				{
					if (IntroAnimating)
					{
						return;
					}
					IntroAnimating = true;
					if (page == 2)
					{
						Butt2.Text = "Next";
						Tip.Text = "2/3";
						HolderToAnimate.Animate().XBy(pageWidth).SetDuration(350L).Start();
						page--;
						return;
					}
					if (page == 1)
					{
						Tip.Text = "1/3";
						Butt1.Visibility = ViewStates.Gone;
						HolderToAnimate.Animate().XBy(pageWidth).SetDuration(350L).Start();
						page--;
					}
				};
				// Autoplay is paused while the dialog is up. The dismiss handler restarts it on
				// the UI thread 750 ms later, but only if it had been running.
				WasPlayingBeforeIntro = Playing;
				Playing = false;
				build.DismissEvent += (sender, args) =>
				{
					if (WasPlayingBeforeIntro)
					{
						Task.Factory.StartNew(() => System.Threading.Thread.Sleep(750)).ContinueWith(task =>
						{
							RunOnUiThread(() => StartPlay(null));
						});
					}
				};
				// Reset here because IntroAnimating is static, so a value left over from an earlier
				// screen would otherwise block the buttons.
				IntroAnimating = false;
				if (!IsFinishing)
				{
					build.Show();
				}
			}
		}

		/// <summary>
		/// Jumps the cube and the cards to a dragged position, handling only user drags because the
		/// step methods also set Progress. The moves between MovesDone and the new position are
		/// replayed on CubeState and queued for the web cube: undone moves inverted and in reverse
		/// order, redone moves as they are. For example, going from 5 to 2 undoes Solution[4], then
		/// [3], then [2].
		/// </summary>
		private async void SeekBar_ProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
		{
			if (!e.FromUser)
			{
				return;
			}
			// Each card is one SolutionHolder wide, so an X offset of minus Progress widths brings
			// card number Progress into view; Progress 0 shows the first card.
			Animator.Animate().X(-seekBar.Progress * SolutionHolder.Width).SetDuration(300L).Start();
			if (Playing)
			{
				AutoplayStat.Text = "Autoplay • " + SpeedString();
			}
			else
			{
				AutoplayStat.Text = "Paused";
				StartBlinkStatusText();
			}
			int difference = MovesDone - seekBar.Progress;
			int movesCount;
			if (difference > 0)
			{
				string[] undoneMoves = SubArray(Solution, seekBar.Progress, difference);
				// A jump over several moves is queued with zero duration so the cube snaps; a
				// single move animates briefly.
				if (undoneMoves.Length > 1)
				{
					CubeView.EvaluateJavascript("cube.setDuration(0);", null);
				}
				else
				{
					CubeView.EvaluateJavascript("cube.setDuration(125);", null);
				}
				movesCount = undoneMoves.Length;
				for (int index = undoneMoves.Length - 1; index >= 0; index--)
				{
					string inverted = InvertMove(undoneMoves[index]);
					Rotate(inverted);
					string cubeMove = CmMove(inverted);
					CubeView.EvaluateJavascript("cube.twistQueue.add('" + cubeMove + "');", null);
				}
			}
			else
			{
				// When difference is 0 this is an empty array, so nothing is queued and movesCount
				// is 0.
				string[] redoneMoves = SubArray(Solution, MovesDone, -difference);
				if (redoneMoves.Length > 1)
				{
					CubeView.EvaluateJavascript("cube.setDuration(0);", null);
				}
				else
				{
					CubeView.EvaluateJavascript("cube.setDuration(100);", null);
				}
				movesCount = redoneMoves.Length;
				foreach (string move in redoneMoves)
				{
					Rotate(move);
					CubeView.EvaluateJavascript("cube.twistQueue.add('" + CmMove(move) + "');", null);
				}
			}
			MovesDone = seekBar.Progress;
			if (TextProgress != null && PercentProgress != null)
			{
				TextProgress.Text = seekBar.Progress.ToString() + "/" + Length.ToString();
				// Integer percentage rounded down: 2 of 3 moves shows 66%.
				PercentProgress.Text = (seekBar.Progress * 100 / Length).ToString() + "%";
			}
			if (NextMoveButton != null && PreviousMoveButton != null)
			{
				// The buttons follow the new position. At the end, Next is disabled and the label
				// reads Completed; at the start, Previous is disabled. Leaving 0 also slides the
				// tip panel away, as READY does.
				if (MovesDone == Length)
				{
					NextMoveButton.Enabled = false;
					NextMoveButton.ImageAlpha = 55;
					AutoplayStat.Text = "Completed";
				}
				else if (!NextMoveButton.Enabled)
				{
					NextMoveButton.Enabled = true;
					NextMoveButton.ImageAlpha = 255;
				}
				if (MovesDone == 0)
				{
					PreviousMoveButton.Enabled = false;
					PreviousMoveButton.ImageAlpha = 55;
				}
				else if (!PreviousMoveButton.Enabled)
				{
					PreviousMoveButton.Enabled = true;
					PreviousMoveButton.ImageAlpha = 255;
					TipAndGif.Animate().X(-Resources.DisplayMetrics.WidthPixels).SetDuration(200L).Start();
				}
			}
			// Waits 120 ms per queued move (360 ms for three) before setting the duration back to
			// the saved speed.
			await Task.Delay(movesCount * 120);
			CubeView.EvaluateJavascript("cube.setDuration(" + Settings.UserPeferences.SpeedDuration.ToString() + ");", null);
		}

		/// <summary>
		/// Copies length items starting at index. A zero length gives an empty array, and a range
		/// past the end makes Array.Copy throw.
		/// </summary>
		public static string[] SubArray(string[] data, int index, int length)
		{
			string[] result = new string[length];
			Array.Copy(data, index, result, 0, length);
			return result;
		}

		/// <summary>
		/// Blinks the status label while not playing and not Completed: fade out, wait 300 ms, fade
		/// in, wait 600 ms. The loop ends by itself once play starts or the label turns to
		/// Completed.
		/// </summary>
		private async void StartBlinkStatusText()
		{
			if (Animating)
			{
				return;
			}
			Animating = true;
			Animation on = AnimationUtils.LoadAnimation(this, 2130968592);
			Animation off = AnimationUtils.LoadAnimation(this, 2130968591);
			await Task.Delay(300);
			while (!Playing && AutoplayStat.Text != "Completed")
			{
				AutoplayStat.StartAnimation(off);
				await Task.Delay(300);
				AutoplayStat.StartAnimation(on);
				await Task.Delay(600);
			}
			Animating = false;
		}

		/// <summary>
		/// Opens the speed dialog and pauses autoplay while it is open. The seek bar holds the
		/// speed minus 250 ms, snapped down to a multiple of 50, so a drag to 437 becomes 400 and
		/// shows 650 ms. Dismissing stores progress plus 250 as SpeedDuration, saves it, pushes it
		/// to the web cube and resumes play if it was on before.
		/// </summary>
		private void SolveUI_LongClick(object sender, View.LongClickEventArgs e)
		{
			WasPlayingBeforeSettings = Playing;
			Playing = false;
			View dialogView = LayoutInflater.Inflate(2130903131, null);
			AlertDialog.Builder builder = new AlertDialog.Builder(this);
			builder.SetView(dialogView);
			AlertDialog build = builder.Create();
			build.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
			Typeface font = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Bold.ttf");
			TextView text = dialogView.FindViewById<TextView>(2131493895);
			text.SetTextSize(ComplexUnitType.Sp, 20f);
			text.SetTypeface(font, TypefaceStyle.Bold);
			text = dialogView.FindViewById<TextView>(2131493474);
			text.SetTextSize(ComplexUnitType.Sp, 13f);
			text.SetTypeface(font, TypefaceStyle.Bold);
			text = dialogView.FindViewById<TextView>(2131493164);
			text.SetTextSize(ComplexUnitType.Sp, 16f);
			text.SetTypeface(font, TypefaceStyle.Bold);
			text.Click += (clickSender, args) =>
			{
				if (!IsFinishing)
				{
					build.Dismiss();
				}
			};
			try
			{
				((RippleDrawable)text.Background).SetColor(new ColorStateList(new int[][] { new int[0] }, new int[] { (int)Color.Rgb(106, 227, 104) }));
			}
			catch
			{
			}
			TextView msValue = dialogView.FindViewById<TextView>(2131493897);
			msValue.SetTextSize(ComplexUnitType.Sp, 13f);
			msValue.SetTypeface(font, TypefaceStyle.Bold);
			msValue.Text = Settings.UserPeferences.SpeedDuration + " ms";
			TextView speedLabel = dialogView.FindViewById<TextView>(2131493896);
			speedLabel.SetTextSize(ComplexUnitType.Sp, 13f);
			speedLabel.SetTypeface(font, TypefaceStyle.Bold);
			if (Settings.UserPeferences.SpeedDuration < 500)
			{
				speedLabel.Text = "Fast";
			}
			else if (Settings.UserPeferences.SpeedDuration < 1250)
			{
				speedLabel.Text = "Medium";
			}
			else
			{
				speedLabel.Text = "Slow";
			}
			SeekBar speedSeek = dialogView.FindViewById<SeekBar>(2131493898);
			speedSeek.IncrementProgressBy(50);
			speedSeek.Progress = Settings.UserPeferences.SpeedDuration - 250;
			speedSeek.ProgressChanged += (seekSender, args) =>
			{
				if (!args.FromUser)
				{
					return;
				}
				int progress = speedSeek.Progress;
				progress /= 50;
				progress *= 50;
				// Setting Progress raises ProgressChanged again with FromUser false, which returns
				// at the top, so the snap does not loop.
				speedSeek.Progress = progress;
				msValue.Text = (speedSeek.Progress + 250).ToString() + " ms";
				if (speedSeek.Progress <= 250)
				{
					speedLabel.Text = "Fast";
					return;
				}
				if (speedSeek.Progress <= 1250)
				{
					speedLabel.Text = "Medium";
					return;
				}
				speedLabel.Text = "Slow";
			};
			build.DismissEvent += (dismissSender, args) =>
			{
				Settings.UserPeferences.SpeedDuration = speedSeek.Progress + 250;
				try
				{
					Settings.Save();
				}
				catch
				{
				}
				CubeView.EvaluateJavascript("cube.setDuration(" + Settings.UserPeferences.SpeedDuration.ToString() + ");", null);
				if (WasPlayingBeforeSettings)
				{
					StartPlay(null);
				}
			};
			dialogView.FindViewById<LinearLayout>(2131493894).RequestLayout();
			if (!IsFinishing)
			{
				build.Show();
			}
		}

		/// <summary>
		/// Tapping any move card toggles autoplay through StartPlay.
		/// </summary>
		private void AddMove_Click(object sender, EventArgs e)
		{
			StartPlay(null);
		}

		/// <summary>
		/// Toggles autoplay. If the loop is already running, it only flips Playing, which the loop
		/// reads at its next check. Otherwise it waits 650 ms, then steps with NextButton_Click
		/// until Next is disabled or Playing is cleared. It pauses SpeedDuration + 750 ms after
		/// each move, or + 1730 ms after a half turn. The Export attribute makes it callable from
		/// Java by this name.
		/// </summary>
		[Java.Interop.Export("StartPlay")]
		public async void StartPlay(View v)
		{
			if (MovesDone == Length)
			{
				return;
			}
			if (PlayLoopRunning)
			{
				Playing = !Playing;
				if (Playing)
				{
					AutoplayStat.Text = "Autoplay • " + SpeedString();
				}
				else
				{
					AutoplayStat.Text = "Paused";
					StartBlinkStatusText();
				}
				return;
			}
			PlayLoopRunning = true;
			if (!Playing)
			{
				Playing = true;
				AutoplayStat.Text = "Autoplay • " + SpeedString();
				await Task.Delay(650);
				while (NextMoveButton.Enabled && Playing)
				{
					NextButton_Click();
					try
					{
						// After the step, AlgHoldList[MovesDone] is the card of the move just
						// played, so its text picks the pause. Any exception here is swallowed and
						// the loop goes on.
						if (AlgHoldList[MovesDone].Text.EndsWith("2"))
						{
							await Task.Delay(Settings.UserPeferences.SpeedDuration + 1730);
							continue;
						}
						await Task.Delay(Settings.UserPeferences.SpeedDuration + 750);
					}
					catch
					{
					}
				}
				// Next still enabled means play was stopped before the end. Disabled means the
				// last move was reached, and the completion dialog is shown unless NoRateFlag says
				// it already was.
				if (NextMoveButton.Enabled)
				{
					AutoplayStat.Text = "Paused";
					StartBlinkStatusText();
				}
				else
				{
					Playing = false;
					if (!NoRateFlag)
					{
						NoRateFlag = true;
						DisplayFinished();
					}
				}
			}
			else
			{
				// Playing set with no loop running is treated as a pause request.
				Playing = false;
				AutoplayStat.Text = "Paused";
				StartBlinkStatusText();
			}
			PlayLoopRunning = false;
		}

		/// <summary>
		/// Shows the completion dialog 2 s after being called. The GIF asset is read once, and the
		/// same bytes feed both image views. The text depends on the PAT extra; a Length of 1 reads
		/// "1 Move!", any other count "N Moves!".
		/// </summary>
		private async void DisplayFinished()
		{
			await Task.Delay(2000);
			View dialogView = LayoutInflater.Inflate(2130903120, null);
			AlertDialog.Builder builder = new AlertDialog.Builder(this);
			builder.SetView(dialogView);
			AlertDialog build = builder.Create();
			build.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
			build.Window.Attributes.WindowAnimations = 2131362179;
			byte[] gifBytes = ConvertFileToByteArray(Assets.Open("gifs/done.gif"));
			GifImageView leftGif = dialogView.FindViewById<GifImageView>(2131493709);
			leftGif.SetBytes(gifBytes);
			leftGif.StartAnimation();
			GifImageView rightGif = dialogView.FindViewById<GifImageView>(2131493711);
			rightGif.SetBytes(gifBytes);
			rightGif.StartAnimation();
			Typeface font = Typeface.CreateFromAsset(Assets, "fonts/Exo-ExtraBold.ttf");
			TextView headline = dialogView.FindViewById<TextView>(2131493710);
			headline.SetTextSize(ComplexUnitType.Sp, 35f);
			headline.SetTypeface(font, TypefaceStyle.Bold);
			TextView rateText = dialogView.FindViewById<TextView>(2131493717);
			rateText.SetTextSize(ComplexUnitType.Sp, 13f);
			rateText.SetTypeface(font, TypefaceStyle.Bold);
			TextView backText = dialogView.FindViewById<TextView>(2131493715);
			backText.SetTextSize(ComplexUnitType.Sp, 13f);
			backText.SetTypeface(font, TypefaceStyle.Bold);
			TextView solvedText = dialogView.FindViewById<TextView>(2131493712);
			TextView countText = dialogView.FindViewById<TextView>(2131493713);
			if (Intent.GetBooleanExtra("PAT", false))
			{
				solvedText.Text = "Pattern Solved in";
				countText.Text = Length.ToString() + " Move" + (Length == 1 ? "!" : "s!");
			}
			else
			{
				solvedText.Text = "Cube Solved in " + (Settings.UserPeferences.UseKociemba ? "just " : " ");
				countText.Text = Length.ToString() + " Move" + (Length == 1 ? "!" : "s!");
			}
			countText.SetTextSize(ComplexUnitType.Sp, 30f);
			countText.SetTypeface(font, TypefaceStyle.Bold);
			solvedText.SetTextSize(ComplexUnitType.Sp, 14f);
			solvedText.SetTypeface(font, TypefaceStyle.Normal);
			// Rating tries the market: URI first. If StartActivity throws because nothing handles
			// it, the https store link opens instead. The dialog closes either way.
			dialogView.FindViewById<LinearLayout>(2131493716).Click += (sender, args) =>
			{
				try
				{
					StartActivity(new Intent("android.intent.action.VIEW", Android.Net.Uri.Parse("market://details?id=lanvinix.cubex")));
				}
				catch
				{
					StartActivity(new Intent("android.intent.action.VIEW", Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=lanvinix.cubex")));
				}
				if (!IsFinishing)
				{
					build.Dismiss();
				}
			};
			// Sets the static GotoPage2 flag, then closes the dialog and this screen.
			dialogView.FindViewById<LinearLayout>(2131493714).Click += (sender, args) =>
			{
				GotoPage2 = true;
				if (!IsFinishing)
				{
					build.Dismiss();
				}
				Finish();
			};
			dialogView.FindViewById<ImageView>(2131493708).SetOnTouchListener(new SpotifyAnimListener(this, new Action(() =>
			{
				if (!IsFinishing)
				{
					build.Dismiss();
				}
			})));
			if (!IsFinishing)
			{
				build.Show();
			}
		}

		/// <summary>
		/// Labels the saved speed: up to 500 ms is Fast, up to 1250 ms is Medium, anything above is
		/// Slow.
		/// </summary>
		private string SpeedString()
		{
			if (Settings.UserPeferences.SpeedDuration <= 500)
			{
				return "Fast";
			}
			if (Settings.UserPeferences.SpeedDuration <= 1250)
			{
				return "Medium";
			}
			return "Slow";
		}

		/// <summary>
		/// Binds the 48 non-center sticker views and, when the custom scheme is on, paints the six
		/// center views from its slots 0 to 5. It then draws CubeState once.
		/// </summary>
		private void FillsCube()
		{
			_1 = FindViewById<ImageView>(2131493825);
			_2 = FindViewById<ImageView>(2131493826);
			_3 = FindViewById<ImageView>(2131493827);
			_4 = FindViewById<ImageView>(2131493829);
			_6 = FindViewById<ImageView>(2131493831);
			_7 = FindViewById<ImageView>(2131493833);
			_8 = FindViewById<ImageView>(2131493834);
			_9 = FindViewById<ImageView>(2131493835);
			_10 = FindViewById<ImageView>(2131493852);
			_11 = FindViewById<ImageView>(2131493853);
			_12 = FindViewById<ImageView>(2131493854);
			_13 = FindViewById<ImageView>(2131493856);
			_15 = FindViewById<ImageView>(2131493858);
			_16 = FindViewById<ImageView>(2131493860);
			_17 = FindViewById<ImageView>(2131493861);
			_18 = FindViewById<ImageView>(2131493862);
			_19 = FindViewById<ImageView>(2131493866);
			_20 = FindViewById<ImageView>(2131493867);
			_21 = FindViewById<ImageView>(2131493868);
			_22 = FindViewById<ImageView>(2131493870);
			_24 = FindViewById<ImageView>(2131493872);
			_25 = FindViewById<ImageView>(2131493874);
			_26 = FindViewById<ImageView>(2131493875);
			_27 = FindViewById<ImageView>(2131493876);
			_28 = FindViewById<ImageView>(2131493798);
			_29 = FindViewById<ImageView>(2131493799);
			_30 = FindViewById<ImageView>(2131493800);
			_31 = FindViewById<ImageView>(2131493802);
			_33 = FindViewById<ImageView>(2131493804);
			_34 = FindViewById<ImageView>(2131493806);
			_35 = FindViewById<ImageView>(2131493807);
			_36 = FindViewById<ImageView>(2131493808);
			_37 = FindViewById<ImageView>(2131493814);
			_38 = FindViewById<ImageView>(2131493818);
			_39 = FindViewById<ImageView>(2131493822);
			_40 = FindViewById<ImageView>(2131493813);
			_42 = FindViewById<ImageView>(2131493821);
			_43 = FindViewById<ImageView>(2131493812);
			_44 = FindViewById<ImageView>(2131493816);
			_45 = FindViewById<ImageView>(2131493820);
			_46 = FindViewById<ImageView>(2131493846);
			_47 = FindViewById<ImageView>(2131493842);
			_48 = FindViewById<ImageView>(2131493838);
			_49 = FindViewById<ImageView>(2131493847);
			_51 = FindViewById<ImageView>(2131493839);
			_52 = FindViewById<ImageView>(2131493848);
			_53 = FindViewById<ImageView>(2131493844);
			_54 = FindViewById<ImageView>(2131493840);
			if (Settings.UserPeferences.CustomSchemeEnabled)
			{
				FindViewById<ImageView>(2131493830).SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[0]));
				FindViewById<ImageView>(2131493857).SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[1]));
				FindViewById<ImageView>(2131493871).SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[2]));
				FindViewById<ImageView>(2131493803).SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[3]));
				FindViewById<ImageView>(2131493817).SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[4]));
				FindViewById<ImageView>(2131493843).SetBackgroundColor(Color.ParseColor(Settings.Properties.SchemeColors[5]));
			}
			UpdateState();
		}

		/// <summary>
		/// Maps a sticker letter to a color: fixed defaults, or SchemeColors slots 0 to 5 for g, o,
		/// b, r, y, w when the custom scheme is on. Any other character, uppercase included, gives
		/// silver.
		/// </summary>
		private Color CharToColor(char v)
		{
			switch (v)
			{
				case 'g':
					if (!Settings.UserPeferences.CustomSchemeEnabled)
					{
						return Color.Rgb(0, 170, 0);
					}
					return Color.ParseColor(Settings.Properties.SchemeColors[0]);
				case 'o':
					if (!Settings.UserPeferences.CustomSchemeEnabled)
					{
						return Color.Rgb(255, 102, 0);
					}
					return Color.ParseColor(Settings.Properties.SchemeColors[1]);
				case 'b':
					if (!Settings.UserPeferences.CustomSchemeEnabled)
					{
						return Color.Rgb(0, 97, 255);
					}
					return Color.ParseColor(Settings.Properties.SchemeColors[2]);
				case 'r':
					if (!Settings.UserPeferences.CustomSchemeEnabled)
					{
						return Color.Red;
					}
					return Color.ParseColor(Settings.Properties.SchemeColors[3]);
				case 'y':
					if (!Settings.UserPeferences.CustomSchemeEnabled)
					{
						return Color.Rgb(238, 221, 0);
					}
					return Color.ParseColor(Settings.Properties.SchemeColors[4]);
				case 'w':
					if (!Settings.UserPeferences.CustomSchemeEnabled)
					{
						return Color.White;
					}
					return Color.ParseColor(Settings.Properties.SchemeColors[5]);
				default:
					return Color.Silver;
			}
		}

		/// <summary>
		/// Applies the move after MovesDone. AlgHoldList[MovesDone + 1] holds Solution[MovesDone],
		/// and after the increment Solution[MovesDone - 1] is that same move, so the web cube, the
		/// strip and CubeState all get one move. Taps during a strip slide are dropped. Setting
		/// seekBar.Progress does not redo the work, since SeekBar_ProgressChanged skips non-user
		/// changes.
		/// </summary>
		private void NextButton_Click()
		{
			if (!AnimDone)
			{
				return;
			}
			if (!PreviousMoveButton.Enabled)
			{
				PreviousMoveButton.Enabled = true;
				PreviousMoveButton.ImageAlpha = 255;
			}
			// Stepping from Length - 1 reaches the end, so Next is disabled and the completion
			// dialog is requested once.
			if (MovesDone == Length - 1)
			{
				NextMoveButton.Enabled = false;
				NextMoveButton.ImageAlpha = 55;
				AutoplayStat.Text = "Completed";
				if (!NoRateFlag)
				{
					NoRateFlag = true;
					DisplayFinished();
				}
			}
			Animator.Animate().XBy(-SolutionHolder.Width).SetDuration(200L).Start();
			CubeView.EvaluateJavascript("cube.twistQueue.add('" + CmMove(AlgHoldList[MovesDone + 1].Text) + "');", null);
			MovesDone++;
			TextProgress.Text = MovesDone.ToString() + "/" + Length.ToString();
			PercentProgress.Text = (MovesDone * 100 / Length).ToString() + "%";
			seekBar.Progress = MovesDone;
			Rotate(Solution[MovesDone - 1]);
		}

		/// <summary>
		/// Undoes the move before MovesDone. AlgHoldList[MovesDone] holds Solution[MovesDone - 1],
		/// and after the decrement Solution[MovesDone] is that same move, so the web cube and
		/// CubeState both get its inverse. Leaving the end re-enables Next and shows a blinking
		/// Paused.
		/// </summary>
		private void Previous_Click()
		{
			if (!AnimDone)
			{
				return;
			}
			if (!NextMoveButton.Enabled)
			{
				NextMoveButton.Enabled = true;
				NextMoveButton.ImageAlpha = 255;
				AutoplayStat.Text = "Paused";
				StartBlinkStatusText();
			}
			// Going from 1 to 0 leaves nothing to undo.
			if (MovesDone == 1)
			{
				PreviousMoveButton.Enabled = false;
				PreviousMoveButton.ImageAlpha = 55;
			}
			CubeView.EvaluateJavascript("cube.twistQueue.add('" + CmMove(InvertMove(AlgHoldList[MovesDone].Text)) + "');", null);
			Animator.Animate().XBy(SolutionHolder.Width).SetDuration(200L).Start();
			MovesDone--;
			TextProgress.Text = MovesDone.ToString() + "/" + Length.ToString();
			PercentProgress.Text = (MovesDone * 100 / Length).ToString() + "%";
			seekBar.Progress = MovesDone;
			Rotate(InvertMove(Solution[MovesDone]));
		}

		/// <summary>
		/// Reads the stream to its end in 16 KB chunks and returns one array; the input stream is
		/// left open.
		/// </summary>
		private byte[] ConvertFileToByteArray(Stream input)
		{
			byte[] buffer = new byte[16384];
			using (MemoryStream output = new MemoryStream())
			{
				int read;
				while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
				{
					output.Write(buffer, 0, read);
				}
				return output.ToArray();
			}
		}

		/// <summary>
		/// Turns a move into the single token queued for the web cube: R stays R, R' becomes r, and
		/// R2 becomes RR, since any '2' is replaced by the face letter.
		/// </summary>
		public string CmMove(string Move)
		{
			if (Move.Length == 1)
			{
				return Move;
			}
			if (Move[1] == '\'')
			{
				return Move.ToLower()[0].ToString();
			}
			return Move.Replace('2', Move[0]);
		}

		/// <summary>
		/// R becomes R' and R' becomes R. A half turn such as R2 is its own inverse and comes back
		/// unchanged.
		/// </summary>
		public string InvertMove(string Move)
		{
			if (Move.Length == 1)
			{
				return Move + "'";
			}
			if (Move[1] == '\'')
			{
				return Move[0].ToString();
			}
			return Move;
		}

		/// <summary>
		/// Paints each sticker view from CubeState. Facelet numbers start at 1, so view _10 shows
		/// CubeState[9]. Numbers 5, 14, 23, 32, 41 and 50 are left out, so indices 4, 13, 22, 31,
		/// 40 and 49, which no FaceCycles entry moves, are never painted here.
		/// </summary>
		private void UpdateState()
		{
			ImageView[] cubelets =
			{
				_1, _2, _3, _4, _6, _7, _8, _9,
				_10, _11, _12, _13, _15, _16, _17, _18,
				_19, _20, _21, _22, _24, _25, _26, _27,
				_28, _29, _30, _31, _33, _34, _35, _36,
				_37, _38, _39, _40, _42, _43, _44, _45,
				_46, _47, _48, _49, _51, _52, _53, _54
			};
			int[] facelets =
			{
				1, 2, 3, 4, 6, 7, 8, 9,
				10, 11, 12, 13, 15, 16, 17, 18,
				19, 20, 21, 22, 24, 25, 26, 27,
				28, 29, 30, 31, 33, 34, 35, 36,
				37, 38, 39, 40, 42, 43, 44, 45,
				46, 47, 48, 49, 51, 52, 53, 54
			};
			for (int index = 0; index < cubelets.Length; index++)
			{
				cubelets[index].SetBackgroundColor(CharToColor(CubeState[facelets[index] - 1]));
			}
		}

		/// <summary>
		/// Parses a move. The first letter picks a FaceCycles entry by its place in RUFLBD, a '
		/// makes the turn counter-clockwise, and a 2 applies the clockwise turn twice. For example,
		/// U' gives face 1, inverse true, one turn. An unknown face letter leaves CubeState
		/// unchanged but still repaints.
		/// </summary>
		private void Rotate(string Move)
		{
			int face = "RUFLBD".IndexOf(Move[0]);
			bool inverse = false;
			int turns = 1;
			if (Move.Length > 1)
			{
				if (Move[1] == '\'')
				{
					inverse = true;
				}
				else if (Move[1] == '2')
				{
					turns = 2;
				}
			}
			if (face >= 0)
			{
				for (int turn = 0; turn < turns; turn++)
				{
					TurnFace(FaceCycles[face], inverse);
				}
			}
			UpdateState();
		}

		/// <summary>
		/// Rotates each 4-cycle once, saving the first value so that nothing is lost. Forward for
		/// cycle 9, 15, 17, 11: [9] takes old [15], [15] takes old [17], [17] takes old [11], and
		/// [11] takes old [9]. Inverse runs the other way, so a forward turn followed by an inverse
		/// one restores the state.
		/// </summary>
		private void TurnFace(int[][] cycles, bool inverse)
		{
			foreach (int[] cycle in cycles)
			{
				char first = CubeState[cycle[0]];
				if (inverse)
				{
					CubeState[cycle[0]] = CubeState[cycle[3]];
					CubeState[cycle[3]] = CubeState[cycle[2]];
					CubeState[cycle[2]] = CubeState[cycle[1]];
					CubeState[cycle[1]] = first;
				}
				else
				{
					CubeState[cycle[0]] = CubeState[cycle[1]];
					CubeState[cycle[1]] = CubeState[cycle[2]];
					CubeState[cycle[2]] = CubeState[cycle[3]];
					CubeState[cycle[3]] = first;
				}
			}
		}

		/// <summary>
		/// Sizes the layout after the first pass. Starting from a sample sticker's height, the cell
		/// size drops one pixel at a time until a 12-wide, 9-tall grid plus 2 px fits the holder. A
		/// 400 px wide, 600 px tall holder with 40 px stickers ends at 33, since 33 * 12 + 2 = 398.
		/// Every card is then made one SolutionHolder wide and full height, the strip is sized to
		/// Length + 1 cards, and the tip panel is widened to two screen widths.
		/// </summary>
		private void ViewTreeObserver_GlobalLayout()
		{
			View sample = FindViewById(2131493811);
			int size = sample.Height;
			while (size * 9 + 2 > CubeStateHolder.Height || size * 12 + 2 > CubeStateHolder.Width)
			{
				size--;
			}
			FixCubeletSize(size);
			for (int index = 0; index < Length + 1; index++)
			{
				AlgHoldList[index].LayoutParameters.Width = SolutionHolder.Width;
				AlgHoldList[index].LayoutParameters.Height = -1;
			}
			ready.LayoutParameters.Width = SolutionHolder.Width;
			Animator.LayoutParameters.Width = (Length + 1) * SolutionHolder.Width;
			TipAndGif.LayoutParameters.Width = Resources.DisplayMetrics.WidthPixels * 2;
			Animator.RequestLayout();
			sample.RequestLayout();
		}

		/// <summary>
		/// Sets the four blocks of the flat net, all 3 cells wide. The middle block is 9 cells tall
		/// and the others 3, so four blocks side by side give the 12-by-9 grid tested above.
		/// </summary>
		private void FixCubeletSize(int Size)
		{
			ViewGroup.LayoutParams firstBlock = FindViewById(2131493795).LayoutParameters;
			ViewGroup.LayoutParams middleBlock = FindViewById(2131493809).LayoutParameters;
			ViewGroup.LayoutParams thirdBlock = FindViewById(2131493849).LayoutParameters;
			ViewGroup.LayoutParams fourthBlock = FindViewById(2131493863).LayoutParameters;
			firstBlock.Height = Size * 3;
			middleBlock.Height = Size * 9;
			thirdBlock.Height = Size * 3;
			fourthBlock.Height = Size * 3;
			firstBlock.Width = Size * 3;
			middleBlock.Width = Size * 3;
			thirdBlock.Width = Size * 3;
			fourthBlock.Width = Size * 3;
		}

		/// <summary>
		/// Rewarded-video callbacks that finish the activity when a reward is granted or the video
		/// is closed; the other events do nothing.
		/// </summary>
		private class RewardedVideoAd : AdListener, Android.Gms.Ads.Reward.IRewardedVideoAdListener
		{
			private SolveUI that;

			public RewardedVideoAd(SolveUI that) : base(that)
			{
				this.that = that;
			}

			public void OnRewarded(Android.Gms.Ads.Reward.IRewardItem reward)
			{
				that.Finish();
			}

			public void OnRewardedVideoAdClosed()
			{
				that.Finish();
			}

			public void OnRewardedVideoAdFailedToLoad(int errorCode)
			{
			}

			public void OnRewardedVideoAdLeftApplication()
			{
			}

			public void OnRewardedVideoAdLoaded()
			{
			}

			public void OnRewardedVideoAdOpened()
			{
			}

			public void OnRewardedVideoStarted()
			{
			}
		}

		/// <summary>
		/// Interstitial listener: closing the ad finishes the activity, completing the back press
		/// started in OnBackPressed.
		/// </summary>
		private class AdListener : Android.Gms.Ads.AdListener
		{
			private SolveUI that;

			public AdListener(SolveUI t)
			{
				that = t;
			}

			public override void OnAdClosed()
			{
				that.Finish();
			}
		}

		/// <summary>
		/// Keeps the static IntroAnimating flag true for the span of each tutorial slide, so the
		/// tutorial buttons ignore taps mid-slide.
		/// </summary>
		private class ListenIntro : Java.Lang.Object, Android.Animation.Animator.IAnimatorListener
		{
			public void OnAnimationCancel(Android.Animation.Animator animation)
			{
			}

			public void OnAnimationRepeat(Android.Animation.Animator animation)
			{
			}

			public void OnAnimationEnd(Android.Animation.Animator animation)
			{
				IntroAnimating = false;
			}

			public void OnAnimationStart(Android.Animation.Animator animation)
			{
				IntroAnimating = true;
			}
		}

		/// <summary>
		/// Mirrors the strip's slide animations into the static AnimDone flag.
		/// </summary>
		private class Listen : Java.Lang.Object, Android.Animation.Animator.IAnimatorListener
		{
			public void OnAnimationCancel(Android.Animation.Animator animation)
			{
			}

			public void OnAnimationRepeat(Android.Animation.Animator animation)
			{
			}

			public void OnAnimationEnd(Android.Animation.Animator animation)
			{
				AnimDone = true;
			}

			public void OnAnimationStart(Android.Animation.Animator animation)
			{
				AnimDone = false;
			}
		}

		/// <summary>
		/// Handles a press and release on Next. Down plays a press animation and records the
		/// button's bounds, and a Move outside those bounds cancels the press. Up steps forward
		/// only if the press was not cancelled, clearing Playing first so a manual step stops
		/// autoplay. Returning true consumes every event.
		/// </summary>
		private class NextTouchListen : Java.Lang.Object, View.IOnTouchListener
		{
			private readonly Context mContext;
			/// <summary>
			/// Static, so it is shared across instances; Down refreshes it before any Move reads
			/// it.
			/// </summary>
			private static Rect rect;

			public NextTouchListen(Context C)
			{
				mContext = C;
			}

			public bool OnTouch(View v, MotionEvent e)
			{
				SolveUI activity = (SolveUI)mContext;
				switch (e.Action)
				{
					case MotionEventActions.Down:
						activity.NextMoveButton.StartAnimation(AnimationUtils.LoadAnimation(activity.ApplicationContext, 2130968588));
						rect = new Rect(v.Left, v.Top, v.Right, v.Bottom);
						break;
					case MotionEventActions.Up:
						if (!NextCancelled)
						{
							activity.NextMoveButton.StartAnimation(AnimationUtils.LoadAnimation(activity.ApplicationContext, 2130968590));
							activity.Playing = false;
							activity.NextButton_Click();
						}
						else
						{
							NextCancelled = false;
						}
						break;
					case MotionEventActions.Move:
						// GetX and GetY are relative to the view, so adding Left and Top puts the
						// point in the same parent coordinates as rect.
						if (!NextCancelled && !rect.Contains(v.Left + (int)e.GetX(), v.Top + (int)e.GetY()))
						{
							activity.NextMoveButton.StartAnimation(AnimationUtils.LoadAnimation(activity.ApplicationContext, 2130968590));
							NextCancelled = true;
						}
						break;
				}
				return true;
			}
		}

		/// <summary>
		/// Follows the same press, cancel and release rules as NextTouchListen, but steps back with
		/// Previous_Click.
		/// </summary>
		private class PreviousTouchListen : Java.Lang.Object, View.IOnTouchListener
		{
			private readonly Context mContext;
			private static Rect rect;

			public PreviousTouchListen(Context C)
			{
				mContext = C;
			}

			public bool OnTouch(View v, MotionEvent e)
			{
				SolveUI activity = (SolveUI)mContext;
				switch (e.Action)
				{
					case MotionEventActions.Down:
						activity.PreviousMoveButton.StartAnimation(AnimationUtils.LoadAnimation(activity.ApplicationContext, 2130968588));
						rect = new Rect(v.Left, v.Top, v.Right, v.Bottom);
						break;
					case MotionEventActions.Up:
						if (!PreviousCancelled)
						{
							activity.PreviousMoveButton.StartAnimation(AnimationUtils.LoadAnimation(activity.ApplicationContext, 2130968590));
							activity.Playing = false;
							activity.Previous_Click();
						}
						else
						{
							PreviousCancelled = false;
						}
						break;
					case MotionEventActions.Move:
						if (!PreviousCancelled && !rect.Contains(v.Left + (int)e.GetX(), v.Top + (int)e.GetY()))
						{
							activity.PreviousMoveButton.StartAnimation(AnimationUtils.LoadAnimation(activity.ApplicationContext, 2130968590));
							PreviousCancelled = true;
						}
						break;
				}
				return true;
			}
		}
	}
}
