/*
 * Styles the rows of an Android array adapter. Both the shown item and the drop-down rows are
 * built from the base item view and then get a bold font and white text. Drop-down rows are also
 * made smaller, centred vertically and padded.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Object = Java.Lang.Object;

namespace CubeX.Activities
{
	internal class MyArrayAdapter : ArrayAdapter
    {
        private readonly Typeface F;

        /// <summary>
        /// The font is read from the app's assets once per adapter and reused for every row.
        /// </summary>
        public MyArrayAdapter(Context context, int resource, Object[] objects) : base(context, resource, objects) => F = Typeface.CreateFromAsset(context.Assets, "fonts/Sansation-Bold.ttf");


        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            TextView view = (TextView)base.GetView(position, convertView, parent);

            view.SetTextSize(Android.Util.ComplexUnitType.Sp, 14);
            view.SetTypeface(F, TypefaceStyle.Bold);

            view.Gravity = GravityFlags.CenterVertical;
            view.SetTextColor(Color.White);
            // -2 is Android's wrap-content size, so each row's height follows its text.
            view.LayoutParameters.Height = -2;

            // Converts dp to whole pixels with rounding: at density 2.0, 18 gives 36.5, which is
            // cast to 36.
            var px_v = (int)(18 * Context.Resources.DisplayMetrics.Density + 0.5f);
            var px_h = (int)(15 * Context.Resources.DisplayMetrics.Density + 0.5f);
            view.SetPadding(px_v, px_h, 4, px_h);

            return view;
        }


        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            TextView view = (TextView)base.GetView(position, convertView, parent);

            view.SetTextSize(Android.Util.ComplexUnitType.Sp, 15);
            view.SetTypeface(F, TypefaceStyle.Bold);
            view.SetTextColor(Color.White);

            return view;
        }

    }
}
