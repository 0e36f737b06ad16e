// The device for a person at a terminal: starts the activity marked MainLauncher on the stand-in host
// and reads one command a line (see README). The app's data folder comes from CUBEX_DATA_DIR.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidHost;

static class Program
{
    static void Main()
    {
        Device.Boot(typeof(CubeX.Resource).Assembly);
        Device.Launch();
        Device.Looper.RunUntilIdle();
        Console.WriteLine("started " + Device.Current?.GetType().Name + " (data in " + Device.DataDir + ")");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            try
            {
                if (!Run(words)) break;
                Device.Looper.RunUntilIdle(maxMs: 3000);
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + (e.InnerException ?? e).GetType().Name + ": " + (e.InnerException ?? e).Message);
            }
        }
        // The process ends, and with it the app's own threads (e.g. the camera scanner).
        Environment.Exit(0);
    }

    static View Find(string[] w)
    {
        // Words after the first that are a number pick the Nth view; other words are part of a text.
        int n = 0;
        bool numbered = w.Length > 2 && int.TryParse(w[2], out n);
        var shown = Device.Views().Where(v => v.IsShown).ToList();
        int id = w.Length > 2 && !numbered ? 0 : Android.Content.Res.Resources.IdOf("Id", w[1]);
        // A view made in code has no id: it is found by its text (e.g. tap Save this), as is one whose id no shown view has.
        if (!shown.Any(v => v.Id == id)) id = 0;
        string text = numbered ? w[1] : string.Join(" ", w.Skip(1));
        return shown.Where(v => id != 0 ? v.Id == id : v is TextView t && t.Text == text).Skip(n).FirstOrDefault()
            ?? throw new ArgumentException("no view " + text + (n > 0 ? " #" + n : "") + " on screen");
    }

    // Fingers held on each view by `down`, as a device counts them.
    static readonly Dictionary<View, int> Held = new Dictionary<View, int>();

    /// <summary>A finger down on the view, or lifted from it: the first and last are Down and Up, the others PointerDown and PointerUp.</summary>
    static void Finger(View v, bool down)
    {
        int n = Held.GetValueOrDefault(v);
        if (down) Held[v] = ++n; else if (n > 1) Held[v] = n - 1; else { Held.Remove(v); n = 1; }
        var action = n == 1 ? (down ? MotionEventActions.Down : MotionEventActions.Up) : down ? MotionEventActions.PointerDown : MotionEventActions.PointerUp;
        v.DispatchTouchEvent(new MotionEvent(action, n - 1, Enumerable.Repeat(v.Width / 2f, n).ToArray(), Enumerable.Repeat(v.Height / 2f, n).ToArray()));
    }

    static bool Run(string[] w)
    {
        switch (w[0])
        {
            case "screen": Screen(); break;
            case "tap": Device.Tap(Find(w)); break;
            case "longtap": Find(w).PerformLongClick(); break;
            case "down": Finger(Find(w), true); break;
            case "up": Finger(Find(w), false); break;
            case "type": ((TextView)Find(w.Take(2).ToArray())).Text = w.Length > 2 ? w[2] : ""; break;
            case "seek": ((SeekBar)Find(w.Take(2).ToArray())).Drag(int.Parse(w[2])); break;
            case "menu":
                if (!(Device.TopWindow is PopupMenu m) || !m.Pick(Android.Content.Res.Resources.IdOf("Id", w[1])))
                    throw new ArgumentException("no menu item " + w[1]);
                break;
            case "back": Device.Back(); break;
            case "wait": Device.Looper.RunFor(int.Parse(w[1])); break;
            case "camera": Plugin.CustomCamera.CustomCameraView.FramePath = System.IO.Path.GetFullPath(w[1]); break;
            case "start":
                var type = Device.App.GetTypes().FirstOrDefault(t => t.Name == w[1] && typeof(Activity).IsAssignableFrom(t))
                    ?? throw new ArgumentException("no activity " + w[1]);
                Device.Launch(type, intent =>
                {
                    foreach (var pair in (w.Length > 2 ? w[2] : "").Split(' ', StringSplitOptions.RemoveEmptyEntries))
                    {
                        var kv = pair.Split('=', 2);
                        if (bool.TryParse(kv[1], out var b)) intent.PutExtra(kv[0], b);
                        else if (int.TryParse(kv[1], out var i)) intent.PutExtra(kv[0], i);
                        else intent.PutExtra(kv[0], kv[1]);
                    }
                });
                break;
            case "quit": case "exit": return false;
            default: Console.WriteLine("commands: screen, tap ID [N], longtap ID [N], down ID [N], up ID [N], type ID TEXT, seek ID N, menu ID, back, wait MS, camera FILE, start ACTIVITY [name=value ...], quit"); break;
        }
        return true;
    }

    static void Screen()
    {
        Console.WriteLine("activity: " + (Device.Current?.GetType().Name ?? "none"));
        var top = Device.TopWindow;
        if (top is PopupMenu pm)
            Console.WriteLine("menu: " + string.Join(", ", Enumerable.Range(0, pm.Menu.Size()).Select(i => pm.Menu.GetItem(i))
                .Select(i => Android.Content.Res.Resources.NameOf(i.ItemId).name + (i.IsEnabled ? "" : " (disabled)"))));
        else if (top != null) Console.WriteLine("window: " + top.GetType().Name);
        if (Device.LastToast != null) Console.WriteLine("toast: " + Device.LastToast);
        // What the app last handed to another app, as the app a device opens for it.
        if (Device.SentIntents.LastOrDefault() is Intent sent)
            Console.WriteLine("sent: " + sent.ToString().Trim() + (sent.Extras?.Get(Intent.ExtraIntent) is Intent inner
                ? " (" + inner + " subject=\"" + inner.GetStringExtra(Intent.ExtraSubject) + "\")" : ""));
        foreach (var v in Device.Views().Where(v => (v.Id > 0 || v is TextView t && t.Text.Length > 0) && v.IsShown))
        {
            string text = v is TextView t && t.Text.Length > 0 ? " \"" + t.Text.Replace("\n", "\\n") + "\"" : "";
            string tint = v.BackgroundTintList != null ? " tint=" + new Android.Graphics.Color(v.BackgroundTintList.DefaultColor).ToString().Replace("#FF", "#")
                : v.Background is Android.Graphics.Drawables.ColorDrawable c ? " tint=" + c.Color.ToString().Replace("#FF", "#") : "";
            string web = v is Android.Webkit.WebView wv ? " url=" + wv.Url + (wv.Scripts.Count > 0 ? " script=\"" + wv.Scripts[^1].Replace("\n", "\\n") + "\"" : "") : "";
            string extra = v is CompoundButton cb ? (cb.Checked ? " checked" : " unchecked") : v is ProgressBar p && !(v is SeekBar) ? "" : v is SeekBar s ? " progress=" + s.Progress + "/" + s.Max : "";
            Console.WriteLine("  " + (v.Id > 0 ? Android.Content.Res.Resources.NameOf(v.Id).name : "-") + " " + v.GetType().Name + text + tint + extra + web + (v.Enabled ? "" : " disabled"));
        }
    }
}
