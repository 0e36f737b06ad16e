// Plain stand-in for Android.App: activities with their lifecycle run by AndroidHost.Device, dialogs
// recorded as open windows, the application context.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidHost;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public string Name { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class MetaDataAttribute : Attribute
    {
        public MetaDataAttribute(string name) { Name = name; }
        public string Name { get; }
        public string Resource { get; set; }
    }

    public enum Result { Canceled = 0 }

    public class Application : ContextWrapper
    {
        public static Context Context { get; internal set; }
        public Application() : base(null) { }
    }

    public class Activity : ContextThemeWrapper
    {
        public Activity() : base(null, 0) { Window = new Window(this); }
        public Intent Intent { get; set; }
        public bool IsFinishing { get; private set; }
        public bool IsDestroyed { get; private set; }
        public View ContentView { get; private set; }
        public Window Window { get; }
        public ActionBar ActionBar { get; } = new ActionBar();
        public ScreenOrientation RequestedOrientation { get; set; }
        public override LayoutInflater LayoutInflater => new LayoutInflater(this);
        public override Context ApplicationContext => Application.Context;
        internal bool NoHistory => GetType().GetCustomAttributes(typeof(ActivityAttribute), false).Cast<ActivityAttribute>().Any(a => a.NoHistory);
        Activity caller;
        int requestCode = -1;
        Result resultCode = Result.Canceled;
        Intent resultData;
        bool resumed;

        internal void Attach(Intent intent, Activity caller, int requestCode) { Intent = intent; this.caller = caller; this.requestCode = requestCode; }

        internal void DoCreate() { OnCreate(null); OnStart(); OnPostCreate(null); resumed = true; OnResume(); if (ContentView != null) Window.Decor.FireLayout(); }
        internal void DoPause() { if (resumed) { resumed = false; OnPause(); } }
        internal void DoStop() { OnStop(); }
        internal void DoRestart(Activity from)
        {
            if (from.requestCode >= 0 && from.caller == this) OnActivityResult(from.requestCode, from.resultCode, from.resultData);
            OnRestart(); OnStart(); resumed = true; OnResume();
        }
        internal void DoDestroy(bool top) { DoPause(); if (top) OnStop(); IsDestroyed = true; OnDestroy(); }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnPostCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnBackPressed() => Finish();
        public virtual void OnWindowFocusChanged(bool hasFocus) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }

        public virtual void SetContentView(int layoutResID) => SetContentView(LayoutInflater.Inflate(layoutResID, null));
        public virtual void SetContentView(View view)
        {
            ContentView = view;
            Window.SetContentView(view);
        }
        public View FindViewById(int id) => ContentView?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            Device.Finished(this);
        }
        public override void StartActivity(Intent intent) => Device.Start(intent, this, -1);
        public void RunOnUiThread(Action action)
        {
            if (Looper.MainLooper.IsCurrentThread) action(); else Looper.MainLooper.Enqueue(action);
        }
        /// <summary>
        /// Always false in this stub, whereas Android returns true after the user has denied the
        /// permission once.
        /// </summary>
        public bool ShouldShowRequestPermissionRationale(string permission) => false;
        /// <summary>
        /// Grants every permission at once, without a prompt, and delivers the result later on the
        /// main looper; Android shows a dialog, and the user may deny it.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode) =>
            Looper.MainLooper.Enqueue(() => OnRequestPermissionsResult(requestCode, permissions, permissions.Select(_ => Permission.Granted).ToArray()));

        public class WindowManagerStub
        {
            public Display DefaultDisplay { get; } = new Display();
        }
    }

    public class ActionBar
    {
        public bool IsShowing { get; private set; } = true;
        public void Hide() => IsShowing = false;
    }

    /// <summary>A window over the activity; Show records it with the device, Dismiss drops it.</summary>
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        public Dialog(Context context) { Context = context; Window = new Window(context); }
        public Context Context { get; }
        public Window Window { get; }
        public View ContentView => Window.Decor.ChildCount > 0 ? Window.Decor.GetChildAt(0) : null;
        public bool IsShowing { get; private set; }
        public bool Cancelable { get; private set; } = true;
        public event EventHandler DismissEvent;
        IDialogInterfaceOnDismissListener dismissListener;
        public void SetContentView(View v) => Window.SetContentView(v);
        public void SetCancelable(bool b) => Cancelable = b;
        public virtual void Show()
        {
            if (IsShowing) return;
            BeforeShow();
            IsShowing = true;
            Device.OpenWindows.Add(this);
            Window.Decor.FireLayout();
        }
        protected virtual void BeforeShow() { }
        public virtual void Dismiss()
        {
            // As on Android, it may be called from any thread: it then runs on the UI thread.
            if (!Looper.MainLooper.IsCurrentThread) { Looper.MainLooper.Enqueue(Dismiss); return; }
            if (!IsShowing) return;
            IsShowing = false;
            Device.OpenWindows.Remove(this);
            DismissEvent?.Invoke(this, EventArgs.Empty);
            dismissListener?.OnDismiss(this);
        }
        /// <summary>
        /// Cancel only dismisses here; Android's cancel also notifies an OnCancel listener, which
        /// this stub does not have.
        /// </summary>
        public void Cancel() => Dismiss();
    }

    public class AlertDialog : Dialog
    {
        public AlertDialog(Context context) : base(context) { }
        internal string Message;
        public void SetMessage(string message) => Message = message;
        public void SetView(View v) => SetContentView(v);

        public class Builder
        {
            readonly Context context;
            readonly AlertDialog dialog;
            bool cancelable = true;
            public Builder(Context context) { this.context = context; dialog = new AlertDialog(context); }
            public Builder SetView(View v) { dialog.SetView(v); return this; }
            public Builder SetCancelable(bool b) { cancelable = b; return this; }
            public AlertDialog Create() { dialog.SetCancelable(cancelable); return dialog; }
        }
    }

    public enum ProgressDialogStyle { Spinner = 0 }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
        public bool Indeterminate { get; set; }
        /// <summary>
        /// The style is ignored in this stub, unlike Android, which switches between spinner and
        /// bar.
        /// </summary>
        public void SetProgressStyle(ProgressDialogStyle style) { }
    }
}
