/*
 * A TextView that narrows its measured width to its widest laid-out line plus compound padding,
 * instead of the width the base measure chose. Height stays as the base measure set it.
 */
using System;

using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace CubeX {
	public class WrapWidthTextView : TextView {

		public WrapWidthTextView(Context context) : base(context) {
		}

		public WrapWidthTextView(Context context, IAttributeSet attr) : base(context, attr) {
		}

		public WrapWidthTextView(Context context , IAttributeSet attr , int defStyleAttr) : base(context , attr , defStyleAttr) {
		}

		public WrapWidthTextView(Context context , IAttributeSet attr , int defStyleAttr , int defStyleRes) : base(context , attr , defStyleAttr , defStyleRes) {
		}

		public WrapWidthTextView(IntPtr ptr , JniHandleOwnership own) : base(ptr , own) {
		}

		protected override void OnMeasure(int widthMeasureSpec , int heightMeasureSpec) {
			base.OnMeasure(widthMeasureSpec , heightMeasureSpec);
			var layout = this.Layout;
			// Layout can be null before text is laid out; then the base measurement is kept
			// unchanged.
			if (layout != null) {
				// Use Math.ceil to round up to the nearest int pixel
				int width = (int) Math.Ceiling(getMaxLineWidth(layout)) + this.CompoundPaddingLeft + this.CompoundPaddingRight;
				int height = MeasuredHeight;

				SetMeasuredDimension(width , height);
			}
		}

		private float getMaxLineWidth(Android.Text.Layout layout) {

			float max_width = 0.0f;
			// A layout with no lines yields 0, so the width becomes just the padding.
			int lines = layout.LineCount;
			for (int i = 0 ; i < lines ; i++) {
				if (layout.GetLineWidth(i) > max_width)
					max_width = layout.GetLineWidth(i);
			}
			return max_width;
		}
	}
}
