using Android.Runtime;
using Android.Views;
using Android.Webkit;
using static CubeX.Settings;

namespace CubeX.Activities
{
    /// <summary>
    /// Watches the web view's console output to learn when the scripted cube has reached the user's
    /// scanned state, and sets the turn duration accordingly.
    /// </summary>
    public class StateMessenger : WebChromeClient
    {
        readonly SolveUI mContext;
        readonly WebView webView;

        /// <summary>The variable to broadcast when the cube reaches the passed into user defined cube state</summary>
        public bool Reached;
        public StateMessenger(SolveUI mContext, WebView webView)
        {
            Reached = false;
            this.mContext = mContext;
            this.webView = webView;
        }
        public override bool OnConsoleMessage(ConsoleMessage consoleMessage)
        {
            // While the tag is true the initial render check in InitLoader has not yet run, so
            // messages are passed through without being inspected.
            if ((bool)webView.Tag)
            {
                return base.OnConsoleMessage(consoleMessage);
            }
            // When the second character of CurrentMove is '2', the message is passed straight to the
            // base handler and never compared against the cube state.
            if (mContext.CurrentMove.Length > 1)
            {
                if (mContext.CurrentMove[1] == '2')
                {
                    return base.OnConsoleMessage(consoleMessage);
                }
            }
            string msg = consoleMessage.Message();
            if (msg.EndsWith("Liya"))
            {
                // The first 54 characters of the message are compared, lowercased, with the
                // 54-character CubeState. Any mismatch keeps the turn duration at zero.
                if (msg[0..54].ToLower() == new string(mContext.CubeState))
                {
                    // The text between index 55 and the first '>' must be exactly "0". Only then
                    // is the target treated as reached and the user's speed restored.
                    if (msg[55..msg.IndexOf('>')] == "0")
                    {
                        Reached = true;
                        webView.EvaluateJavascript("cube.setDuration(" + UserPeferences.CubeSpeedDuration + ");", null);
                    }
                    else
                    {
                        webView.EvaluateJavascript("cube.setDuration(0);", null);
                    }
                }
                else
                {
                    webView.EvaluateJavascript("cube.setDuration(0);", null);
                }
            }
            return base.OnConsoleMessage(consoleMessage);
        }
    }
}
