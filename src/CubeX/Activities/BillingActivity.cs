/*
 * Shows a donation screen with four one-off in-app products, and turns off ads once any purchase
 * exists. On creation it styles its labels, starts loading prices without waiting, and wires each
 * product row to PurchaseAsync with an index into the shared product order coffee, smoothie,
 * pizza, fancymeal. FillPricesAsync first restores earlier purchases and leaves the screen if any
 * are found; otherwise it fills in the localized prices. Each billing method wraps its work in a
 * connect and a disconnect in finally. A completed purchase and a successful restore both end in
 * RemoveAds, which stores the no-ad flag and finishes the activity.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Plugin.InAppBilling;
using Xamarin.Essentials;
using Color = Android.Graphics.Color;

namespace CubeX.Activities
{
    [Activity(Label = "Billing Activity")]
    public class BillingActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Xamarin.Essentials needs this activity registered before use; permission results are
            // forwarded to it in OnRequestPermissionsResult.
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            SetContentView(Resource.Layout.activity_billing);
            ActionBar.Hide();
            RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            Window.SetStatusBarColor(Color.ParseColor("#101010"));
            var SansationRegularT = Android.Graphics.Typeface.CreateFromAsset(Assets, "fonts/Sansation-Regular.ttf");
            var SansationBoldT = Android.Graphics.Typeface.CreateFromAsset(Assets, "fonts/Sansation-Bold.ttf");
            ImageView BackButton = FindViewById<ImageView>(Resource.Id.imageView8);
            // The back arrow goes back through OnBackPressed from a ButtonAnimator touch listener
            // rather than a click handler.
            BackButton.SetOnTouchListener(new ButtonAnimator(this,()=>OnBackPressed(), ButtonAnimator.AnimaionStyles.Spotify));
            var Header = (TextView)FindViewById(Resource.Id.textView1);
            Header.SetTypeface(SansationBoldT, Android.Graphics.TypefaceStyle.Bold);
            Header.SetTextSize(Android.Util.ComplexUnitType.Sp, 29);
            var Header2 = (TextView)FindViewById(Resource.Id.textView5);
            Header2.SetTypeface(SansationBoldT, Android.Graphics.TypefaceStyle.Bold);
            Header2.SetTextSize(Android.Util.ComplexUnitType.Sp, 16);

            var CoffeeName = (TextView)FindViewById(Resource.Id.textView2);
            CoffeeName.SetTypeface(SansationRegularT, Android.Graphics.TypefaceStyle.Normal);
            CoffeeName.SetTextSize(Android.Util.ComplexUnitType.Sp, 14);
            var SmoothieName = (TextView)FindViewById(Resource.Id.textView4);
            SmoothieName.SetTypeface(SansationRegularT, Android.Graphics.TypefaceStyle.Normal);
            SmoothieName.SetTextSize(Android.Util.ComplexUnitType.Sp, 14);
            var PizzaName = (TextView)FindViewById(Resource.Id.textView3);
            PizzaName.SetTypeface(SansationRegularT, Android.Graphics.TypefaceStyle.Normal);
            PizzaName.SetTextSize(Android.Util.ComplexUnitType.Sp, 14);
            var FancyMealName = (TextView)FindViewById(Resource.Id.textView7);
            FancyMealName.SetTypeface(SansationRegularT, Android.Graphics.TypefaceStyle.Normal);
            FancyMealName.SetTextSize(Android.Util.ComplexUnitType.Sp, 14);

            var CoffeeBuy = (TextView)FindViewById(Resource.Id.textView9);
            CoffeeBuy.SetTypeface(SansationBoldT, Android.Graphics.TypefaceStyle.Bold);
            CoffeeBuy.SetTextSize(Android.Util.ComplexUnitType.Sp, 16);
            var SmoothieBuy = (TextView)FindViewById(Resource.Id.textView8);
            SmoothieBuy.SetTypeface(SansationBoldT, Android.Graphics.TypefaceStyle.Bold);
            SmoothieBuy.SetTextSize(Android.Util.ComplexUnitType.Sp, 16);
            var PizzaBuy = (TextView)FindViewById(Resource.Id.textView6);
            PizzaBuy.SetTypeface(SansationBoldT, Android.Graphics.TypefaceStyle.Bold);
            PizzaBuy.SetTextSize(Android.Util.ComplexUnitType.Sp, 16);
            var FancyMealBuy = (TextView)FindViewById(Resource.Id.textView10);
            FancyMealBuy.SetTypeface(SansationBoldT, Android.Graphics.TypefaceStyle.Bold);
            FancyMealBuy.SetTextSize(Android.Util.ComplexUnitType.Sp, 16);
            // FillPricesAsync is async void, so OnCreate goes on at once and the rows below are
            // wired before prices or the restore check finish.
            FillPricesAsync();
            // The index chooses productIds in PurchaseAsync: layout 1 is coffee (0), 4 is smoothie
            // (1), 3 is pizza (2) and 2 is fancymeal (3).
            FindViewById<LinearLayout>(Resource.Id.linearLayout1).Click += (a,b)=>PurchaseAsync(0);
            FindViewById<LinearLayout>(Resource.Id.linearLayout4).Click += (a,b)=>PurchaseAsync(1);
            FindViewById<LinearLayout>(Resource.Id.linearLayout3).Click += (a,b)=>PurchaseAsync(2);
            FindViewById<LinearLayout>(Resource.Id.linearLayout2).Click += (a,b)=>PurchaseAsync(3);
        }
        private async void FillPricesAsync()
        {
            var SansationBoldT = Android.Graphics.Typeface.CreateFromAsset(Assets, "fonts/Sansation-Bold.ttf");
            var CoffeePrice = (TextView)FindViewById(Resource.Id.textView11);
            CoffeePrice.SetTypeface(SansationBoldT, Android.Graphics.TypefaceStyle.Bold);
            CoffeePrice.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
            var PizzzaPrice = (TextView)FindViewById(Resource.Id.textView13);
            PizzzaPrice.SetTypeface(SansationBoldT, Android.Graphics.TypefaceStyle.Bold);
            PizzzaPrice.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
            var SmoothiePrice = (TextView)FindViewById(Resource.Id.textView16);
            SmoothiePrice.SetTypeface(SansationBoldT, Android.Graphics.TypefaceStyle.Bold);
            SmoothiePrice.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
            var FancyMealPrice = (TextView)FindViewById(Resource.Id.textView14);
            FancyMealPrice.SetTypeface(SansationBoldT, Android.Graphics.TypefaceStyle.Bold);
            FancyMealPrice.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
            // This connect sits outside the try, so a throw here is not caught by the handler
            // below.
            await CrossInAppBilling.Current.ConnectAsync(true);
            // Restoring first means a returning donor leaves the screen before any price lookup.
            bool Promo = await RestorePurchasesAsync();
            if (Promo)
            {
                // RemoveAds has already called Finish on this path; the return keeps the price
                // lookup from running for a closing activity.
                Finish();
                return;
            }

            var productIds = new[] { "coffee", "smoothie", "pizza", "fancymeal" };
            try
            {
                var connected = await CrossInAppBilling.Current.ConnectAsync(true);
                if (!connected)
                {
                    Toast.MakeText(this, Resources.GetString(Resource.String.SomethingDidntWork), ToastLength.Short).Show();
                    return;
                }
                // The prices are requested for all four ids in one call.
                var itemInfo = await CrossInAppBilling.Current.GetProductInfoAsync(ItemType.InAppPurchase, productIds);
                // Results are matched by ProductId rather than by position because the returned
                // order is not relied on. The loop reads exactly four entries, so a shorter result
                // throws in ElementAt and ends in the failure toast.
                for (var i = 0; i < 4; i++)
                    switch (itemInfo.ElementAt(i).ProductId)
                    {
                        case "coffee":
                            {
                                CoffeePrice.Text = (itemInfo.ElementAt(i).LocalizedPrice);
                                break;
                            }
                        case "smoothie":
                            {
                                SmoothiePrice.Text = (itemInfo.ElementAt(i).LocalizedPrice);
                                break;
                            }
                        case "pizza":
                            {
                                PizzzaPrice.Text = (itemInfo.ElementAt(i).LocalizedPrice);
                                break;
                            }
                        case "fancymeal":
                            {
                                FancyMealPrice.Text = (itemInfo.ElementAt(i).LocalizedPrice);
                                break;
                            }
                    }
            }
            catch
            {
                Toast.MakeText(this, Resources.GetString(Resource.String.SomethingDidntWork), ToastLength.Short).Show();
            }
            finally
            {
                // Runs on the early return, on success and on failure alike.
                await CrossInAppBilling.Current.DisconnectAsync();
            }
        }
        private async void PurchaseAsync(int product)
        {
            var productIds = new[] { "coffee", "smoothie", "pizza", "fancymeal" };
            try
            {
                var connected = await CrossInAppBilling.Current.ConnectAsync(true);
                if (!connected)
                {
                    Toast.MakeText(this, Resources.GetString(Resource.String.SomethingDidntWork), ToastLength.Short).Show();
                    return;
                }
                // product must be 0 to 3; any other value throws on the array index and ends in
                // the SomethingDidntWork1 toast.
                var purchase = await CrossInAppBilling.Current.PurchaseAsync(productIds[product], ItemType.InAppPurchase);
                // A null result is followed by a restore with Promo set, so an owned item shows
                // the PromoCode message and closes the screen. If nothing is owned, the generic
                // failure toast appears.
                if (purchase == null)
                {
                    var Restored = await RestorePurchasesAsync(true);
                    if (!Restored)
                        Toast.MakeText(this, Resources.GetString(Resource.String.SomethingDidntWork), ToastLength.Short).Show();
                }
                else
                    if (purchase.State == PurchaseState.Purchased)
                {
                    // The purchase is acknowledged before the thanks toast and RemoveAds. The user
                    // then sees both DonationThanks and DonationThanksAll.
                    await CrossInAppBilling.Current.AcknowledgePurchaseAsync(purchase.PurchaseToken);
                    Toast.MakeText(this, Resources.GetString(Resource.String.DonationThanks), ToastLength.Long).Show();
                    RemoveAds();
                }
            }
            catch
            {
                // This catch shows a different message string from the connection-failure toast.
                Toast.MakeText(this, Resources.GetString(Resource.String.SomethingDidntWork1), ToastLength.Short).Show();
            }
            finally
            {
                await CrossInAppBilling.Current.DisconnectAsync();
            }
        }
        /// <summary>
        /// Returns true when the store lists at least one in-app purchase, whatever its product.
        /// Promo only chooses which toast is shown. Every error returns false silently; only a
        /// failed connect shows a toast.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> RestorePurchasesAsync(bool Promo = false)
        {
            try
            {
                var connected = await CrossInAppBilling.Current.ConnectAsync(true);
                if (!connected)
                {
                    Toast.MakeText(this, Resources.GetString(Resource.String.SomethingDidntWork), ToastLength.Short).Show();
                    return false;
                }
                var purchases = await CrossInAppBilling.Current.GetPurchasesAsync(ItemType.InAppPurchase);
                if (purchases == null)
                    return false;
                // An empty list means nothing to restore, so ads stay on and no message is shown.
                if (purchases.Count() == 0)
                    return false;
                if (Promo) Toast.MakeText(this, Resources.GetString(Resource.String.PromoCode), ToastLength.Long).Show(); else
                    Toast.MakeText(this, Resources.GetString(Resource.String.DonationRestored), ToastLength.Long).Show();
                // RemoveAds finishes the activity, so a caller that gets true is working with a
                // closing screen.
                RemoveAds();
                return true;
            }
            catch { return false; }
            finally
            {
                await CrossInAppBilling.Current.DisconnectAsync();
            }
        }
        /// <summary>
        /// Turns ads off for good, shows the closing thanks and leaves the screen.
        /// </summary>
        private void RemoveAds()
        {
            // The flag is set in memory before saving, so it stays set for this session even if
            // Save throws and the error is swallowed.
            Settings.Properties.NoAd = true;
            try
            {
                Settings.Save();
            }
            catch { }
            Toast.MakeText(this, Resources.GetString(Resource.String.DonationThanksAll), ToastLength.Long).Show();
            Finish();
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            // Lets Xamarin.Essentials complete any permission request it started.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
        }
    }
}
