// Plain stand-in for Android.Webkit: the WebView records the URL it loads and the scripts it is given,
// and answers EvaluateJavascript's callback on the UI thread; it runs no JavaScript (the 3D cube page is
// a renderer, not rebuilt).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
    public interface IValueCallback { void OnReceiveValue(Java.Lang.Object value); }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageFinished(WebView view, string url) { }
    }

    /// <summary>No JavaScript runs, so the WebView never makes one.</summary>
    public class ConsoleMessage : Java.Lang.Object
    {
        public string Message() => "";
    }

    public class WebChromeClient : Java.Lang.Object
    {
        public virtual bool OnConsoleMessage(ConsoleMessage consoleMessage) => false;
        public virtual void OnProgressChanged(WebView view, int newProgress) { }
    }

    public class WebView : ViewGroup
    {
        public WebView(Context c, IAttributeSet a) : base(c, a) { }
        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }
        public readonly List<string> Scripts = new List<string>();
        public WebViewClient Client { get; private set; }
        public WebChromeClient ChromeClient { get; private set; }
        public void SetWebViewClient(WebViewClient c) => Client = c;
        public void SetWebChromeClient(WebChromeClient c) => ChromeClient = c;
        /// <summary>Records the URL and reports the page finished, as a loaded page would.</summary>
        public void LoadUrl(string url)
        {
            Url = url;
            Post(() => { Client?.OnPageFinished(this, url); ChromeClient?.OnProgressChanged(this, 100); });
        }
        /// <summary>Records the script; the callback gets null (no JavaScript runs) on the UI thread.</summary>
        public void EvaluateJavascript(string script, IValueCallback callback)
        {
            Scripts.Add(script);
            if (callback != null) Post(() => callback.OnReceiveValue(null));
        }
        public void SetBackgroundColor(int c) { }
    }
}
