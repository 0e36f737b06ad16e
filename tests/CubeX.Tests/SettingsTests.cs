/*
 * Drives the settings screen, and the screens it reaches, on an emulated device. It checks what
 * each row shows, which intents it sends and what survives a restart. Tests start through
 * Device.Launch or OpenSettings, tap views by id and read results back through View, Text, Tint
 * and Sent. Restart reboots on the same DataDir and reloads the settings, so any assertion after
 * it shows the value was written to disk and not only held in memory. The restore test adds to the
 * static StandIn.Owned list and empties it in a finally block, and the poster tests fetch their
 * image from PictureServer, a local HTTP listener.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AndroidHost;
using CubeX.Activities;
using Plugin.InAppBilling;
using Xunit;
using Prefs = CubeX.Settings.UserPeferences;

namespace CubeX.Tests
{
    public class SettingsTests : AppTest
    {
        /// <summary>
        /// Reads only the newest intent the app sent, so each link check must come right after the
        /// tap that sent it, before another tap sends more.
        /// </summary>
        static Intent Sent() => Device.SentIntents.Last();
        static string Text(string id) => View<TextView>(id).Text;
        /// <summary>
        /// Gives the background colour as text with alpha, such as "#FF00000A". The cast throws on
        /// a view whose background is not a ColorDrawable.
        /// </summary>
        static string Tint(string id) => ((ColorDrawable)View<View>(id).Background).Color.ToString();

        /// <summary>A new process: the saved settings are read back as the splash does.</summary>
        void Restart()
        {
            Device.Boot(typeof(CubeX.Resource).Assembly, DataDir);
            Settings.Load();
        }

        /// <summary>
        /// Launches the app, lets it settle and opens settings from the main menu, ending with
        /// Screen&lt;SettingsActivity&gt;() for the settings screen.
        /// </summary>
        void OpenSettings()
        {
            Device.Launch();
            Idle();
            Tap("Settings");
            Screen<SettingsActivity>();
        }

        [Fact]
        public void SettingsRowsSaveTheirChoicesAndOpenTheirScreens()
        {
            Device.Launch();
            Idle();
            // These values are set before the Settings tap so that the screen's labels are built
            // from them. Two saved patterns give "2 Saved", and the selected palette is still the
            // first one, shown as "Default".
            Settings.Properties.PaletteNames.Add("Mine");
            Settings.Properties.ValidColors.AddRange(new[] { "#010101", "#020202", "#030303", "#040404", "#050505", "#060606" });
            Settings.Properties.PaletteCount = 2;
            Settings.Properties.PatternCount = 2;
            Tap("Settings");
            Assert.Equal(("2 Saved", "Default"), (Text("PatternCountLabel"), Text("PaletteLabel")));

            Tap("SpeedSel");
            // Dragging to 437 and then cancelling still saves, because the restart at the end
            // reads 650. Speeds snap as 250 + 50 × (drag / 50) with integer division, so 437 gives
            // 250 + 400 = 650.
            View<SeekBar>("SpeedSeekbar").Drag(437);
            Tap("CancelButton");
            Tap("ToggleSolver");

            Tap("PaletteSel");
            // The second PresetConfig row is the added "Mine" palette, and choosing it stores
            // SelectedPalette 1.
            Device.Tap(Device.Views().Where(v => v.Id == Resource.Id.PresetConfig).ElementAt(1));
            Device.Back();
            Assert.Equal("Mine", Text("PaletteLabel"));

            Tap("ColorSchemeSel");
            // RootClr turns the custom scheme on, and DoneClr closes the dialog so the row reads
            // "Custom".
            Tap("RootClr");
            Tap("DoneClr");
            Assert.Equal("Custom", Text("ColorSchemeLabel"));

            Tap("CustomPatternsSel");
            // The pattern list opened from settings carries the FromSettings extra set to true.
            Assert.True(Screen<PreDefinedPatterns>().Intent.GetBooleanExtra("FromSettings", false));
            Device.Back();
            Tap("HelpSel");
            Screen<Help>();
            Device.Back();
            Idle();

            Tap("RateSel");
            Assert.Equal("market://details?id=lanvinix.cubex", Sent().Data.ToString());
            Tap("FeedbackSel");
            // The outer intent carries the actual mail intent in its ExtraIntent extra, so the
            // check unwraps it first.
            var mail = (Intent)Sent().Extras.Get(Intent.ExtraIntent);
            Assert.Equal(Intent.ActionSendto, mail.Action);
            Assert.StartsWith("mailto:", mail.Data.ToString());
            // Tapping CancelButton in the translation dialog still leaves the form link as the
            // last sent intent, with no window left open.
            Tap("TranslationSel");
            Tap("CancelButton");
            Assert.Equal("https://forms.example/translate", Sent().Data.ToString());
            Assert.Null(Device.TopWindow);

            // After a reboot every choice above reads back: the snapped speed 650, the solver
            // toggled off, palette index 1 and the custom scheme on.
            Restart();
            Assert.Equal((650, false, 1, true), (Prefs.CubeSpeedDuration, Prefs.UseKociemba, Prefs.SelectedPalette, Prefs.CustomSchemeEnabled));
        }

        /// <summary>
        /// Worked cases of the snap rule: 260 gives 250 + 250 = 500, 1049 gives 250 + 1000 = 1250,
        /// and 1050 gives 1300. The label moves from "Medium" at 1250 to "Slow" at 1300, and 500 is
        /// still "Fast".
        /// </summary>
        [Theory]
        [InlineData(-1, 900, "Medium")]   // opened and closed untouched: the saved speed stays
        [InlineData(0, 250, "Fast")]
        [InlineData(260, 500, "Fast")]    // snapped down to a step of 50
        [InlineData(1049, 1250, "Medium")]
        [InlineData(1050, 1300, "Slow")]
        public void SpeedDialogSnapsToStepsAndSavesOnAnyDismissal(int drag, int ms, string label)
        {
            OpenSettings();
            Tap("SpeedSel");
            // A negative drag leaves the seek bar alone, so the dialog shows the speed already
            // saved, 900 ms.
            if (drag >= 0) View<SeekBar>("SpeedSeekbar").Drag(drag);
            Assert.Equal(ms + " ms", Text("SpeedValue"));
            Assert.Equal(label, Text("SpeedPrefLabel"));
            // Back dismisses the dialog without Cancel or Done, yet the row label and the saved
            // value must still follow the chosen speed.
            Device.Back();
            Idle();
            Assert.Equal(label, Text("SpeedLabel"));
            Restart();
            Assert.Equal(ms, Prefs.CubeSpeedDuration);
        }

        [Fact]
        public void SchemePlatesPickOnlyWhileCustomIsOnAndAPickIsSaved()
        {
            OpenSettings();
            Tap("ColorSchemeSel");
            // Kept so the test can tell whether a later tap opened a new window on top of the
            // scheme dialog.
            var scheme = Device.TopWindow;
            Tap("OrangeButton");
            Assert.Same(scheme, Device.TopWindow);   // off: no picker
            Tap("RootClr");
            // ResetClr returns the scheme to default, so the switch, the saved flag and the row
            // label all read as off.
            Tap("ResetClr");
            Assert.Equal((false, false, "Default"), (View<Switch>("ColorSchemeSwitch").Checked, Prefs.CustomSchemeEnabled, Text("ColorSchemeLabel")));

            Tap("RootClr");
            Tap("OrangeButton");
            Assert.NotSame(scheme, Device.TopWindow);
            // The hex is entered without '#'. The plate's tint comes back with full alpha, while
            // the saved colour keeps the #RRGGBB form.
            View<EditText>("HexColor").Text = "00000A";
            Tap("selectbutton");
            Assert.Equal("#FF00000A", Tint("OrangeButton"));
            Restart();
            // Index 1 is the orange plate, the same green, orange, blue, red, yellow, white order
            // the solve tests use.
            Assert.Equal((true, "#00000A"), (Prefs.CustomSchemeEnabled, Settings.Properties.SchemeColors[1]));
        }

        [Fact]
        public void BillingShowsPricesAndAnUnpaidPurchaseLeavesTheAdsOn()
        {
            OpenSettings();
            Tap("ProSel");
            // Prices load asynchronously, so the test waits for the last one before reading the
            // other three.
            WaitFor(() => Text("textView14") == "$4.99");
            Assert.Equal(new[] { "$1.99", "$2.99", "$3.99" }, new[] { "textView11", "textView16", "textView13" }.Select(Text));
            // With nothing owned, opening billing restores nothing.
            Assert.DoesNotContain("Your purchase has been restored.", Device.Toasts);

            // This purchase does not complete, so the app shows a failure toast, keeps ads on and
            // stays on the billing screen.
            Tap("linearLayout1");
            Assert.Equal("Something didn't work. Please try again.", Device.LastToast);
            Assert.False(Settings.Properties.NoAd);
            Screen<BillingActivity>();
        }

        [Fact]
        public void BillingRestoresAnOwnedPurchaseAndSettingsDropsTheProRow()
        {
            // An owned, purchased item makes the billing screen restore instead of sell. The list
            // is static, so finally empties it for later tests.
            StandIn.Owned.Add(new InAppBillingPurchase { ProductId = "coffee", State = PurchaseState.Purchased, PurchaseToken = "t" });
            try
            {
                OpenSettings();
                Tap("ProSel");
                // Restoring closes billing at once and returns to settings, where the Pro row is
                // gone.
                Screen<SettingsActivity>();
                Assert.Contains("Your purchase has been restored.", Device.Toasts);
                Assert.Null(Device.Find("ProSel"));
                Restart();
                Assert.True(Settings.Properties.NoAd);
            }
            finally { StandIn.Owned.Clear(); }
        }

        [Fact]
        public void HelpFromTheTimerFlashesItsSectionAndTutorialsPageThrough()
        {
            Device.Launch();
            Idle();
            Tap("CubeTimer");
            Tap("Timer_Help");
            Screen<Help>();
            var timer = View<LinearLayout>("Timer1");
            // Opened from the timer, help scrolls toward the timer section, with ScrollY at least
            // 1 and no further than Timer1's top. It gives Timer1 a colour background and leaves
            // the three-finger line without one.
            Assert.InRange(View<ScrollView>("Scroller").ScrollY, 1, (int)timer.GetY());
            Assert.IsType<ColorDrawable>(timer.Background);
            Assert.IsNotType<ColorDrawable>(View<View>("RtnTimerText").Background);

            // Each tutorial has three pages. Fx2 moves forward and reads "End" on the last page,
            // Fx1 moves back, and Fx2 on the last page closes the window. So from page 2, two Fx2
            // taps reach page 3 and then close it.
            foreach (var head in new[] { "Head1", "Head2", "Head3" })
            {
                Tap(head);
                Assert.Equal("1/3", Text("Quide"));
                Tap("Fx2");
                Tap("Fx2");
                Assert.Equal(("3/3", "End"), (Text("Quide"), Text("Fx2")));
                Tap("Fx1");
                Assert.Equal(("2/3", "Next"), (Text("Quide"), Text("Fx2")));
                Tap("Fx2");
                Tap("Fx2");
                Assert.Null(Device.TopWindow);
            }

            // N1's text carries exactly one clickable span. Clicking it directly sends the mail
            // intent, wrapped like the feedback row's.
            var link = (Android.Text.SpannableString)View<TextView>("N1").TextFormatted;
            ((Android.Text.Style.ClickableSpan)link.Spans.Single().span).OnClick(View<TextView>("N1"));
            Idle();
            Assert.StartsWith("mailto:", ((Intent)Sent().Extras.Get(Intent.ExtraIntent)).Data.ToString());
            Restart();
            // The reboot shows that going through this flow stored ScanTutored.
            Assert.True(Settings.Stats.ScanTutored);
        }

        [Fact]
        public void HelpForTheThreeFingerWarningFlashesOnlyThatLine()
        {
            // The Line extra "timer-finger" picks the highlight. This time only RtnTimerText gets
            // a colour background, the reverse of the timer-help case.
            Device.Launch(typeof(Help), i => i.PutExtra("Line", "timer-finger"));
            Idle();
            Assert.IsType<ColorDrawable>(View<View>("RtnTimerText").Background);
            Assert.IsNotType<ColorDrawable>(View<View>("Timer1").Background);
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            OpenSettings();
            Tap("AboutSel");
            Assert.Equal("CubeX v3.1.0.9", Text("VersionAbt"));
        }

        [Fact]
        public void VirtualCubeLoadsThePageWithTheSavedZoomAndSpeed()
        {
            Device.Launch();
            Idle();
            // Zoom and speed are set before VirtualCube is tapped so that the page is set up with
            // them.
            Prefs.VCubeZoom = 44;
            Prefs.VCubeSpeedDuration = 350;
            Tap("VirtualCube");
            var web = View<Android.Webkit.WebView>("CubeView");
            Assert.EndsWith("/cuber/index.html", web.Url);
            Assert.True(File.Exists(web.Url.Substring("file:///".Length)));
            // Exactly these two scripts run, zoom first, each built from the values set above.
            Assert.Equal(new[] { "camera.fov = 44;", "cube.setDuration(350);" }, web.Scripts);
        }

        [Theory]
        [InlineData("https://example.org/cube", "https://example.org/cube", null)]
        [InlineData("id=lanvinix.cubex", "market://details?id=lanvinix.cubex", null)]
        [InlineData("_u/cubex", "https://www.instagram.com/_u/cubex", "com.instagram.android")]
        public void PosterShowsThePictureAndATapOpensItsLink(string gotoUrl, string sent, string package)
        {
            using var server = new PictureServer();
            Device.Launch(typeof(CubeX.PosterViewer), i => i.PutExtra("PosterUrl", server.Url + "p.png").PutExtra("GotoUrl", gotoUrl));
            var poster = Screen<CubeX.PosterViewer>();
            var image = View<ImageView>("imageLayout");
            WaitFor(() => image.Bitmap != null);
            // The decoded image is the 3x2 picture served. Pixel (2, 1) is the bottom-right one,
            // opaque red as Png writes it.
            Assert.Equal((3, 2), (image.Bitmap.Width, image.Bitmap.Height));
            Assert.Equal(unchecked((int)0xFFFF0000), image.Bitmap.GetPixel(2, 1));

            Tap("imageLayout");
            Assert.Equal((Intent.ActionView, sent, package), (Sent().Action, Sent().Data.ToString(), Sent().Package));
            // After sending the link, the poster activity finishes itself.
            Assert.True(poster.IsFinishing);
        }

        [Theory]
        [InlineData(true)]    // the server answers 404
        [InlineData(false)]   // nothing listens on the port any more
        public void PosterClosesWhenThePictureCannotBeHad(bool listening)
        {
            using var server = new PictureServer();
            // Disposing before launch closes the listener, so the saved Url points at a port where
            // nothing listens.
            if (!listening) server.Dispose();
            Device.Launch(typeof(CubeX.PosterViewer), i => i.PutExtra("PosterUrl", server.Url + (listening ? "missing.png" : "p.png")).PutExtra("GotoUrl", "id=x"));
            // Either failure must end with the poster screen gone.
            WaitFor(() => !(Device.Current is CubeX.PosterViewer));
        }

        /// <summary>Serves a 3x2 red PNG, made here, at /p.png on a free loopback port until disposed.</summary>
        sealed class PictureServer : IDisposable
        {
            readonly HttpListener listener = new HttpListener();
            public readonly string Url;

            public PictureServer()
            {
                // Binding to port 0 lets the system pick a free port. The probe is stopped right
                // away so that HttpListener can take the same port.
                var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
                probe.Stop();
                listener.Prefixes.Add(Url);
                listener.Start();
                // Serves on a background task until the listener is closed. GetContextAsync then
                // throws, and the loop returns.
                Task.Run(async () =>
                {
                    var png = Png(3, 2);
                    while (true)
                    {
                        HttpListenerContext c;
                        try { c = await listener.GetContextAsync(); } catch (Exception) { return; }
                        // Only /p.png gets the image with the default status. Any other path, such
                        // as missing.png, gets a 404 with an empty body.
                        if (c.Request.Url.AbsolutePath == "/p.png") c.Response.OutputStream.Write(png); else c.Response.StatusCode = 404;
                        c.Response.Close();
                    }
                });
            }

            /// <summary>
            /// Builds the image in memory. The pixel rows are zlib-compressed into one data chunk,
            /// then header, data and end chunks follow the fixed leading bytes. Each chunk is
            /// written as a big-endian length, type, data and checksum.
            /// </summary>
            static byte[] Png(int w, int h)
            {
                var raw = new MemoryStream();
                // Each row is a 0 filter byte followed by w copies of 255, 0, 0, so 3x2 makes two
                // rows of 1 + 9 = 10 bytes, 20 bytes before compression. The stream is left open
                // so raw can still be read once z is disposed and flushed.
                using (var z = new ZLibStream(raw, CompressionLevel.Fastest, true))
                    for (int y = 0; y < h; y++) z.Write(new byte[] { 0 }.Concat(Enumerable.Repeat(new byte[] { 255, 0, 0 }, w).SelectMany(b => b)).ToArray());
                var png = new MemoryStream();
                png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
                // The header chunk holds width and height as four big-endian bytes each, followed
                // by five fixed format bytes.
                foreach (var (type, data) in new[] { ("IHDR", Be(w).Concat(Be(h)).Concat(new byte[] { 8, 2, 0, 0, 0 }).ToArray()), ("IDAT", raw.ToArray()), ("IEND", new byte[0]) })
                {
                    var body = System.Text.Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
                    // The CRC covers the type name and the data but not the length. It starts from
                    // all ones and is inverted at the end. (uint)-(int)(crc & 1) is all ones when
                    // the low bit is set and zero otherwise, so the constant is xored in only on a
                    // set bit.
                    uint crc = ~0u;
                    foreach (var b in body) { crc ^= b; for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320u & (uint)-(int)(crc & 1)); }
                    png.Write(Be(data.Length)); png.Write(body); png.Write(Be((int)~crc));
                }
                return png.ToArray();
            }

            /// <summary>
            /// Big-endian, so Be(3) is {0, 0, 0, 3}. Each cast keeps only the low byte of its
            /// shift.
            /// </summary>
            static byte[] Be(int v) => new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };

            /// <summary>
            /// Closes only while listening, so the second Dispose, which the using statement makes
            /// after the explicit one, does nothing.
            /// </summary>
            public void Dispose() { if (listener.IsListening) listener.Close(); }
        }
    }
}
