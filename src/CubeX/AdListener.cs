/*
 * Finishes the given activity once its ad closes, first launching MainActivity if the activity was
 * opened from a shortcut.
 */
using Android.Content;
using CubeX.Activities;
using Android.Gms.Ads;
using Android.App;

namespace CubeX {
	internal class AdListener : Android.Gms.Ads.AdListener {

		readonly Activity that;
		readonly bool fromShortcut;

		public AdListener(Activity t, bool fromShortcut) {
			this.that = t;
			this.fromShortcut = fromShortcut;
		}


		public override void OnAdClosed() {
			if (this.fromShortcut) {
				that.StartActivity(typeof(CubeX.Activities.MainActivity));
			}
			// Finishing runs in both cases, after any launch.
			that.Finish();
		}

	}
}
