// Plain stand-in for Android.OS: bundles, the handler on the UI looper, build version, AsyncTask.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> map = new Dictionary<string, object>();
        internal void Put(string key, object v) => map[key] = v;
        public object Get(string key) => map.TryGetValue(key, out var v) ? v : null;
        public ICollection<string> KeySet() => map.Keys;
        public bool ContainsKey(string key) => map.ContainsKey(key);
        public string GetString(string key) => Get(key) as string;
        public string GetString(string key, string def) => Get(key) as string ?? def;
        public bool GetBoolean(string key, bool def = false) => Get(key) is bool b ? b : def;
        public int GetInt(string key, int def = 0) => Get(key) is int i ? i : def;
        public void PutString(string key, string v) => Put(key, v);
        public void PutBoolean(string key, bool v) => Put(key, v);
        public void PutInt(string key, int v) => Put(key, v);
        public int Size() => map.Count;
        public bool IsEmpty => map.Count == 0;
    }

    public class Handler : Java.Lang.Object
    {
        public Handler() { }
        public Handler(Looper looper) { }
        public bool Post(Action action) { Looper.MainLooper.Enqueue(action); return true; }
        public bool PostDelayed(Action action, long ms) { Looper.MainLooper.Enqueue(action, ms); return true; }
        public bool Post(Java.Lang.IRunnable r) => Post(r.Run);
        public bool PostDelayed(Java.Lang.IRunnable r, long ms) => PostDelayed(r.Run, ms);
        public void RemoveCallbacksAndMessages(Java.Lang.Object token) { }
    }

    public enum BuildVersionCodes { Kitkat = 19, Lollipop = 21, M = 23, N = 24, O = 26, P = 28, Q = 29 }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Q;
            public static string Release => "10";
        }
        public static string Model => "CubeX stand-in";
        public static string Manufacturer => "stand-in";
    }

    public class VibrationEffect : Java.Lang.Object
    {
        public const int DefaultAmplitude = -1;
        public static VibrationEffect CreateOneShot(long ms, int amplitude) => new VibrationEffect();
    }

    public static class SystemClock
    {
        public static long UptimeMillis() => Environment.TickCount64;
        public static long ElapsedRealtime() => Environment.TickCount64;
    }

    /// <summary>Runs DoInBackground on a worker thread and OnPostExecute on the UI looper.</summary>
    public abstract class AsyncTask : Java.Lang.Object
    {
        protected abstract Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params);
        protected virtual void OnPreExecute() { }
        protected virtual void OnPostExecute(Java.Lang.Object result) { }
        public AsyncTask Execute(params Java.Lang.Object[] @params)
        {
            OnPreExecute();
            var looper = Looper.MainLooper;
            Task.Run(() =>
            {
                Java.Lang.Object r = null;
                try { r = DoInBackground(@params); }
                finally { looper.Enqueue(() => OnPostExecute(r)); }
            });
            return this;
        }
    }
}
