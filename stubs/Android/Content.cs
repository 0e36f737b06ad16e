// Plain stand-in for Android.Content and Android.Content.Res: contexts, intents, shared preferences
// kept in a file of the data folder, resources read from the app's XML files, the clipboard.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using AndroidHost;

namespace Android.Content
{
    public enum FileCreationMode { Private = 0 }

    public abstract class Context : Java.Lang.Object
    {
        public const string ClipboardService = "clipboard";
        public const string VibratorService = "vibrator";
        public const string LayoutInflaterService = "layout_inflater";
        public virtual Res.Resources Resources => Res.Resources.Instance;
        public virtual Res.AssetManager Assets => Res.AssetManager.Instance;
        public virtual Context ApplicationContext => Application.Context;
        public virtual Java.IO.File FilesDir => new Java.IO.File(System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Device.DataDir, "files")).FullName);
        public virtual LayoutInflater LayoutInflater => new LayoutInflater(this);
        public string GetString(int id) => Resources.GetString(id);
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Open(name);
        public virtual void StartActivity(Intent intent) => Device.Start(intent, null, -1);
        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
        public virtual Java.Lang.Object GetSystemService(string name) => name switch
        {
            ClipboardService => ClipboardManager.Instance,
            VibratorService => new Vibrator(),
            LayoutInflaterService => LayoutInflater,
            _ => null
        };
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper(Context baseContext) { BaseContext = baseContext; }
        public Context BaseContext { get; }
    }

    public class ActivityNotFoundException : Exception { }

    public interface IDialogInterface { }
    public interface IDialogInterfaceOnDismissListener { void OnDismiss(IDialogInterface dialog); }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context context, Type type) { Component = type; }
        public Type Component { get; set; }
        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Package { get; set; }
        Bundle extras;
        public Bundle Extras => extras;
        Bundle Bag => extras ??= new Bundle();
        public Intent PutExtra(string key, string v) { Bag.Put(key, v); return this; }
        public Intent PutExtra(string key, bool v) { Bag.Put(key, v); return this; }
        public Intent PutExtra(string key, int v) { Bag.Put(key, v); return this; }
        public Intent PutExtra(string key, string[] v) { Bag.Put(key, v); return this; }
        public Intent PutExtra(string key, char[] v) { Bag.Put(key, v); return this; }
        public Intent PutExtra(string key, Intent v) { Bag.Put(key, v); return this; }
        public string GetStringExtra(string key) => extras?.GetString(key);
        public bool GetBooleanExtra(string key, bool def) => extras?.Get(key) is bool b ? b : def;
        public int GetIntExtra(string key, int def) => extras?.Get(key) is int i ? i : def;
        public string[] GetStringArrayExtra(string key) => extras?.Get(key) as string[];
        public char[] GetCharArrayExtra(string key) => extras?.Get(key) as char[];
        public Intent SetData(Android.Net.Uri uri) { Data = uri; return this; }
        public Intent SetPackage(string p) { Package = p; return this; }
        public static Intent CreateChooser(Intent target, string title) => new Intent(ActionChooser).PutExtra(ExtraIntent, target).PutExtra(ExtraTitle, title);
        public override string ToString() => Component?.Name ?? $"{Action} {Data}";
    }

    public interface ISharedPreferences
    {
        int GetInt(string key, int def);
        bool GetBoolean(string key, bool def);
        string GetString(string key, string def);
        bool Contains(string key);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutInt(string key, int v);
        ISharedPreferencesEditor PutBoolean(string key, bool v);
        ISharedPreferencesEditor PutString(string key, string v);
        void Apply();
    }

    /// <summary>Shared preferences kept as XML in DataDir/shared_prefs/NAME.xml, as on a device.</summary>
    class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        readonly string path;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        readonly Dictionary<string, object> pending = new Dictionary<string, object>();
        static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();
        static string dataDir;

        public static SharedPreferences Open(string name)
        {
            lock (open)
            {
                if (dataDir != Device.DataDir) { open.Clear(); dataDir = Device.DataDir; }
                if (!open.TryGetValue(name, out var p)) open[name] = p = new SharedPreferences(name);
                return p;
            }
        }

        SharedPreferences(string name)
        {
            path = System.IO.Path.Combine(Device.DataDir, "shared_prefs", name + ".xml");
            if (!System.IO.File.Exists(path)) return;
            foreach (var e in XDocument.Load(path).Root.Elements())
            {
                string key = (string)e.Attribute("name"), v = (string)e.Attribute("value");
                values[key] = e.Name.LocalName switch
                {
                    "int" => int.Parse(v),
                    "long" => long.Parse(v),
                    "boolean" => bool.Parse(v),
                    "float" => float.Parse(v, System.Globalization.CultureInfo.InvariantCulture),
                    _ => e.Value
                };
            }
        }

        /// <summary>
        /// A value stored under another type gives the default here, whereas Android's getters
        /// throw ClassCastException.
        /// </summary>
        T Get<T>(string key, T def) { lock (values) return values.TryGetValue(key, out var v) && v is T t ? t : def; }
        public int GetInt(string key, int def) => Get(key, def);
        public bool GetBoolean(string key, bool def) => Get(key, def);
        public string GetString(string key, string def) => Get(key, def);
        public bool Contains(string key) { lock (values) return values.ContainsKey(key); }
        /// <summary>
        /// Returns the preferences object itself, so every editor shares one pending set; Android
        /// gives a new editor on each call.
        /// </summary>
        public ISharedPreferencesEditor Edit() => this;
        ISharedPreferencesEditor Put(string key, object v) { lock (pending) pending[key] = v; return this; }
        public ISharedPreferencesEditor PutInt(string key, int v) => Put(key, v);
        public ISharedPreferencesEditor PutBoolean(string key, bool v) => Put(key, v);
        public ISharedPreferencesEditor PutString(string key, string v) => Put(key, v);
        /// <summary>
        /// Writes the file synchronously here, unlike Android, where apply commits in memory and
        /// writes to disk in the background.
        /// </summary>
        public void Apply() => Commit();
        public bool Commit()
        {
            lock (values)
            {
                lock (pending)
                {
                    foreach (var p in pending) if (p.Value == null) values.Remove(p.Key); else values[p.Key] = p.Value;
                    pending.Clear();
                }
                var root = new XElement("map", values.Select(p => p.Value switch
                {
                    string s => new XElement("string", new XAttribute("name", p.Key), s),
                    bool b => new XElement("boolean", new XAttribute("name", p.Key), new XAttribute("value", b ? "true" : "false")),
                    float f => new XElement("float", new XAttribute("name", p.Key), new XAttribute("value", f.ToString(System.Globalization.CultureInfo.InvariantCulture))),
                    _ => new XElement(p.Value is long ? "long" : "int", new XAttribute("name", p.Key), new XAttribute("value", p.Value.ToString()))
                }));
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
                new XDocument(root).Save(path);
            }
            return true;
        }
    }

    public class ClipData : Java.Lang.Object
    {
        readonly string label, text;
        ClipData(string label, string text) { this.label = label; this.text = text; }
        public static ClipData NewPlainText(string label, string text) => new ClipData(label, text);
        /// <summary>
        /// The index is ignored and the single text is returned, whereas Android throws for an
        /// index past the item count.
        /// </summary>
        public Item GetItemAt(int i) => new Item(text);
        public class Item : Java.Lang.Object
        {
            public Item(string text) { Text = text; }
            public string Text { get; }
        }
    }

    public class ClipboardManager : Java.Lang.Object
    {
        internal static readonly ClipboardManager Instance = new ClipboardManager();
        public ClipData PrimaryClip { get; set; }
    }

    public class Vibrator : Java.Lang.Object
    {
        /// <summary>
        /// Both overloads do nothing in this stub, unlike Android, which runs the vibration motor.
        /// </summary>
        public void Vibrate(long ms) { }
        public void Vibrate(VibrationEffect e) { }
    }
}

namespace Android.Content.PM
{
    public enum Permission { Granted = 0 }
    public enum ScreenOrientation { Portrait = 1, SensorLandscape = 6 }
    [Flags] public enum ConfigChanges { Orientation = 128 }
}

namespace Android.Content.Res
{
    public class Configuration : Java.Lang.Object
    {
        /// <summary>
        /// Always English here, whereas Android reports the device's configured locale.
        /// </summary>
        public Java.Util.Locale Locale { get; } = new Java.Util.Locale("en");
        public Android.OS.LocaleList Locales { get; } = new Android.OS.LocaleList();
    }

    public class ColorStateList : Java.Lang.Object
    {
        /// <summary>
        /// The state sets are dropped and only the colours are kept, so no colour is picked by
        /// state as on Android.
        /// </summary>
        public ColorStateList(int[][] states, int[] colors) { Colors = colors; }
        public int[] Colors { get; }
        public int DefaultColor => Colors.Length > 0 ? Colors[Colors.Length - 1] : 0;
        public static ColorStateList ValueOf(Android.Graphics.Color c) => new ColorStateList(new[] { new int[0] }, new[] { c.ToArgb() });
    }

    /// <summary>Reads the app's resources: ids from CubeX.Resource, strings from values/strings.xml.</summary>
    public class Resources : Java.Lang.Object
    {
        internal static Resources Instance { get; private set; } = new Resources();
        internal static void Reset() { Instance = new Resources(); names = null; }
        static Dictionary<int, (string type, string name)> names;
        Dictionary<string, string> strings;
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
        public Configuration Configuration { get; } = new Configuration();

        static Dictionary<int, (string, string)> Names()
        {
            if (names != null) return names;
            var d = new Dictionary<int, (string, string)>();
            var res = Device.App.GetType("CubeX.Resource");
            foreach (var cls in res.GetNestedTypes())
                foreach (var f in cls.GetFields().Where(f => f.IsLiteral && f.FieldType == typeof(int)))
                    d[(int)f.GetRawConstantValue()] = (cls.Name, f.Name);
            return names = d;
        }

        /// <summary>The name of a resource id, e.g. ("Layout", "ManualInput").</summary>
        public static (string type, string name) NameOf(int id) =>
            Names().TryGetValue(id, out var n) ? n : throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
        public static int IdOf(string type, string name)
        {
            var f = Device.App.GetType("CubeX.Resource+" + type)?.GetField(name);
            return f == null ? 0 : (int)f.GetRawConstantValue();
        }
        public static string PathOf(string folder, string name) => System.IO.Path.Combine(Device.AppDir, "Resources", folder, name + ".xml");

        public string GetString(int id)
        {
            var (_, name) = NameOf(id);
            return GetStringByName(name) ?? throw new NotFoundException("String resource " + name);
        }
        internal string GetStringByName(string name)
        {
            if (strings == null)
            {
                var s = new Dictionary<string, string>();
                var file = PathOf("values", "strings");
                if (System.IO.File.Exists(file))
                    foreach (var e in XDocument.Load(file).Root.Elements("string"))
                        s[(string)e.Attribute("name")] = Unescape(e.Value);
                strings = s;
            }
            return strings.TryGetValue(name, out var v) ? v : null;
        }
        static string Unescape(string s)
        {
            s = s.Trim();
            if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"') s = s.Substring(1, s.Length - 2);
            return s.Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\@", "@").Replace("\\?", "?");
        }
        /// <summary>Resolves "@string/x" or literal text from a layout.</summary>
        internal string Text(string value) => value != null && value.StartsWith("@string/") ? GetStringByName(value.Substring(8)) : value;
        public string GetText(int id) => GetString(id);
        /// <summary>
        /// Any id yields a transparent ColorDrawable carrying the id, unlike Android, which loads
        /// the drawable the resource describes.
        /// </summary>
        public Android.Graphics.Drawables.Drawable GetDrawable(int id) => new Android.Graphics.Drawables.ColorDrawable(Android.Graphics.Color.Transparent) { ResourceId = id };

        public class NotFoundException : Exception { public NotFoundException(string m) : base(m) { } }
    }

    /// <summary>The app's Assets folder, copied beside the app's assembly.</summary>
    public class AssetManager : Java.Lang.Object
    {
        internal static readonly AssetManager Instance = new AssetManager();
        static string Root => System.IO.Path.Combine(Device.AppDir, "Assets");
        public System.IO.Stream Open(string path) => System.IO.File.OpenRead(System.IO.Path.Combine(Root, path));
    }
}
