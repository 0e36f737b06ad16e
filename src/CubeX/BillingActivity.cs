/*
 * Shows a store screen with four in-app products and removes ads once any purchase exists. On
 * creation it styles the labels, starts FillPricesAsync and maps each buy block to a product
 * index. FillPricesAsync first calls RestorePurchasesAsync: if the account already owns anything,
 * RemoveAds runs and the screen closes. Otherwise it fetches the store prices into the labels.
 * PurchaseAsync buys the tapped product and, on success or a restorable purchase, calls RemoveAds,
 * which stores the NoAd setting and finishes the activity. Every billing method connects to the
 * plugin and disconnects in its own finally, so their connections run one after another.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Graphics;
using Android.Runtime;
using Android.Widget;
using Android.Views;
using Java.Lang;
using Plugin.InAppBilling;
using System.Collections.Generic;
using Android.Preferences;
using System.Threading.Tasks;
using CubeX.Resources.layout;

namespace CubeX
{
    [Activity(Label = "Billing Activity")]
    public class BillingActivity : Activity
    {
        /// <summary>
        /// Item names get the regular face and headings the bold face; the price labels are styled
        /// later, inside FillPricesAsync.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.layoutMarket);
            ActionBar.Hide();
            RequestedOrientation = ScreenOrientation.Portrait;
            Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
            Window.SetStatusBarColor(Color.ParseColor("#101010"));

            var Sansation = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Regular.ttf");
            var ExoBold = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Bold.ttf");

            FindViewById<ImageView>(Resource.Id.buttonClose).SetOnTouchListener(new SpotifyAnimListener(this,
                () => OnBackPressed()
                ));

            var DonateLabel = (TextView)FindViewById(Resource.Id.DonateLabel);
            DonateLabel.SetTypeface(ExoBold, TypefaceStyle.Bold);
            DonateLabel.SetTextSize(Android.Util.ComplexUnitType.Sp, 29);
            var NoAdsLabel = (TextView)FindViewById(Resource.Id.NoAdsLabel);
            NoAdsLabel.SetTypeface(ExoBold, TypefaceStyle.Bold);
            NoAdsLabel.SetTextSize(Android.Util.ComplexUnitType.Sp, 16); 
            var Coffee_Label = (TextView)FindViewById(Resource.Id.Coffee_Label);
            Coffee_Label.SetTypeface(Sansation, TypefaceStyle.Normal);
            Coffee_Label.SetTextSize(Android.Util.ComplexUnitType.Sp, 14);
            var Smoothie_label = (TextView)FindViewById(Resource.Id.Smoothie_label);
            Smoothie_label.SetTypeface(Sansation, TypefaceStyle.Normal);
            Smoothie_label.SetTextSize(Android.Util.ComplexUnitType.Sp, 14);
            var Pizza_Label = (TextView)FindViewById(Resource.Id.Pizza_Label);
            Pizza_Label.SetTypeface(Sansation, TypefaceStyle.Normal);
            Pizza_Label.SetTextSize(Android.Util.ComplexUnitType.Sp, 14);
            var FancyMeal = (TextView)FindViewById(Resource.Id.FancyMeal);
            FancyMeal.SetTypeface(Sansation, TypefaceStyle.Normal);
            FancyMeal.SetTextSize(Android.Util.ComplexUnitType.Sp, 14);

            var ads = (TextView)FindViewById(Resource.Id.AdsLabel);
            ads.SetTypeface(ExoBold, TypefaceStyle.Bold);
            ads.SetTextSize(Android.Util.ComplexUnitType.Sp, 16);
            var unl = (TextView)FindViewById(Resource.Id.UnlockLabel);
            unl.SetTypeface(ExoBold, TypefaceStyle.Bold);
            unl.SetTextSize(Android.Util.ComplexUnitType.Sp, 16);
            var of = (TextView)FindViewById(Resource.Id.OffersLabel);
            of.SetTypeface(ExoBold, TypefaceStyle.Bold);
            of.SetTextSize(Android.Util.ComplexUnitType.Sp, 16);
            var get = (TextView)FindViewById(Resource.Id.getLabel);
            get.SetTypeface(ExoBold, TypefaceStyle.Bold);
            get.SetTextSize(Android.Util.ComplexUnitType.Sp, 16);

            // This runs without being awaited, so the click handlers below are attached at once
            // and a block can be tapped before its price appears.
            FillPricesAsync();

            // Block order fixes the index into the id array in PurchaseAsync: BuyBlock1 is 0
            // (coffee), BuyBlock2 is 1 (smoothie), BuyBlock3 is 2 (pizza) and BuyBlock4 is 3
            // (fancymeal). This matches the PriceBlock1 to PriceBlock4 labels filled in
            // FillPricesAsync.
            FindViewById<LinearLayout>(Resource.Id.BuyBlock1).Click += delegate { PurchaseAsync(0); };
            FindViewById<LinearLayout>(Resource.Id.BuyBlock2).Click += delegate { PurchaseAsync(1); };
            FindViewById<LinearLayout>(Resource.Id.BuyBlock3).Click += delegate { PurchaseAsync(2); };
            FindViewById<LinearLayout>(Resource.Id.BuyBlock4).Click += delegate { PurchaseAsync(3); };
        }

        /// <summary>
        /// Styles the four price labels, then either closes the screen for a returning buyer or
        /// fills each label with the store's localized price.
        /// </summary>
        private async void FillPricesAsync()
        {
            var ExoBold = Typeface.CreateFromAsset(Assets, "fonts/Sansation-Bold.ttf");
            var CoffeePrice = (TextView)FindViewById(Resource.Id.PriceBlock1);
            CoffeePrice.SetTypeface(ExoBold, TypefaceStyle.Bold);
            CoffeePrice.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
            var PizzzaPrice = (TextView)FindViewById(Resource.Id.PriceBlock3);
            PizzzaPrice.SetTypeface(ExoBold, TypefaceStyle.Bold);
            PizzzaPrice.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
            var SmoothiePrice = (TextView)FindViewById(Resource.Id.PriceBlock2);
            SmoothiePrice.SetTypeface(ExoBold, TypefaceStyle.Bold);
            SmoothiePrice.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);
            var FancyMealPrice = (TextView)FindViewById(Resource.Id.PriceBlock4);
            FancyMealPrice.SetTypeface(ExoBold, TypefaceStyle.Bold);
            FancyMealPrice.SetTextSize(Android.Util.ComplexUnitType.Sp, 13);

            // A true result means RestorePurchasesAsync has already shown the "already purchased"
            // toast and called RemoveAds. The prices are then never loaded. It has also
            // disconnected in its own finally before this method connects again below.
            if (await RestorePurchasesAsync(false))
            {
                Finish();
                return;
            }
            try
            {
                var AllProductIds = new string[]
                {
                    "coffee",
                    "smoothie",
                    "pizza",
                    "fancymeal"
                };
                // On a failed connection the return still passes through the finally, so
                // DisconnectAsync runs either way.
                var connected = await CrossInAppBilling.Current.ConnectAsync();
                if (!connected)
                {
                    Toast.MakeText(this, "Couldn't Connect. Try again later.", ToastLength.Short).Show();
                    return;
                }
                // The store's result order is not relied on; the loop below matches each entry by
                // its ProductId.
                var items = await CrossInAppBilling.Current.GetProductInfoAsync(ItemType.InAppPurchase, AllProductIds);
                for (var i = 0; i < 4; i++)
                {
                    // Each pass copies items into a new list to read element i. Its id picks the
                    // label that receives the store-formatted LocalizedPrice: if element 0 is
                    // pizza, PriceBlock3 gets that price. An id not in the switch hits default and
                    // is skipped.
                    switch (new List<Plugin.InAppBilling.Abstractions.InAppBillingProduct>(items).ElementAt(i).ProductId)
                    {
                        case ("coffee"):
                            CoffeePrice.Text = new List<Plugin.InAppBilling.Abstractions.InAppBillingProduct>(items).ElementAt(i).LocalizedPrice;
                            break;
                        case ("smoothie"):
                            SmoothiePrice.Text = new List<Plugin.InAppBilling.Abstractions.InAppBillingProduct>(items).ElementAt(i).LocalizedPrice;
                            break;
                        case ("pizza"):
                            PizzzaPrice.Text = new List<Plugin.InAppBilling.Abstractions.InAppBillingProduct>(items).ElementAt(i).LocalizedPrice;
                            break;
                        case ("fancymeal"):
                            FancyMealPrice.Text = new List<Plugin.InAppBilling.Abstractions.InAppBillingProduct>(items).ElementAt(i).LocalizedPrice;
                            break;
                        default: continue;
                    }
                }
            }
            catch
            {
                // Any exception while connecting or fetching shows the same message as a failed
                // connection.
                Toast.MakeText(this, "Couldn't Connect. Try again later.", ToastLength.Short).Show();
            }
            finally
            {
                //Disconnect, it is okay if we never connected
                await CrossInAppBilling.Current.DisconnectAsync();
            }
        }

        /// <summary>
        /// The product argument indexes AllProductIds, so 0 to 3 are the only valid values. Any
        /// other value throws inside the try and ends in the "Not Completed" toast.
        /// </summary>
        private async void PurchaseAsync(int product)
        {
            try
            {
                var AllProductIds = new string[]
                {
                    "coffee",
                    "smoothie",
                    "pizza",
                    "fancymeal"
                };
                var connected = await CrossInAppBilling.Current.ConnectAsync();
                if (!connected)
                {
                    Toast.MakeText(this, "Couldn't Connect. Try again later.", ToastLength.Short).Show();
                    return;
                }
                // The payload string is passed unchanged with every purchase request.
                var items = await CrossInAppBilling.Current.PurchaseAsync(AllProductIds[product], ItemType.InAppPurchase, "apppayload");
                // A null purchase falls back to a restore with Promo set. If the account owns any
                // in-app item, the "rewarded" toast shows and ads are removed. Otherwise the
                // generic failure toast appears.
                if (items == null)
                {
                    if (!await RestorePurchasesAsync(true))
                        Toast.MakeText(this, "Something went wrong. Try again later.", ToastLength.Short).Show();
                }
                else if (items.State == Plugin.InAppBilling.Abstractions.PurchaseState.Purchased)
                {
                    // Only the Purchased state removes ads. Any other non-null state leaves the
                    // screen open with no message.
                    Toast.MakeText(this, "Purchase was Successfull. Ads will be removed shortly.", ToastLength.Long).Show();
                    RemoveAds();
                }
            }
            catch
            {
                Toast.MakeText(this, "The Purchase was Not Completed", ToastLength.Short).Show();
            }
            finally
            {
                await CrossInAppBilling.Current.DisconnectAsync();
            }
        }

        /// <summary>
        /// Returns true only when the connection succeeds and the store reports at least one in-app
        /// purchase, of any product id. In that case it shows the Promo-dependent toast and calls
        /// RemoveAds, which finishes the activity. No connection, a null or empty list, or any
        /// exception gives false.
        /// </summary>
        private async Task<bool> RestorePurchasesAsync(bool Promo = false)
        {
            try
            {
                var connected = await CrossInAppBilling.Current.ConnectAsync();
                if (!connected)
                {
                    Toast.MakeText(this, "Couldn't Connect. Try again later.", ToastLength.Short).Show();
                    return false;
                }
                var items = await CrossInAppBilling.Current.GetPurchasesAsync(ItemType.InAppPurchase);
                if (items == null)
                    return false;
                if (items.Count() == 0)
                    return false;
                if (Promo)
                    Toast.MakeText(this, "You've been rewarded!. Ads will be removed shortly.", ToastLength.Long).Show();
                else
                    Toast.MakeText(this, "You've already purchased Ad-free version. Ads will be removed shortly.", ToastLength.Long).Show();
                RemoveAds();
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                await CrossInAppBilling.Current.DisconnectAsync();
            }
        }

        /// <summary>
        /// The flag is set before saving, and a failing Save is swallowed. The thank-you toast and
        /// Finish therefore run whether or not the setting reached storage.
        /// </summary>
        private void RemoveAds()
        {
            Settings.Properties.NoAd = true;
            try
            {
                Settings.Save();
            }
            catch
            {
            }
            Toast.MakeText(this, "Ads won't appear from next run. Thank you.", ToastLength.Long).Show();
            Finish();
        }

        /// <summary>
        /// The purchase flow returns here. Passing the result to the plugin lets the purchase
        /// awaited in PurchaseAsync complete.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            //this is the only thing we need to do with the result in android
            InAppBillingImplementation.HandleActivityResult(requestCode, resultCode, data);
        }
    }
}
