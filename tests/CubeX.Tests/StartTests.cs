/*
 * Checks start-up through the splash: session counting, the first-run toast, turning NoAd off when
 * the store has no purchase, and launcher shortcuts. Each test saves state, calls Device.Boot on
 * the same DataDir to act as a new process, and launches again, so the values checked must come
 * back from the saved file.
 */
using System.Linq;
using AndroidHost;
using CubeX.Activities;
using Xunit;

namespace CubeX.Tests
{
    public class StartTests : AppTest
    {
        [Fact]
        public void SplashCountsTheSessionAndOpensTheMainMenu()
        {
            Device.Launch();
            Idle();
            Screen<MainActivity>();
            Assert.Equal(1, Settings.Stats.SessionCount);
            Assert.Equal("Welcome to CubeX! Choose how you want to enter your cube.", Device.LastToast);

            // A second start (a new process) reads the count back from the saved file.
            Device.Boot(typeof(CubeX.Resource).Assembly, DataDir);
            // Zeroing the count in memory shows that the 2 is the saved count read back plus one
            // for this start.
            Settings.Stats.SessionCount = 0;
            Settings.Properties.FirstRun = false;
            Device.Launch();
            Idle();
            Assert.Equal(2, Settings.Stats.SessionCount);
            Assert.Null(Device.LastToast);

            Tap("CubeTimer");
            Screen<CubeTimer>();
        }

        [Fact]
        public void NoAdIsRevokedWhenTheStoreHasNoPurchase()
        {
            Device.Launch();
            Idle();
            Settings.Properties.NoAd = true;
            Settings.Save();

            Device.Boot(typeof(CubeX.Resource).Assembly, DataDir);
            Device.Launch();
            Idle();
            // Without a purchase, NoAd is turned off with a toast, and no MainActivity is open
            // when the start has finished.
            Assert.Equal("No purchase was found, so ads are back on.", Device.LastToast);
            Assert.False(Settings.Properties.NoAd);
            Assert.Empty(Device.Activities.OfType<MainActivity>());
        }

        [Theory]
        [InlineData("man_shortcut", typeof(ManualInput))]
        [InlineData("camera_input", typeof(CameraInput))]
        [InlineData("vcube_shortcut", typeof(VCube))]
        [InlineData("timer_shortcut", typeof(CubeTimer))]
        [InlineData("other", typeof(MainActivity))]
        public void ShortcutsOpenTheirScreenAndBackGoesThroughTheSplash(string shortcut, System.Type screen)
        {
            // A session before this one has seen the tutorials.
            Device.Launch();
            Idle();
            // Saving these flags lets each shortcut open its own screen without a first-run
            // tutorial in the way.
            Settings.Stats.ManIPTutored = Settings.Stats.ScanTutored = Settings.UserPeferences.NoCalibFlag = true;
            Settings.Save();

            Device.Boot(typeof(CubeX.Resource).Assembly, DataDir);
            Device.Launch(extras: i => i.PutExtra("shortcut", shortcut));
            Idle();
            Assert.IsType(screen, Device.Current);
            Assert.Equal(2, Settings.Stats.SessionCount);
            // An unknown shortcut value simply opens the main menu.
            if (screen == typeof(MainActivity)) return;

            // Back from a shortcut screen goes through the splash to the main menu without
            // counting another session.
            Device.Back();
            Idle();
            Screen<MainActivity>();
            Assert.Equal(2, Settings.Stats.SessionCount);
        }
    }
}
