// Plain stand-in for Android.Views: a view is a state holder (text, colours, visibility, size, tag,
// children, listeners); nothing is drawn. Layouts are inflated from the app's XML files.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views.Animations;
using AndroidHost;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3, PointerDown = 5, PointerUp = 6 }
    [Flags] public enum GravityFlags { Left = 3, Top = 48, CenterVertical = 16, Center = 17 }
    [Flags] public enum WindowManagerFlags { Fullscreen = 1024, KeepScreenOn = 128, DrawsSystemBarBackgrounds = int.MinValue }
    [Flags] public enum SoftInput { StateVisible = 4 }
    public enum StatusBarVisibility { }
    public enum MeasureSpecMode { Unspecified = 0 }

    public interface IViewParent { }

    public class MotionEvent : Java.Lang.Object
    {
        readonly float[] xs, ys;
        public MotionEvent(MotionEventActions action, float x, float y) : this(action, 0, new[] { x }, new[] { y }) { }
        /// <summary>A touch with several fingers; index is the finger that went down or up.</summary>
        public MotionEvent(MotionEventActions action, int index, float[] xs, float[] ys)
        {
            ActionMasked = action; ActionIndex = index; this.xs = xs; this.ys = ys;
        }
        public MotionEventActions ActionMasked { get; }
        public int ActionIndex { get; }
        public MotionEventActions Action => (MotionEventActions)((int)ActionMasked | (ActionIndex << 8));
        public int PointerCount => xs.Length;
        public float GetX() => xs[0];
        public float GetY() => ys[0];
    }

    public class View : Java.Lang.Object, IViewParent
    {
        public interface IOnTouchListener { bool OnTouch(View v, MotionEvent e); }
        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }
        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }
        public static class MeasureSpec
        {
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => size | (int)mode;
            public static int GetSize(int spec) => spec & 0x3fffffff;
            public static MeasureSpecMode GetMode(int spec) => (MeasureSpecMode)(spec & unchecked((int)0xc0000000));
        }

        public View(Context context) { Context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyle) : this(context) { }
        protected View(IntPtr h, Android.Runtime.JniHandleOwnership t) { }

        public Context Context { get; }
        public int Id { get; set; } = -1;
        public Java.Lang.Object Tag { get; set; }
        readonly Dictionary<int, Java.Lang.Object> keyedTags = new Dictionary<int, Java.Lang.Object>();
        public void SetTag(int key, Java.Lang.Object tag) => keyedTags[key] = tag;
        public Java.Lang.Object GetTag(int key) => keyedTags.GetValueOrDefault(key);
        public string ContentDescription { get; set; }
        public virtual ViewStates Visibility { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public bool Clickable { get; set; } = true;
        public float Alpha { get; set; } = 1;
        public float Rotation { get; set; }
        public float ScaleX { get; set; } = 1;
        public float ScaleY { get; set; } = 1;
        public float TranslationX { get; set; }
        public float TranslationY { get; set; }
        public float X { get => Left + TranslationX; set => TranslationX = value - Left; }
        public float Y { get => Top + TranslationY; set => TranslationY = value - Top; }
        public float GetX() => X;
        public float GetY() => Y;
        public void SetX(float x) => X = x;
        public void SetY(float y) => Y = y;
        public int Left { get; internal set; }
        public int Top { get; internal set; }
        int width, height;
        /// <summary>A fixed size in the layout params counts at once, as the next layout pass would make it.</summary>
        public int Width { get => layoutParams != null && layoutParams.Width >= 0 ? layoutParams.Width : width; internal set => width = value; }
        public int Height { get => layoutParams != null && layoutParams.Height >= 0 ? layoutParams.Height : height; internal set => height = value; }
        public int Right => Left + Width;
        public int Bottom => Top + Height;
        public int MeasuredWidth => Width;
        public int MeasuredHeight => Height;
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public StatusBarVisibility SystemUiVisibility { get; set; }
        public IViewParent Parent { get; internal set; }
        public View RootView { get { View v = this; while (v.Parent is View p) v = p; return v; } }
        public bool IsShown { get { for (View v = this; v != null; v = v.Parent as View) if (v.Visibility != ViewStates.Visible) return false; return true; } }
        public Android.Content.Res.Resources Resources => Context.Resources;
        ViewGroup.LayoutParams layoutParams;
        public ViewGroup.LayoutParams LayoutParameters
        {
            get => layoutParams;
            set => layoutParams = value;
        }
        public Drawable Background { get; set; }
        public Android.Content.Res.ColorStateList BackgroundTintList { get; set; }
        public Android.Views.Animations.Animation Animation { get; private set; }

        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<TouchEventArgs> Touch;
        IOnTouchListener touchListener;
        public void SetOnTouchListener(IOnTouchListener l) => touchListener = l;

        /// <summary>Sends one touch event in the middle of the view; true when a listener took it.</summary>
        public bool DispatchTouch(MotionEventActions action) => DispatchTouchEvent(new MotionEvent(action, Width / 2f, Height / 2f));
        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            if (touchListener != null && Enabled && touchListener.OnTouch(this, e)) return true;
            if (Touch != null && Enabled)
            {
                var args = new TouchEventArgs(true, e);
                Touch(this, args);
                if (args.Handled) return true;
            }
            return OnTouchEvent(e);
        }
        public virtual bool OnTouchEvent(MotionEvent e) => false;
        public virtual bool PerformClick()
        {
            if (!Enabled) return false;
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }
        public virtual bool PerformLongClick()
        {
            if (!Enabled) return false;
            if (LongClick != null) { var a = new LongClickEventArgs(true); LongClick(this, a); return a.Handled; }
            return false;
        }

        public bool Post(Action action) { Looper.MainLooper.Enqueue(action); return true; }

        ViewPropertyAnimator animator;
        /// <summary>As on Android, each view has one animator: a listener set on it stays for later animations.</summary>
        public ViewPropertyAnimator Animate() => animator ??= new ViewPropertyAnimator(this);
        /// <summary>Animations end at once.</summary>
        public void StartAnimation(Android.Views.Animations.Animation a) => Animation = a;

        public virtual void SetBackgroundColor(Color c) => Background = new ColorDrawable(c);
        public void SetBackgroundResource(int id) => Background = new ColorDrawable(Color.Transparent) { ResourceId = id };
        public void SetPadding(int l, int t, int r, int b) { PaddingLeft = l; PaddingTop = t; PaddingRight = r; PaddingBottom = b; }

        public View FindViewById(int id) => id == Id ? this : FindChild(id);
        protected virtual View FindChild(int id) => null;
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
        internal virtual IEnumerable<View> Descendants() { yield return this; }

        public void RequestLayout() { if (RootView is Window.DecorFrame d) d.Relayout(); }
        public void PostInvalidate() { }
        public void Measure(int widthSpec, int heightSpec)
        {
            OnMeasure(widthSpec, heightSpec);
        }
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int w = MeasureSpec.GetSize(widthMeasureSpec), h = MeasureSpec.GetSize(heightMeasureSpec);
            SetMeasuredDimension(MeasureSpec.GetMode(widthMeasureSpec) == MeasureSpecMode.Unspecified ? Width : w,
                MeasureSpec.GetMode(heightMeasureSpec) == MeasureSpecMode.Unspecified ? Height : h);
        }
        protected void SetMeasuredDimension(int w, int h) { Width = w; Height = h; }
        public void GetLocationInWindow(int[] loc) { GetLocationOnScreen(loc); }
        public void GetLocationOnScreen(int[] loc)
        {
            int x = 0, y = 0;
            for (View v = this; v != null; v = v.Parent as View) { x += (int)v.X; y += (int)v.Y; }
            loc[0] = x; loc[1] = y;
        }
        public void GetWindowVisibleDisplayFrame(Rect r) { r.Left = 0; r.Top = 0; r.Right = Device.WidthPixels; r.Bottom = Device.HeightPixels; }
        public override string ToString() => GetType().Name + (Id > 0 ? " " + Android.Content.Res.Resources.NameOf(Id).name : "");

    }

    public class ViewGroup : View
    {
        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context) { }
        readonly List<View> children = new List<View>();
        public int ChildCount => children.Count;
        public View GetChildAt(int i) => i >= 0 && i < children.Count ? children[i] : null;
        public virtual void AddView(View v) => AddView(v, -1);
        public virtual void AddView(View v, int index)
        {
            if (v.Parent is ViewGroup old) old.RemoveView(v);
            if (index < 0 || index > children.Count) children.Add(v); else children.Insert(index, v);
            v.Parent = this;
            v.LayoutParameters ??= this is Android.Widget.LinearLayout ll
                ? new Android.Widget.LinearLayout.LayoutParams(ll.Orientation == Android.Widget.Orientation.Vertical ? -1 : -2, -2)
                : (LayoutParams)new MarginLayoutParams(-2, -2);
            if (Width > 0 || Height > 0) LayoutEngine.Measure(v, Width, Height);
        }
        public virtual void RemoveView(View v) { if (children.Remove(v)) v.Parent = null; }
        public void RemoveViewAt(int i) => RemoveView(children[i]);
        public void RemoveAllViews() { foreach (var c in children) c.Parent = null; children.Clear(); }
        protected override View FindChild(int id)
        {
            foreach (var c in children) { var f = c.FindViewById(id); if (f != null) return f; }
            return null;
        }
        internal override IEnumerable<View> Descendants() => new View[] { this }.Concat(children.SelectMany(c => c.Descendants()));
        internal IReadOnlyList<View> Children => children;

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public LayoutParams(LayoutParams source) : this(source.Width, source.Height) { }
            public int Width { get; set; }
            public int Height { get; set; }
        }
        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int w, int h) : base(w, h) { }
            public MarginLayoutParams(LayoutParams source) : base(source) { }
        }
    }

    /// <summary>Sizes each view as its layout states (dp at a fixed density, match_parent from the parent,
    /// wrap_content from the children) and stacks the children of a LinearLayout.</summary>
    static class LayoutEngine
    {
        public static void Measure(View v, int parentW, int parentH)
        {
            int sw = v.LayoutParameters?.Width ?? -1, sh = v.LayoutParameters?.Height ?? -1;
            int w = sw >= 0 ? sw : sw == -1 ? parentW : v.Width;
            int h = sh >= 0 ? sh : sh == -1 ? parentH : v.Height;
            v.Width = w; v.Height = h;
            if (!(v is ViewGroup g)) return;
            foreach (var c in g.Children) Measure(c, w, h);
            bool vertical = !(g is Android.Widget.LinearLayout ll) || ll.Orientation == Android.Widget.Orientation.Vertical;
            if (g is Android.Widget.LinearLayout)
            {
                // Weighted children share what the others leave.
                float Weight(View c) => (c.LayoutParameters as Android.Widget.LinearLayout.LayoutParams)?.Weight ?? 0;
                var weighted = g.Children.Where(c => Weight(c) > 0).ToList();
                if (weighted.Count > 0)
                {
                    int used = g.Children.Where(c => Weight(c) <= 0 && c.Visibility != ViewStates.Gone).Sum(c => vertical ? c.Height : c.Width);
                    float total = weighted.Sum(Weight);
                    foreach (var c in weighted)
                    {
                        int share = (int)(Math.Max(0, (vertical ? h : w) - used) * Weight(c) / total);
                        if (vertical) c.Height = share; else c.Width = share;
                        if (c is ViewGroup) { Measure(c, vertical ? w : share, vertical ? share : h); if (vertical) c.Height = share; else c.Width = share; }
                    }
                }
                int pos = 0;
                foreach (var c in g.Children.Where(c => c.Visibility != ViewStates.Gone))
                {
                    if (vertical) { c.Top = pos; c.Left = 0; pos += c.Height; } else { c.Left = pos; c.Top = 0; pos += c.Width; }
                }
                if (sw == -2 && !vertical) v.Width = pos; else if (sw == -2) v.Width = g.Children.Select(c => c.Width).DefaultIfEmpty(0).Max();
                if (sh == -2 && vertical) v.Height = pos; else if (sh == -2) v.Height = g.Children.Select(c => c.Height).DefaultIfEmpty(0).Max();
            }
            else
            {
                if (sw == -2) v.Width = g.Children.Select(c => c.Width).DefaultIfEmpty(0).Max();
                if (sh == -2) v.Height = g.Children.Select(c => c.Height).DefaultIfEmpty(0).Max();
            }
        }
    }

    public class ViewPropertyAnimator : Java.Lang.Object
    {
        readonly View view;
        readonly List<Action> changes = new List<Action>();
        Android.Animation.Animator.IAnimatorListener listener;
        internal ViewPropertyAnimator(View v) { view = v; }
        ViewPropertyAnimator Add(Action a) { changes.Add(a); return this; }
        public ViewPropertyAnimator Alpha(float v) => Add(() => view.Alpha = v);
        public ViewPropertyAnimator X(float v) => Add(() => view.X = v);
        public ViewPropertyAnimator Y(float v) => Add(() => view.Y = v);
        public ViewPropertyAnimator XBy(float v) => Add(() => view.X += v);
        public ViewPropertyAnimator YBy(float v) => Add(() => view.Y += v);
        public ViewPropertyAnimator Rotation(float v) => Add(() => view.Rotation = v);
        public ViewPropertyAnimator RotationBy(float v) => Add(() => view.Rotation += v);
        public ViewPropertyAnimator ScaleX(float v) => Add(() => view.ScaleX = v);
        public ViewPropertyAnimator ScaleY(float v) => Add(() => view.ScaleY = v);
        public ViewPropertyAnimator SetDuration(long ms) => this;
        public ViewPropertyAnimator SetListener(Android.Animation.Animator.IAnimatorListener l) { listener = l; return this; }
        /// <summary>Ends at once: start listener, the new values, then the end listener.</summary>
        public void Start()
        {
            var anim = new Android.Animation.ValueAnimator();
            // The values belong to this animation only; the listener stays with the view.
            var run = changes.ToArray();
            changes.Clear();
            listener?.OnAnimationStart(anim);
            foreach (var c in run) c();
            listener?.OnAnimationEnd(anim);
        }
    }

    public class Display : Java.Lang.Object
    {
        public void GetMetrics(DisplayMetrics m) { }
    }

    public class Window : Java.Lang.Object
    {
        internal class DecorFrame : Android.Widget.FrameLayout
        {
            public DecorFrame(Context c) : base(c) { }
            bool pending;
            internal void FireLayout() { foreach (var c in Children) LayoutEngine.Measure(c, Width, Height); }
            internal void Relayout()
            {
                if (pending) return;
                pending = true;
                Looper.MainLooper.Enqueue(() => { pending = false; FireLayout(); });
            }
        }
        readonly DecorFrame decor;
        public Android.App.Activity.WindowManagerStub WindowManager { get; } = new Android.App.Activity.WindowManagerStub();
        public Window(Context c) { decor = new DecorFrame(c) { Width = Device.WidthPixels, Height = Device.HeightPixels }; }
        public View DecorView => decor;
        internal DecorFrame Decor => decor;
        public WindowManagerFlags Flags { get; private set; }
        public Color StatusBarColor { get; set; }
        public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();
        public void SetContentView(View v) { decor.RemoveAllViews(); if (v != null) decor.AddView(v); }
        public void AddFlags(WindowManagerFlags f) => Flags |= f;
        public void SetFlags(WindowManagerFlags f, WindowManagerFlags mask) => Flags = (Flags & ~mask) | f;
        public void SetStatusBarColor(Color c) => StatusBarColor = c;
        public void SetBackgroundDrawable(Drawable d) { }
        public void SetSoftInputMode(SoftInput m) { }
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(-1, -1) { }
        public int WindowAnimations { get; set; }
    }

    public class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper(Context baseContext, int theme) : base(baseContext) { }
        public override LayoutInflater LayoutInflater => (BaseContext ?? Android.App.Application.Context).LayoutInflater;
    }

    public interface IMenuItem
    {
        int ItemId { get; }
        bool IsEnabled { get; }
        bool IsVisible { get; }
        IMenuItem SetEnabled(bool b);
    }

    public interface IMenu
    {
        int Size();
        IMenuItem GetItem(int index);
        IMenuItem FindItem(int id);
        void RemoveItem(int id);
        IMenuItem Add(int groupId, int itemId, int order, string title);
    }

    class MenuItem : IMenuItem
    {
        public int ItemId { get; set; }
        public int Order { get; set; }
        public string Title;
        public bool IsEnabled { get; private set; } = true;
        public bool IsVisible { get; private set; } = true;
        public IMenuItem SetEnabled(bool b) { IsEnabled = b; return this; }
        public IMenuItem SetVisible(bool b) { IsVisible = b; return this; }
        public override string ToString() => Title;
    }

    class Menu : IMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();
        public int Size() => Items.Count;
        public IMenuItem GetItem(int index) => Items[index];
        public IMenuItem FindItem(int id) => Items.FirstOrDefault(i => i.ItemId == id);
        public void RemoveItem(int id) => Items.RemoveAll(i => i.ItemId == id);
        public IMenuItem Add(int groupId, int itemId, int order, string title) { var i = new MenuItem { ItemId = itemId, Order = order, Title = title }; Items.Add(i); return i; }
    }

    public class MenuInflater : Java.Lang.Object
    {
        readonly Context context;
        public MenuInflater(Context c) { context = c; }
        public void Inflate(int menuRes, IMenu menu)
        {
            var (_, name) = Android.Content.Res.Resources.NameOf(menuRes);
            XNamespace a = LayoutInflater.AndroidNs;
            foreach (var e in XDocument.Load(Android.Content.Res.Resources.PathOf("menu", name)).Root.Descendants("item"))
            {
                var item = (MenuItem)menu.Add(0, LayoutInflater.IdOf((string)e.Attribute(a + "id")), 0, Android.Content.Res.Resources.Instance.Text((string)e.Attribute(a + "title")));
                if ((string)e.Attribute(a + "enabled") == "false") item.SetEnabled(false);
                if ((string)e.Attribute(a + "visible") == "false") item.SetVisible(false);
            }
        }
    }

    /// <summary>Builds views from the app's layout XML: element names are Android view names or .NET type
    /// names; android:id, text, hint, onClick, sizes, visibility, orientation, enabled, checked, max are read.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        readonly Context context;
        public LayoutInflater(Context c) { context = c; }

        public View Inflate(int layout, ViewGroup root) => Inflate(layout, root, root != null);
        public View Inflate(int layout, ViewGroup root, bool attach)
        {
            var (type, name) = Android.Content.Res.Resources.NameOf(layout);
            var path = Android.Content.Res.Resources.PathOf("layout", name);
            if (!System.IO.File.Exists(path)) throw new InvalidOperationException("No layout file for " + name);
            var view = Build(XDocument.Load(path).Root, root);
            if (root != null && attach) { root.AddView(view); return root; }
            if (root != null || view.Width == 0) LayoutEngine.Measure(view, root?.Width ?? Device.WidthPixels, root?.Height ?? Device.HeightPixels);
            return view;
        }

        internal static int IdOf(string value) =>
            value == null ? -1 : value.StartsWith("@+id/") || value.StartsWith("@id/") ? Android.Content.Res.Resources.IdOf("Id", value.Substring(value.IndexOf('/') + 1)) is int i && i != 0 ? i : -1 : -1;

        static readonly string[] Namespaces = { "Android.Widget.", "Android.Views.", "Android.Webkit." };
        static readonly Dictionary<string, Type> Types = new Dictionary<string, Type>();
        static Type TypeOf(string tag)
        {
            lock (Types)
            {
                if (Types.TryGetValue(tag, out var t)) return t;
                var stubs = typeof(View).Assembly;
                t = Namespaces.Select(n => stubs.GetType(n + tag)).FirstOrDefault(x => x != null)
                    ?? stubs.GetType(tag, false, true) ?? Device.App.GetType(tag, false, true)
                    ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(tag, false, true)).FirstOrDefault(x => x != null)
                    ?? throw new InvalidOperationException("Unknown view " + tag);
                return Types[tag] = t;
            }
        }

        static int Size(string s) =>
            s == null ? -2 : s == "match_parent" || s == "fill_parent" ? -1 : s == "wrap_content" ? -2
            : (int)Math.Round(float.Parse(new string(s.TakeWhile(ch => char.IsDigit(ch) || ch == '.').ToArray()), System.Globalization.CultureInfo.InvariantCulture) * (s.EndsWith("px") ? 1 : Device.Density));

        View Build(XElement e, ViewGroup parent)
        {
            string tag = e.Name.LocalName == "view" ? (string)e.Attribute("class") : e.Name.LocalName;
            if (tag == "include") return Inflate(Android.Content.Res.Resources.IdOf("Layout", ((string)e.Attribute("layout")).Split('/')[1]), null, false);
            var type = TypeOf(tag);
            var attrs = new AttributeSet(e);
            var ctor = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            var view = (View)(ctor != null ? ctor.Invoke(new object[] { context, attrs }) : Activator.CreateInstance(type, context));
            string A(string n) => (string)e.Attribute(AndroidNs + n);
            view.Id = IdOf(A("id"));
            int sw = Size(A("layout_width")), sh = Size(A("layout_height"));
            view.LayoutParameters = parent switch
            {
                Android.Widget.LinearLayout _ => new Android.Widget.LinearLayout.LayoutParams(sw, sh, A("layout_weight") is string w ? float.Parse(w, System.Globalization.CultureInfo.InvariantCulture) : 0),
                _ => new Android.Widget.FrameLayout.LayoutParams(sw, sh)
            };
            view.Visibility = A("visibility") switch { "gone" => ViewStates.Gone, "invisible" => ViewStates.Invisible, _ => ViewStates.Visible };
            if (A("enabled") == "false") view.Enabled = false;
            var res = Android.Content.Res.Resources.Instance;
            if (view is Android.Widget.TextView tv)
            {
                if (A("text") != null) tv.Text = res.Text(A("text"));
                if (A("hint") != null) tv.Hint = res.Text(A("hint"));
                if (A("maxLines") is string ml) tv.SetMaxLines(int.Parse(ml));
            }
            if (view is Android.Widget.CompoundButton cb && A("checked") == "true") cb.Checked = true;
            if (view is Android.Widget.ProgressBar pb && A("max") is string max) pb.Max = int.Parse(max);
            if (view is Android.Widget.LinearLayout ll) ll.Orientation = A("orientation") == "vertical" ? Android.Widget.Orientation.Vertical : Android.Widget.Orientation.Horizontal;
            if (A("onClick") is string method) BindClick(view, method);
            if (A("contentDescription") is string cd) view.ContentDescription = res.Text(cd);
            // A colour background is kept; any other stands for the app's ripple drawables.
            view.Background = A("background") is string bg && bg.StartsWith("#") ? new ColorDrawable(Color.ParseColor(bg.Length == 4 ? "#" + string.Concat(bg.Skip(1).Select(ch => new string(ch, 2))) : bg))
                : new RippleDrawable(null, null, null);
            if (view is ViewGroup g)
                foreach (var c in e.Elements()) g.AddView(Build(c, g));
            return view;
        }

        /// <summary>android:onClick: the context's method of that name, or the one exported under it.</summary>
        void BindClick(View view, string name)
        {
            var target = context is ContextWrapper w && !(context is Android.App.Activity) && w.BaseContext != null ? w.BaseContext : context;
            var m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(x => x.GetCustomAttribute<Java.Interop.ExportAttribute>()?.Name == name)
                ?? target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(View) }, null)
                ?? throw new InvalidOperationException("No method " + name + " on " + target.GetType().Name);
            view.Click += (s, a) =>
            {
                try { m.Invoke(target, new object[] { view }); }
                catch (TargetInvocationException ex) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); }
            };
        }
    }

    class AttributeSet : Java.Lang.Object, IAttributeSet
    {
        readonly XElement e;
        public AttributeSet(XElement e) { this.e = e; }
    }
}
