using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Widget;
using AndroidHost;
using CubeX.Activities;
using Plugin.CustomCamera;
using Xunit;

namespace CubeX.Tests
{
    /// <summary>
    /// Camera scan, palette settings and the calibrator. The camera sees pictures drawn here: one
    /// face as nine stickers around the centre of a 3:4 frame, where the scan grid samples.
    /// </summary>
    public class CameraTests : AppTest, IDisposable
    {
        const string Faces = "gobryw";
        /// <summary>A real cube under a lamp, not the palette's values; 'p' is a yellow in glare (read as white).</summary>
        static readonly Dictionary<char, int> Lamp = new() { ['g'] = 0x1EA03C, ['o'] = 0xF0781E, ['b'] = 0x1450DC, ['r'] = 0xC8141E, ['y'] = 0xE6DC28, ['w'] = 0xEBEBEB, ['p'] = 0xFAF0C8 };
        /// <summary>A cube of odd colours: the default palette reads its orange (pink) as red.</summary>
        static readonly Dictionary<char, int> Neon = new() { ['g'] = 0x96D200, ['o'] = 0xFF0096, ['b'] = 0x5A00AA, ['r'] = 0x8C0000, ['y'] = 0xFFFF78, ['w'] = 0xAAAABE };
        /// <summary>The tints the scan gives tiles, in face order.</summary>
        static readonly int[] Tints = { unchecked((int)0xFF00AA00), unchecked((int)0xFFFF6600), unchecked((int)0xFF0061FF), unchecked((int)0xFFFF0000), unchecked((int)0xFFEEDD00), -1 };
        /// <summary>A scramble whose first sticker is yellow.</summary>
        readonly string State = Apply(Solved, "R U F' L2 B D' R2 U' F2");
        int frames;

        /// <summary>The process ends: a screen left open stops its scanner thread.</summary>
        void IDisposable.Dispose()
        {
            foreach (var a in Device.Activities.ToList()) a.Finish();
            Dispose();
        }

        static IEnumerable<string> Hex(Dictionary<char, int> look) => Faces.Select(c => "#" + look[c].ToString("X6"));
        static string[] Texts(string id) => Device.Views().Where(v => v.Id == Android.Content.Res.Resources.IdOf("Id", id)).Select(v => ((TextView)v).Text).ToArray();

        /// <summary>A tap, then a short run of the UI thread (the scanner never lets it go idle).</summary>
        static void Press(string id, int n = 0)
        {
            Device.Tap(Device.Views().Where(v => v.Id == Android.Content.Res.Resources.IdOf("Id", id) && v.IsShown).ElementAt(n));
            Device.Looper.RunFor(300);
        }

        static void Menu(int item)
        {
            Press("ScanUIMenu");
            Assert.True(((PopupMenu)Device.TopWindow).Pick(item));
            Device.Looper.RunFor(300);
        }

        /// <summary>Starts the app and opens the camera from the main menu, the first-run prompts seen or not.</summary>
        void OpenCamera(bool seen = true, Action settings = null)
        {
            Device.Launch();
            Idle();
            Settings.UserPeferences.NoCalibFlag = Settings.Stats.ScanTutored = seen;
            settings?.Invoke();
            Press("CameraInput");
            Screen<CameraInput>();
        }

        /// <summary>Points the camera at a face: a 108 x 144 BMP with 31 px stickers around its centre.</summary>
        void Show(string nine, Dictionary<char, int> look)
        {
            string path = Path.Combine(DataDir, "frame" + frames++ + ".bmp");
            using (var w = new BinaryWriter(File.Create(path)))
            {
                w.Write((short)0x4D42); w.Write(54 + 108 * 144 * 3); w.Write(0); w.Write(54);
                w.Write(40); w.Write(108); w.Write(144); w.Write((short)1); w.Write((short)24); w.Write(new byte[24]);
                for (int y = 143; y >= 0; y--)
                    for (int x = 0; x < 108; x++)
                    {
                        int row = (y - 26) / 31, col = (x - 8) / 31;
                        int c = y < 26 || x < 8 || row > 2 || col > 2 ? 0x282828 : look[nine[row * 3 + col]];
                        w.Write((byte)c); w.Write((byte)(c >> 8)); w.Write((byte)(c >> 16));
                    }
            }
            CustomCameraView.FramePath = path;
        }

        /// <summary>The eight outer tiles of a face in the net, each as the letter of its tint ('?' for none).</summary>
        static string Net(int face, int[] tints = null) => new string(new[] { 1, 2, 3, 4, 6, 7, 8, 9 }.Select(k =>
        {
            int i = Array.IndexOf(tints ?? Tints, View<ImageView>("_" + (face * 9 + k)).BackgroundTintList?.DefaultColor ?? 0);
            return i < 0 ? '?' : Faces[i];
        }).ToArray());

        /// <summary>Shows the face and waits until the net reads it (or what it should read).</summary>
        void Read(int face, string nine, Dictionary<char, int> look, string expect = null)
        {
            Show(nine, look);
            WaitFor(() => Net(face) == (expect ?? nine).Remove(4, 1), 5000);
        }

        void Scan(string state, Dictionary<char, int> look, int from = 0, int to = 6)
        {
            for (int f = from; f < to; f++)
            {
                Read(f, state.Substring(f * 9, 9), look);
                Press("ScanButton");
            }
        }

        [Fact]
        public void EachScanReadsAFaceATileCanBeFixedAndTheCubeIsSolved()
        {
            OpenCamera(settings: () => Settings.UserPeferences.UseKociemba = false);
            Read(0, "p" + State.Substring(1, 8), Lamp, "w" + State.Substring(1, 8));
            Press("_1");
            Press("yPop");
            Assert.Equal(State.Substring(0, 9).Remove(4, 1), Net(0));
            Press("ScanButton");
            Scan(State, Lamp, 1);

            WaitFor(() => Device.Current is SolveUI);
            Assert.Equal(State, Device.Current.Intent.GetStringExtra("STAT"));
            Assert.Equal(Solved, Apply(State, string.Join(" ", Device.Current.Intent.GetStringArrayExtra("SOL"))));
        }

        [Fact]
        public void PaletteSettingsSelectsRenamesRemovesAndAddsPalettes()
        {
            OpenCamera();
            Settings.Properties.PaletteNames.AddRange(new[] { "Lamp", "Neon" });
            Settings.Properties.ValidColors.AddRange(Hex(Lamp).Concat(Hex(Neon)));
            Settings.Properties.PaletteCount = 3;
            Menu(Resource.Id.PItem);
            var screen = Screen<PaletteSettings>();
            Assert.Equal(new[] { "Default", "Lamp", "Neon" }, Texts("PaletteName"));

            Press("PresetConfig", 2);
            Settings.Load();
            Assert.Equal(2, Settings.UserPeferences.SelectedPalette);

            // Rename Lamp: a blank name is refused, a long one is cut to 18 letters.
            Press("EditPreset");
            View<EditText>("PresetNameText").Text = "  ";
            Press("PopupConfirmOption");
            Assert.Equal(screen.Resources.GetString(Resource.String.No_Preset_Name), Device.LastToast);
            View<EditText>("PresetNameText").Text = "Lamp under the window";
            Press("PopupConfirmOption");
            Assert.Equal(new[] { "Default", "Lamp under the win", "Neon" }, Texts("PaletteName"));

            // Remove it: the first tap only asks to confirm; then Neon moves up to 1.
            Press("EditPreset");
            Press("CubeLibraryRemovePreset");
            Assert.Equal(3, Settings.Properties.PaletteCount);
            Press("CubeLibraryRemovePreset");
            Assert.Equal(new[] { "Default", "Neon" }, Texts("PaletteName"));
            Assert.Equal(1, Settings.UserPeferences.SelectedPalette);
            Assert.Equal(Hex(Neon), Settings.Properties.ValidColors.Skip(6));
            Press("PaletteSelector", 0);
            Press("PaletteSelector", 1);
            Assert.Equal(1, Settings.UserPeferences.SelectedPalette);

            Press("plus");
            Assert.Equal(screen.Resources.GetString(Resource.String.NewColor) + " 2", View<EditText>("PresetNameText").Text);
            View<EditText>("PresetNameText").Text = "Kitchen";
            Press("PopupConfirmOption");
            Assert.Equal("Kitchen", Screen<Calibrator>().Intent.GetStringExtra("PaletteName"));
        }

        [Fact]
        public void CalibratorMakesAPaletteThatTheNextScanUses()
        {
            OpenCamera();
            Menu(Resource.Id.DItem);
            WaitFor(() => Device.Find("PresetNameText") != null);
            View<EditText>("PresetNameText").Text = "Neon";
            Press("PopupConfirmOption");
            Screen<Calibrator>();
            Press("DoCalib");
            foreach (char c in Faces)
            {
                Show(new string(c, 9), Neon);
                Press("CalibrateButton");
            }
            Assert.Equal("Neon", View<TextView>("Tit").Text);
            Press("SaveButton");
            Screen<CameraInput>();
            Assert.Equal(Hex(Neon), Settings.Properties.ValidColors.Skip(6));
            Assert.True(Settings.Stats.Calibrated);

            // The new palette is selected: the scan matches against it with no pick by hand.
            Scan(State, Neon);
            WaitFor(() => Device.Current is SolveUI, 60000);
            Assert.Equal(State, Device.Current.Intent.GetStringExtra("STAT"));
        }

        [Fact]
        public void FirstRunAsksToCalibrateThenTeachesTheScan()
        {
            OpenCamera(seen: false);
            WaitFor(() => Device.Find("checkBox1") != null);
            Press("checkBox1");
            Press("Proceed");
            WaitFor(() => Device.Find("tutorTip") != null);
            Settings.Load();
            Assert.True(Settings.UserPeferences.NoCalibFlag);
            Assert.True(Settings.Stats.ScanTutored);
            Press("butt2");
            Press("butt2");
            Assert.Equal("3/3", View<TextView>("tutorTip").Text);
            Press("butt2");
            Assert.Null(Device.TopWindow);
        }

        [Theory]
        [InlineData("solved", "Invalid Input")]
        [InlineData("impossible", "Invalid Cube")]
        [InlineData("menu", null)]
        public void ScanStartsOverAtGreen(string how, string dialog)
        {
            OpenCamera();
            if (dialog == null)
            {
                Scan(State, Lamp, 0, 2);
                Menu(Resource.Id.SFItem);
            }
            else
            {
                Scan(how == "solved" ? Solved : "w" + State.Substring(1), Lamp);
                WaitFor(() => Device.Find("invTitle") != null, 60000);
                Assert.Equal(dialog, View<TextView>("invTitle").Text);
                Press("butt2");
            }
            Assert.Equal(0, View<Android.Views.View>("ScanFaceCup").GetX());
            Read(0, Solved.Substring(9, 9), Lamp);
        }

        [Fact]
        public void TheCustomSchemeStandsInForTheDefaultPalette()
        {
            OpenCamera(settings: () =>
            {
                Settings.UserPeferences.CustomSchemeEnabled = true;
                Settings.Properties.SchemeColors = Hex(Neon).ToList();
            });
            var scheme = Hex(Neon).Select(h => Android.Graphics.Color.ParseColor(h).ToArgb()).ToArray();
            Show(State.Substring(0, 9), Neon);
            WaitFor(() => Net(0, scheme) == State.Substring(0, 9).Remove(4, 1), 5000);
        }
    }
}
