// Plain stand-in for the Android device: the UI thread's looper, the activity stack and what a person
// sees (toasts, dialogs, menus, sent intents). The launcher and the tests drive the app through it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Views;

namespace Android.OS
{
    /// <summary>The UI thread's message queue; it is also the thread's SynchronizationContext.</summary>
    public class Looper : SynchronizationContext
    {
        public static Looper MainLooper { get; private set; }
        public static Looper Prepare()
        {
            MainLooper = new Looper { threadId = Environment.CurrentManagedThreadId };
            SetSynchronizationContext(MainLooper);
            return MainLooper;
        }

        int threadId;
        long seq;
        readonly SortedDictionary<(long due, long seq), Action> queue = new SortedDictionary<(long, long), Action>();
        public bool IsCurrentThread => Environment.CurrentManagedThreadId == threadId;
        static long Now => Environment.TickCount64;

        public void Enqueue(Action action, long delayMs = 0)
        {
            lock (queue) { queue.Add((Now + Math.Max(0, delayMs), seq++), action); Monitor.PulseAll(queue); }
        }
        public override void Post(SendOrPostCallback d, object state) => Enqueue(() => d(state));
        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsCurrentThread) { d(state); return; }
            using var done = new ManualResetEventSlim();
            Enqueue(() => { try { d(state); } finally { done.Set(); } });
            done.Wait();
        }
        public override SynchronizationContext CreateCopy() => this;

        /// <summary>Runs one message that is due; false when none is.</summary>
        bool RunOne()
        {
            Action action = null;
            lock (queue)
            {
                if (queue.Count > 0 && queue.Keys.First().due <= Now)
                {
                    var k = queue.Keys.First();
                    action = queue[k];
                    queue.Remove(k);
                }
            }
            if (action == null) return false;
            SetSynchronizationContext(this);
            action();
            return true;
        }

        void WaitForWork(long until)
        {
            lock (queue)
            {
                long wake = queue.Count > 0 ? Math.Min(until, queue.Keys.First().due) : until;
                int ms = (int)Math.Max(0, Math.Min(wake - Now, 50));
                if (ms > 0) Monitor.Wait(queue, ms);
            }
        }

        /// <summary>Runs the queue for the given time.</summary>
        public void RunFor(int ms)
        {
            long until = Now + ms;
            while (Now < until) { if (!RunOne()) WaitForWork(until); }
            while (RunOne()) { }
        }

        /// <summary>Runs until nothing has been due for quietMs (messages due later than that wait), or maxMs passes.</summary>
        public void RunUntilIdle(int quietMs = 1000, int maxMs = 60000)
        {
            long end = Now + maxMs, lastWork = Now;
            while (Now < end)
            {
                if (RunOne()) { lastWork = Now; continue; }
                if (Now - lastWork >= quietMs) return;
                WaitForWork(Math.Min(end, lastWork + quietMs));
            }
        }
    }
}

namespace AndroidHost
{
    /// <summary>What the screen shows at a moment, and the device's controls.</summary>
    public static class Device
    {
        public const int WidthPixels = 1080, HeightPixels = 1920;
        public const float Density = 3f;
        public static readonly List<Activity> Activities = new List<Activity>();
        public static readonly List<object> OpenWindows = new List<object>();
        public static readonly List<string> Toasts = new List<string>();
        public static readonly List<Intent> SentIntents = new List<Intent>();
        public static string LastToast => Toasts.LastOrDefault();
        public static Activity Current => Activities.LastOrDefault();
        public static object TopWindow => OpenWindows.LastOrDefault();
        public static Android.OS.Looper Looper => Android.OS.Looper.MainLooper;
        /// <summary>The app's own assembly, which holds CubeX.Resource and the activities.</summary>
        public static System.Reflection.Assembly App;
        /// <summary>The folder holding the app's resources and assets (the app's output folder).</summary>
        public static string AppDir;
        /// <summary>The app's data folder (shared preferences, files), from CUBEX_DATA_DIR.</summary>
        public static string DataDir;

        /// <summary>Makes the calling thread the UI thread and clears all state; dataDir overrides CUBEX_DATA_DIR.</summary>
        public static void Boot(System.Reflection.Assembly app, string dataDir = null)
        {
            App = app;
            AppDir = System.IO.Path.GetDirectoryName(app.Location);
            DataDir = dataDir ?? Environment.GetEnvironmentVariable("CUBEX_DATA_DIR")
                ?? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "cubex");
            System.IO.Directory.CreateDirectory(DataDir);
            Activities.Clear(); OpenWindows.Clear(); Toasts.Clear(); SentIntents.Clear();
            Android.Content.Res.Resources.Reset();
            Android.OS.Looper.Prepare();
            Application.Context = new Application();
        }

        /// <summary>Starts the activity marked MainLauncher, with optional extras, as the home screen does.</summary>
        public static void Launch(Type activity = null, Action<Intent> extras = null)
        {
            activity ??= App.GetTypes().First(t => t.GetCustomAttributes(typeof(ActivityAttribute), false).Cast<ActivityAttribute>().Any(a => a.MainLauncher));
            var intent = new Intent(Application.Context, activity);
            extras?.Invoke(intent);
            Application.Context.StartActivity(intent);
        }

        internal static void Start(Intent intent, Activity caller, int requestCode)
        {
            if (!Looper.IsCurrentThread) { Looper.Enqueue(() => Start(intent, caller, requestCode)); return; }
            if (intent.Component == null) { SentIntents.Add(intent); return; }
            var previous = Current;
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Attach(intent, caller, requestCode);
            Activities.Add(activity);
            previous?.DoPause();
            activity.DoCreate();
            if (previous != null && !previous.IsFinishing)
            {
                previous.DoStop();
                if (previous.NoHistory) previous.Finish();
            }
        }

        internal static void Finished(Activity activity)
        {
            if (!Looper.IsCurrentThread) { Looper.Enqueue(() => Finished(activity)); return; }
            bool top = activity == Current;
            if (!Activities.Remove(activity)) return;
            foreach (var w in OpenWindows.OfType<Dialog>().Where(d => d.Context == activity || d.Context is ContextThemeWrapper c && c.BaseContext == activity).ToList())
                OpenWindows.Remove(w);
            activity.DoDestroy(top);
            if (top && Current != null) Current.DoRestart(activity);
        }

        /// <summary>The back key: closes the top window (if it may be cancelled), else the activity handles it.</summary>
        public static void Back()
        {
            if (TopWindow is Dialog d) { if (d.Cancelable) d.Cancel(); return; }
            if (TopWindow != null) { OpenWindows.Remove(TopWindow); return; }
            Current?.OnBackPressed();
        }

        /// <summary>Every view with an id, the top window's first.</summary>
        public static IEnumerable<View> Views()
        {
            var roots = new List<View>();
            foreach (var w in OpenWindows.AsEnumerable().Reverse())
                if (w is Dialog d && d.ContentView != null) roots.Add(d.ContentView);
                else if (w is Android.Widget.PopupWindow p && p.ContentView != null) roots.Add(p.ContentView);
            if (Current?.ContentView != null) roots.Add(Current.ContentView);
            return roots.SelectMany(r => r.Descendants());
        }

        public static View Find(string idName)
        {
            int id = Android.Content.Res.Resources.IdOf("Id", idName);
            return Views().FirstOrDefault(v => v.Id == id && v.IsShown) ?? Views().FirstOrDefault(v => v.Id == id);
        }

        /// <summary>A finger down and up in the middle of the view, or a click where no touch listener takes it.</summary>
        public static void Tap(View v)
        {
            if (!v.DispatchTouch(MotionEventActions.Down) | !v.DispatchTouch(MotionEventActions.Up)) v.PerformClick();
        }
    }
}
