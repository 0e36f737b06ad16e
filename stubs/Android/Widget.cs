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
        public enum BufferType { Normal, Spannable, Editable }
        public class EditorActionEventArgs : EventArgs { public bool Handled { get; set; } = true; }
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
                if (changed) { TextChanged?.Invoke(this, new TextChangedEventArgs(value)); AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs()); }
            }
        }
        internal ICharSequence TextFormattedValue;
        public ICharSequence TextFormatted { get => TextFormattedValue ?? new Java.Lang.String(text); set { Text = value?.ToString(); TextFormattedValue = value; } }
        public void SetText(ICharSequence s, BufferType t) => TextFormatted = s;
        public void SetText(string s, BufferType t) => Text = s;
        public void SetText(int resId) => Text = Context.GetString(resId);
        public void Append(string s) => Text += s;
        public string Hint { get; set; }
        public float TextSize { get; private set; } = 42;
        public Color CurrentTextColor { get; private set; } = Color.Black;
        public Typeface Typeface { get; private set; }
        public GravityFlags Gravity { get; set; }
        public int MaxLines { get; private set; } = int.MaxValue;
        public void SetMaxLines(int n) => MaxLines = n;
        public void SetLines(int n) { }
        public void SetSingleLine(bool b) { if (b) MaxLines = 1; }
        public int LineCount => Math.Max(1, text.Split('\n').Length);
        public Paint Paint => new Paint { TextSize = TextSize };
        public Android.Text.Layout Layout => new Android.Text.Layout(this);
        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
        public InputTypes InputType { get; set; }
        public Android.Views.InputMethods.ImeAction ImeOptions { get; set; }
        IInputFilter[] filters;
        public void SetFilters(IInputFilter[] f) => filters = f;
        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;
        public void SetTextSize(ComplexUnitType unit, float size) => TextSize = TypedValue.ApplyDimension(unit, size, Resources.DisplayMetrics);
        public void SetTypeface(Typeface tf, TypefaceStyle style) => Typeface = tf;
        public void SetTypeface(Typeface tf) => Typeface = tf;
        public void SetTextColor(Color c) => CurrentTextColor = c;
        public void SetTextColor(Android.Content.Res.ColorStateList c) => CurrentTextColor = new Color(c.DefaultColor);
        public void SetHintTextColor(Color c) { }
        public void SetGravity(GravityFlags g) => Gravity = g;
        public void SetAllCaps(bool b) { }
        public void SetHorizontallyScrolling(bool b) { }
        public void SetCompoundDrawablesWithIntrinsicBounds(int l, int t, int r, int b) { }
        public bool LinksClickable { get; set; }
        public Color HighlightColor { get; set; }
        public override string ToString() => base.ToString() + " \"" + Text + "\"";
    }

    public class Button : TextView
    {
        public Button(Context c) : base(c) { }
        public Button(Context c, IAttributeSet a) : base(c, a) { }
    }

    public class EditText : TextView
    {
        public EditText(Context c) : base(c) { }
        public EditText(Context c, IAttributeSet a) : base(c, a) { }
        public void SetSelection(int i) { }
        public void SelectAll() { }
    }

    public class CompoundButton : Button
    {
        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
        public CompoundButton(Context c) : base(c) { }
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
        public CheckBox(Context c) : base(c) { }
        public CheckBox(Context c, IAttributeSet a) : base(c, a) { }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context c) : base(c) { }
        public Switch(Context c, IAttributeSet a) : base(c, a) { }
        public Android.Content.Res.ColorStateList ThumbTintList { get; set; }
        public Android.Content.Res.ColorStateList TrackTintList { get; set; }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context c) : base(c) { }
        public RadioButton(Context c, IAttributeSet a) : base(c, a) { }
    }

    public class ImageView : View
    {
        public enum ScaleType { FitXy, FitCenter, CenterCrop, Center, CenterInside, Matrix }
        public ImageView(Context c) : base(c) { }
        public ImageView(Context c, IAttributeSet a) : base(c, a) { }
        public ImageView(Context c, IAttributeSet a, int s) : base(c, a, s) { }
        public int ImageAlpha { get; set; } = 255;
        public int ImageResource { get; private set; }
        public Drawable Drawable { get; private set; }
        public Bitmap Bitmap => (Drawable as BitmapDrawable)?.Bitmap;
        public ColorFilter ColorFilter { get; private set; }
        public Android.Content.Res.ColorStateList ImageTintList { get; set; }
        public void SetImageResource(int id) { ImageResource = id; Drawable = new ColorDrawable(Color.Transparent) { ResourceId = id }; }
        public void SetImageBitmap(Bitmap b) => Drawable = new BitmapDrawable(b);
        public void SetImageDrawable(Drawable d) => Drawable = d;
        public void SetColorFilter(Color c) => ColorFilter = new PorterDuffColorFilter(c, PorterDuff.Mode.SrcAtop);
        public void SetColorFilter(Color c, PorterDuff.Mode m) => ColorFilter = new PorterDuffColorFilter(c, m);
        public void ClearColorFilter() => ColorFilter = null;
        public void SetScaleType(ScaleType t) { }
        public bool AdjustViewBounds { get; set; }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context c) : base(c) { }
        public ImageButton(Context c, IAttributeSet a) : base(c, a) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context c) : base(c) { }
        public LinearLayout(Context c, IAttributeSet a) : base(c, a) { }
        public Orientation Orientation { get; set; }
        public GravityFlags Gravity { get; set; }
        public void SetGravity(GravityFlags g) => Gravity = g;
        public float WeightSum { get; set; }
        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int w, int h) : base(w, h) { }
            public LayoutParams(int w, int h, float weight) : base(w, h) { Weight = weight; }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public float Weight { get; set; }
            public GravityFlags Gravity { get; set; }
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context c) : base(c) { }
        public FrameLayout(Context c, IAttributeSet a) : base(c, a) { }
        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int w, int h) : base(w, h) { }
            public LayoutParams(int w, int h, GravityFlags g) : base(w, h) { Gravity = g; }
            public GravityFlags Gravity { get; set; }
        }
    }

    public enum LayoutRules { CenterInParent = 13, AlignParentBottom = 12, AlignParentTop = 10, Below = 3, Above = 2, CenterHorizontal = 14, CenterVertical = 15, AlignParentLeft = 9, AlignParentRight = 11 }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context c) : base(c) { }
        public RelativeLayout(Context c, IAttributeSet a) : base(c, a) { }
        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int w, int h) : base(w, h) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public void AddRule(LayoutRules r) { }
            public void AddRule(LayoutRules r, int anchor) { }
        }
    }

    public class GridLayout : ViewGroup
    {
        public GridLayout(Context c) : base(c) { }
        public GridLayout(Context c, IAttributeSet a) : base(c, a) { }
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
    }

    public class TableLayout : LinearLayout
    {
        public TableLayout(Context c) : base(c) { Orientation = Orientation.Vertical; }
        public TableLayout(Context c, IAttributeSet a) : base(c, a) { }
    }

    public class TableRow : LinearLayout
    {
        public TableRow(Context c) : base(c) { }
        public TableRow(Context c, IAttributeSet a) : base(c, a) { }
    }

    public class Space : View
    {
        public Space(Context c) : base(c) { }
        public Space(Context c, IAttributeSet a) : base(c, a) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context c) : base(c) { }
        public ScrollView(Context c, IAttributeSet a) : base(c, a) { }
        public int ScrollX { get; private set; }
        public int ScrollY { get; private set; }
        public void ScrollTo(int x, int y) { ScrollX = x; ScrollY = y; }
        public void SmoothScrollTo(int x, int y) => ScrollTo(x, y);
        public bool FullScroll(FocusSearchDirection d) { ScrollY = d == FocusSearchDirection.Down ? int.MaxValue : 0; return true; }
        public bool VerticalScrollBarEnabled { get; set; }
    }
    public enum FocusSearchDirection { Up = 33, Down = 130 }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context c) : base(c) { }
        public HorizontalScrollView(Context c, IAttributeSet a) : base(c, a) { }
        public int ScrollX { get; private set; }
        public void ScrollTo(int x, int y) => ScrollX = x;
        public void SmoothScrollTo(int x, int y) => ScrollX = x;
        public bool FullScroll(FocusSearchDirection d) => true;
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context c) : base(c) { }
        public ProgressBar(Context c, IAttributeSet a) : base(c, a) { }
        public ProgressBar(Context c, IAttributeSet a, int s) : base(c, a, s) { }
        int progress;
        public virtual int Progress { get => progress; set => progress = Math.Max(0, Math.Min(Max, value)); }
        public int Max { get; set; } = 100;
        public bool Indeterminate { get; set; }
        public Drawable ProgressDrawable { get; set; }
        public Android.Content.Res.ColorStateList ProgressTintList { get; set; }
        public void SetProgress(int p, bool animate) => Progress = p;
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
        public class StartTrackingTouchEventArgs : EventArgs { }
        public class StopTrackingTouchEventArgs : EventArgs { }
        public interface IOnSeekBarChangeListener
        {
            void OnProgressChanged(SeekBar seekBar, int progress, bool fromUser);
            void OnStartTrackingTouch(SeekBar seekBar);
            void OnStopTrackingTouch(SeekBar seekBar);
        }
        public SeekBar(Context c) : base(c) { }
        public SeekBar(Context c, IAttributeSet a) : base(c, a) { }
        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;
        public event EventHandler<StartTrackingTouchEventArgs> StartTrackingTouch;
        public event EventHandler<StopTrackingTouchEventArgs> StopTrackingTouch;
        IOnSeekBarChangeListener listener;
        public void SetOnSeekBarChangeListener(IOnSeekBarChangeListener l) => listener = l;
        public void IncrementProgressBy(int diff) => Progress += diff;
        public int KeyProgressIncrement { get; set; } = 1;
        public Drawable Thumb { get; set; }
        public override int Progress { get => base.Progress; set => Change(value, false); }
        void Change(int value, bool fromUser)
        {
            int old = base.Progress;
            base.Progress = value;
            if (base.Progress == old) return;
            ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(this, base.Progress, fromUser));
            listener?.OnProgressChanged(this, base.Progress, fromUser);
        }
        /// <summary>A person dragging the thumb to a value.</summary>
        public void Drag(int value)
        {
            if (!Enabled) return;
            StartTrackingTouch?.Invoke(this, new StartTrackingTouchEventArgs());
            listener?.OnStartTrackingTouch(this);
            Change(value, true);
            StopTrackingTouch?.Invoke(this, new StopTrackingTouchEventArgs());
            listener?.OnStopTrackingTouch(this);
        }
    }

    public class Toast : Java.Lang.Object
    {
        public string Text { get; private set; }
        public View View { get; set; }
        public ToastLength Duration { get; set; }
        Toast() { }
        public static Toast MakeText(Context c, string text, ToastLength length) => new Toast { Text = text, Duration = length, View = new TextView(c) { Text = text } };
        public static Toast MakeText(Context c, int resId, ToastLength length) => MakeText(c, c.GetString(resId), length);
        public static Toast MakeText(Context c, ICharSequence text, ToastLength length) => MakeText(c, text?.ToString(), length);
        public void SetGravity(GravityFlags g, int x, int y) { }
        public void SetText(string s) => Text = s;
        public void Show() { lock (Device.Toasts) Device.Toasts.Add(Text); }
        public void Cancel() { }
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
        public event EventHandler DismissEvent;
        public void Inflate(int menuRes) => MenuInflater.Inflate(menuRes, Menu);
        public void Show() { if (!Device.OpenWindows.Contains(this)) Device.OpenWindows.Add(this); }
        public void Dismiss() { if (Device.OpenWindows.Remove(this)) DismissEvent?.Invoke(this, EventArgs.Empty); }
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
        public PopupWindow(View content, int w, int h) : this(content) { Width = w; Height = h; }
        public PopupWindow(View content, int w, int h, bool focusable) : this(content, w, h) { }
        public PopupWindow(Context c) { }
        public View ContentView { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool Focusable { get; set; }
        public bool OutsideTouchable { get; set; }
        public bool Touchable { get; set; } = true;
        public bool IsShowing => Device.OpenWindows.Contains(this);
        public int AnimationStyle { get; set; }
        public float Elevation { get; set; }
        public event EventHandler DismissEvent;
        public void SetBackgroundDrawable(Drawable d) { }
        void Open() { if (!IsShowing) Device.OpenWindows.Add(this); }
        public void ShowAsDropDown(View anchor) => Open();
        public void ShowAsDropDown(View anchor, int x, int y) => Open();
        public void ShowAtLocation(View parent, GravityFlags g, int x, int y) => Open();
        public void Update() { }
        public void Dismiss() { if (Device.OpenWindows.Remove(this)) DismissEvent?.Invoke(this, EventArgs.Empty); }
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);
        public void NotifyDataSetChanged() => Changed?.Invoke();
        internal event Action Changed;
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => null;
    }

    public class ArrayAdapter : BaseAdapter
    {
        readonly List<Java.Lang.Object> items;
        protected Context Context { get; }
        public ArrayAdapter(Context c, int layout) { Context = c; items = new List<Java.Lang.Object>(); }
        public ArrayAdapter(Context c, int layout, System.Collections.IList objects) { Context = c; items = objects.Cast<object>().Select(o => o as Java.Lang.Object ?? (Java.Lang.Object)o?.ToString()).ToList(); }
        public override int Count => items.Count;
        public override Java.Lang.Object GetItem(int position) => items[position];
        public override long GetItemId(int position) => position;
        public override View GetView(int position, View convertView, ViewGroup parent) => new TextView(Context) { Text = items[position]?.ToString() };
        public void Add(Java.Lang.Object o) { items.Add(o); NotifyDataSetChanged(); }
        public void Clear() { items.Clear(); NotifyDataSetChanged(); }
        public void SetDropDownViewResource(int layout) { }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context c, int layout, IList<T> objects) : base(c, layout, (System.Collections.IList)objects.ToList()) { }
        public ArrayAdapter(Context c, int layout, T[] objects) : base(c, layout, objects) { }
    }

    /// <summary>Shows the adapter's rows as its children, rebuilt when the data changes.</summary>
    public class AdapterView : ViewGroup
    {
        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
        public class ItemLongClickEventArgs : EventArgs
        {
            public ItemLongClickEventArgs(bool handled, AdapterView parent, View view, int position, long id) { Handled = handled; Parent = parent; View = view; Position = position; Id = id; }
            public bool Handled { get; set; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
        public AdapterView(Context c) : base(c) { }
        public AdapterView(Context c, IAttributeSet a) : base(c, a) { }
        BaseAdapter adapter;
        public BaseAdapter Adapter
        {
            get => adapter;
            set { adapter = value; if (adapter != null) adapter.Changed += Fill; Fill(); }
        }
        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        public int SelectedItemPosition { get; private set; }
        public void SetSelection(int position)
        {
            SelectedItemPosition = position;
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, GetChildAt(position), position, position));
        }
        void Fill()
        {
            RemoveAllViews();
            if (adapter == null) return;
            for (int i = 0; i < adapter.Count; i++)
            {
                int p = i;
                var row = adapter.GetView(i, null, this);
                AddView(row);
                row.Click += (s, e) => ItemClick?.Invoke(this, new ItemClickEventArgs(this, row, p, p));
                row.LongClick += (s, e) => ItemLongClick?.Invoke(this, new ItemLongClickEventArgs(true, this, row, p, p));
            }
        }
        public override bool PerformClick() => base.PerformClick();
    }

    public class ListView : AdapterView
    {
        public ListView(Context c) : base(c) { }
        public ListView(Context c, IAttributeSet a) : base(c, a) { }
        public int DividerHeight { get; set; }
        public void SmoothScrollToPosition(int p) { }
    }

    public class GridView : AdapterView
    {
        public GridView(Context c) : base(c) { }
        public GridView(Context c, IAttributeSet a) : base(c, a) { }
    }

    public class Spinner : AdapterView
    {
        public Spinner(Context c) : base(c) { }
        public Spinner(Context c, IAttributeSet a) : base(c, a) { }
    }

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
        public int Start { get; set; }
        public int BeforeCount { get; set; }
        public int AfterCount { get; set; }
    }
    public class AfterTextChangedEventArgs : EventArgs { }

    [Flags] public enum InputTypes { ClassText = 1, ClassNumber = 2, TextFlagCapWords = 8192, TextVariationPassword = 128 }
    public enum JustificationMode { None = 0, InterWord = 1 }
    public enum SpanTypes { ExclusiveExclusive = 33, InclusiveExclusive = 17, ExclusiveInclusive = 34, InclusiveInclusive = 18 }

    public interface ISpanned : Java.Lang.ICharSequence { }
    public interface ISpannable : ISpanned { }

    public class SpannableString : Java.Lang.Object, ISpannable
    {
        readonly string text;
        public readonly List<(object span, int start, int end)> Spans = new List<(object, int, int)>();
        public SpannableString(string s) { text = s ?? ""; }
        public SpannableString(Java.Lang.ICharSequence s) : this(s?.ToString()) { }
        public int Length() => text.Length;
        public void SetSpan(Java.Lang.Object span, int start, int end, SpanTypes flags)
        {
            if (start < 0 || end > text.Length || start > end) throw new IndexOutOfRangeException($"setSpan ({start} ... {end}) ends beyond length {text.Length}");
            Spans.Add((span, start, end));
        }
        public override string ToString() => text;
    }

    public class SpannableStringBuilder : SpannableString
    {
        public SpannableStringBuilder(string s) : base(s) { }
    }

    public class Layout : Java.Lang.Object
    {
        readonly Android.Widget.TextView view;
        internal Layout(Android.Widget.TextView v) { view = v; }
        public int LineCount => view.LineCount;
        public float GetLineWidth(int line) => view.Paint.MeasureText(view.Text.Split('\n').ElementAtOrDefault(line) ?? "");
        public int GetLineEnd(int line) => view.Text.Length;
    }
}

namespace Android.Text.Style
{
    public class CharacterStyle : Java.Lang.Object { }
    public class ForegroundColorSpan : CharacterStyle { public ForegroundColorSpan(Color c) { Color = c; } public Color Color { get; } }
    public class BackgroundColorSpan : CharacterStyle { public BackgroundColorSpan(Color c) { } }
    public class RelativeSizeSpan : CharacterStyle { public RelativeSizeSpan(float f) { } }
    public class StyleSpan : CharacterStyle { public StyleSpan(TypefaceStyle s) { } }
    public class UnderlineSpan : CharacterStyle { }
    public abstract class ClickableSpan : CharacterStyle
    {
        public abstract void OnClick(View widget);
        public virtual void UpdateDrawState(TextPaint ds) { }
    }
    public class TextPaint : Paint { }
}

namespace Android.Text.Method
{
    public interface IMovementMethod { }
    public class ScrollingMovementMethod : Java.Lang.Object, IMovementMethod { }
    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        public static IMovementMethod Instance { get; } = new LinkMovementMethod();
    }
}
