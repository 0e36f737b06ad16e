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
        public bool ContainsKey(string key) => map.ContainsKey(key);
        public string GetString(string key) => Get(key) as string;
    }

    public class Handler : Java.Lang.Object
    {
        public Handler(Looper looper) { }
        public bool PostDelayed(Action action, long ms) { Looper.MainLooper.Enqueue(action, ms); return true; }
    }

    public enum BuildVersionCodes { N = 24, O = 26, Q = 29 }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Q;
        }
    }

    public class VibrationEffect : Java.Lang.Object
    {
        public static VibrationEffect CreateOneShot(long ms, int amplitude) => new VibrationEffect();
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
