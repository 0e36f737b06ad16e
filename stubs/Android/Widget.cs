// Plain stand-in for Android.Widget and Android.Text: widgets hold their state (text, checked, progress,
// adapter rows); toasts, popup menus and popup windows are recorded with the device.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Util;
using Android.Views;
using Java.Lang;
using JustificationMode = Android.Text.JustificationMode;
using AndroidHost;

namespace Android.Widget
{
    public enum Orientation { Horizontal = 0, Vertical = 1 }
    public enum ToastLength { Short = 0, Long = 1 }

    public class TextView : View
    {
        public enum BufferType { Spannable }
        public TextView(Context c) : base(c) { }
        public TextView(Context c, IAttributeSet a) : base(c, a) { }
        public TextView(Context c, IAttributeSet a, int s) : base(c, a, s) { }
        public TextView(Context c, IAttributeSet a, int s, int r) : base(c, a, s) { }
        protected TextView(IntPtr h, Android.Runtime.JniHandleOwnership t) : base(h, t) { }
        public int CompoundPaddingLeft => PaddingLeft;
        public int CompoundPaddingRight => PaddingRight;
        public JustificationMode JustificationMode { get; set; }
        string text = "";
        public virtual string Text
        {
            get => text;
            set
            {
                value ??= "";
                if (filters != null) foreach (var f in filters.OfType<InputFilterLengthFilter>()) if (value.Length > f.Max) value = value.Substring(0, f.Max);
                bool changed = text != value;
                text = value;
                TextFormattedValue = null;
                // TextChanged fires only when the text really changes, unlike Android, whose text
                // watchers are notified on every setText, even with the same text.
                if (changed) TextChanged?.Invoke(this, new TextChangedEventArgs(value));
            }
        }
        internal ICharSequence TextFormattedValue;
        public ICharSequence TextFormatted { get => TextFormattedValue ?? new Java.Lang.String(text); set { Text = value?.ToString(); TextFormattedValue = value; } }
        public void SetText(ICharSequence s, BufferType t) => TextFormatted = s;
        public string Hint { get; set; }
        public float TextSize { get; private set; } = 42;
        public Color CurrentTextColor { get; private set; } = Color.Black;
        public Typeface Typeface { get; private set; }
        public GravityFlags Gravity { get; set; }
        public int MaxLines { get; private set; } = int.MaxValue;
        public void SetMaxLines(int n) => MaxLines = n;
        /// <summary>
        /// The count is the newline-separated pieces of the text, with no wrapping, unlike Android,
        /// where LineCount comes from the laid-out text and is 0 before layout.
        /// </summary>
        public int LineCount => Math.Max(1, text.Split('\n').Length);
        public Paint Paint => new Paint { TextSize = TextSize };
        public Android.Text.Layout Layout => new Android.Text.Layout(this);
        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
        IInputFilter[] filters;
        public void SetFilters(IInputFilter[] f) => filters = f;
        public event EventHandler<TextChangedEventArgs> TextChanged;
        public void SetTextSize(ComplexUnitType unit, float size) => TextSize = TypedValue.ApplyDimension(unit, size, Resources.DisplayMetrics);
        public void SetTypeface(Typeface tf, TypefaceStyle style) => Typeface = tf;
        public void SetTextColor(Color c) => CurrentTextColor = c;
        /// <summary>With LinkMovementMethod, a finger on a text that holds a link follows its first link when lifted.</summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            // The first ClickableSpan is followed wherever the finger lands, unlike Android's
            // LinkMovementMethod, which follows only the span under the touch point.
            var link = MovementMethod is Android.Text.Method.LinkMovementMethod && TextFormattedValue is SpannableString s
                ? s.Spans.Select(x => x.span).OfType<Android.Text.Style.ClickableSpan>().FirstOrDefault() : null;
            if (link == null || !Enabled) return base.OnTouchEvent(e);
            if (e.ActionMasked == MotionEventActions.Up) link.OnClick(this);
            return true;
        }
        public override string ToString() => base.ToString() + " \"" + Text + "\"";
    }

    public class Button : TextView
    {
        public Button(Context c, IAttributeSet a) : base(c, a) { }
    }

    public class EditText : TextView
    {
        public EditText(Context c, IAttributeSet a) : base(c, a) { }
    }

    public class CompoundButton : Button
    {
        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
        public CompoundButton(Context c, IAttributeSet a) : base(c, a) { }
        bool isChecked;
        public bool Checked
        {
            get => isChecked;
            set { if (isChecked == value) return; isChecked = value; CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value)); }
        }
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;
        public void Toggle() => Checked = !Checked;
        public override bool PerformClick() { Toggle(); base.PerformClick(); return true; }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context c, IAttributeSet a) : base(c, a) { }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context c, IAttributeSet a) : base(c, a) { }
    }

    public class ImageView : View
    {
        public ImageView(Context c) : base(c) { }
        public ImageView(Context c, IAttributeSet a) : base(c, a) { }
        public int ImageAlpha { get; set; } = 255;
        public int ImageResource { get; private set; }
        public Drawable Drawable { get; private set; }
        public Bitmap Bitmap => (Drawable as BitmapDrawable)?.Bitmap;
        public ColorFilter ColorFilter { get; private set; }
        /// <summary>
        /// The resource is not loaded: the Drawable is a transparent ColorDrawable that only
        /// carries the id, unlike Android, which decodes the resource.
        /// </summary>
        public void SetImageResource(int id) { ImageResource = id; Drawable = new ColorDrawable(Color.Transparent) { ResourceId = id }; }
        public void SetImageBitmap(Bitmap b) => Drawable = new BitmapDrawable(b);
        public void SetColorFilter(Color c, PorterDuff.Mode m) => ColorFilter = new PorterDuffColorFilter(c, m);
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context c) : base(c) { }
        public ImageButton(Context c, IAttributeSet a) : base(c, a) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context c, IAttributeSet a) : base(c, a) { }
        public Orientation Orientation { get; set; }
        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int w, int h) : base(w, h) { }
            public LayoutParams(int w, int h, float weight) : base(w, h) { Weight = weight; }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public float Weight { get; set; }
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context c) : base(c) { }
        public FrameLayout(Context c, IAttributeSet a) : base(c, a) { }
        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int w, int h) : base(w, h) { }
        }
    }

    public class Space : View
    {
        public Space(Context c, IAttributeSet a) : base(c, a) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context c) : base(c) { }
        public ScrollView(Context c, IAttributeSet a) : base(c, a) { }
        public int ScrollX { get; private set; }
        public int ScrollY { get; private set; }
        /// <summary>
        /// The position is stored as given, without clamping to the content size as Android's
        /// ScrollView does.
        /// </summary>
        public void ScrollTo(int x, int y) { ScrollX = x; ScrollY = y; }
        /// <summary>
        /// This jumps at once rather than animating as Android does.
        /// </summary>
        public void SmoothScrollTo(int x, int y) => ScrollTo(x, y);
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context c, IAttributeSet a) : base(c, a) { }
        int progress;
        public virtual int Progress { get => progress; set => progress = Math.Max(0, Math.Min(Max, value)); }
        public int Max { get; set; } = 100;
        public Drawable ProgressDrawable { get; set; }
    }

    public class SeekBar : ProgressBar
    {
        public class ProgressChangedEventArgs : EventArgs
        {
            public ProgressChangedEventArgs(SeekBar bar, int progress, bool fromUser) { SeekBar = bar; Progress = progress; FromUser = fromUser; }
            public SeekBar SeekBar { get; }
            public int Progress { get; }
            public bool FromUser { get; }
        }
        public SeekBar(Context c, IAttributeSet a) : base(c, a) { }
        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;
        public int KeyProgressIncrement { get; set; } = 1;
        public override int Progress { get => base.Progress; set => Change(value, false); }
        void Change(int value, bool fromUser)
        {
            int old = base.Progress;
            base.Progress = value;
            if (base.Progress == old) return;
            ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(this, base.Progress, fromUser));
        }
        /// <summary>A person dragging the thumb to a value.</summary>
        public void Drag(int value) { if (Enabled) Change(value, true); }
    }

    public class Toast : Java.Lang.Object
    {
        public string Text { get; private set; }
        public View View { get; set; }
        public ToastLength Duration { get; set; }
        Toast() { }
        public static Toast MakeText(Context c, string text, ToastLength length) => new Toast { Text = text, Duration = length, View = new TextView(c) { Text = text } };
        /// <summary>
        /// Gravity and offsets are ignored, unlike Android, which positions the toast.
        /// </summary>
        public void SetGravity(GravityFlags g, int x, int y) { }
        /// <summary>
        /// Nothing is displayed: the text is only appended to Device.Toasts, under its lock.
        /// </summary>
        public void Show() { lock (Device.Toasts) Device.Toasts.Add(Text); }
    }

    /// <summary>A menu shown over an anchor; the launcher's `menu ID` picks an item.</summary>
    public class PopupMenu : Java.Lang.Object
    {
        public class MenuItemClickEventArgs : EventArgs
        {
            public MenuItemClickEventArgs(bool handled, IMenuItem item) { Handled = handled; Item = item; }
            public bool Handled { get; set; }
            public IMenuItem Item { get; }
        }
        readonly Context context;
        public PopupMenu(Context c, View anchor) { context = c; Anchor = anchor; }
        public View Anchor { get; }
        public IMenu Menu { get; } = new Android.Views.Menu();
        public MenuInflater MenuInflater => new MenuInflater(context);
        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;
        /// <summary>
        /// Nothing is drawn: the menu is only listed in Device.OpenWindows, and only once.
        /// </summary>
        public void Show() { if (!Device.OpenWindows.Contains(this)) Device.OpenWindows.Add(this); }
        public void Dismiss() => Device.OpenWindows.Remove(this);
        /// <summary>Picks an enabled, visible item, as a person tapping it.</summary>
        public bool Pick(int itemId)
        {
            var item = Menu.FindItem(itemId);
            if (item == null || !item.IsEnabled || !item.IsVisible) return false;
            Dismiss();
            MenuItemClick?.Invoke(this, new MenuItemClickEventArgs(true, item));
            return true;
        }
    }

    public class PopupWindow : Java.Lang.Object
    {
        public PopupWindow(View content) { ContentView = content; }
        public View ContentView { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool IsShowing => Device.OpenWindows.Contains(this);
        public int AnimationStyle { get; set; }
        public float Elevation { get; set; }
        /// <summary>
        /// The anchor and offsets are ignored, unlike Android, which places the window below the
        /// anchor; showing only adds the window to Device.OpenWindows.
        /// </summary>
        public void ShowAsDropDown(View anchor, int x, int y) { if (!IsShowing) Device.OpenWindows.Add(this); }
        public void Dismiss() => Device.OpenWindows.Remove(this);
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);
    }

    public class ArrayAdapter : BaseAdapter
    {
        readonly List<Java.Lang.Object> items;
        protected Context Context { get; }
        public ArrayAdapter(Context c, int layout, System.Collections.IList objects) { Context = c; items = objects.Cast<object>().Select(o => o as Java.Lang.Object ?? (Java.Lang.Object)o?.ToString()).ToList(); }
        public override int Count => items.Count;
        public override Java.Lang.Object GetItem(int position) => items[position];
        public override long GetItemId(int position) => position;
        /// <summary>
        /// A new TextView is built on every call, ignoring both the layout resource given to the
        /// constructor and convertView, unlike Android's ArrayAdapter, which inflates that layout
        /// and reuses convertView.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent) => new TextView(Context) { Text = items[position]?.ToString() };
    }

    /// <summary>Only the type is needed: PaletteListViewAdapter imports it with `using static`.</summary>
    public static class AdapterView { }

    public interface IInputFilter { }
    public class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
    {
        public InputFilterLengthFilter(int max) { Max = max; }
        public int Max { get; }
    }
}

namespace Android.Text
{
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text) { Text = text; }
        public IEnumerable<char> Text { get; }
    }

    public enum JustificationMode { InterWord = 1 }
    public enum SpanTypes { }

    public interface ISpanned : Java.Lang.ICharSequence { }
    public interface ISpannable : ISpanned { }

    public class SpannableString : Java.Lang.Object, ISpannable
    {
        readonly string text;
        public readonly List<(object span, int start, int end)> Spans = new List<(object, int, int)>();
        public SpannableString(string s) { text = s ?? ""; }
        public void SetSpan(Java.Lang.Object span, int start, int end, SpanTypes flags)
        {
            if (start < 0 || end > text.Length || start > end) throw new IndexOutOfRangeException($"setSpan ({start} ... {end}) ends beyond length {text.Length}");
            Spans.Add((span, start, end));
        }
        public override string ToString() => text;
    }

    public class Layout : Java.Lang.Object
    {
        readonly Android.Widget.TextView view;
        internal Layout(Android.Widget.TextView v) { view = v; }
        public int LineCount => view.LineCount;
        /// <summary>
        /// The width is measured on the raw newline-separated line through a fresh Paint, so
        /// wrapped lines are not seen.
        /// </summary>
        public float GetLineWidth(int line) => view.Paint.MeasureText(view.Text.Split('\n').ElementAtOrDefault(line) ?? "");
    }
}

namespace Android.Text.Style
{
    public class CharacterStyle : Java.Lang.Object { }
    public class ForegroundColorSpan : CharacterStyle { public ForegroundColorSpan(Color c) { Color = c; } public Color Color { get; } }
    /// <summary>
    /// The size factor is dropped, unlike Android, which keeps it and scales the spanned text.
    /// </summary>
    public class RelativeSizeSpan : CharacterStyle { public RelativeSizeSpan(float f) { } }
    public abstract class ClickableSpan : CharacterStyle
    {
        public abstract void OnClick(View widget);
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod { }
    public class ScrollingMovementMethod : Java.Lang.Object, IMovementMethod { }
    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod { }
}
