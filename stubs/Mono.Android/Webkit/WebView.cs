// Stand-in for Android.Webkit (WebView, WebViewClient, WebSettings, CookieManager,
// JavascriptInterface) in Mono.Android: loading a page prints "[web] URL" and tells the client it
// finished; no page is fetched or run (the device calls a page's bridge in its stead).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JavascriptInterfaceAttribute : Attribute { }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public string UserAgentString { get; set; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageFinished(WebView view, string url) { }
    }

    public class CookieManager : Java.Lang.Object
    {
        public static CookieManager Instance { get; } = new CookieManager();
        /// <summary>No page runs here, so no site sets a cookie: "" for every URL.</summary>
        public string GetCookie(string url) => "";
    }

    public class WebView : ViewGroup
    {
        WebViewClient client;
        readonly Dictionary<string, Java.Lang.Object> interfaces = new Dictionary<string, Java.Lang.Object>();

        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }
        public static void SetWebContentsDebuggingEnabled(bool enabled) { }
        public void SetWebViewClient(WebViewClient client) { this.client = client; }
        public void AddJavascriptInterface(Java.Lang.Object obj, string interfaceName) { interfaces[interfaceName] = obj; }

        /// <summary>
        /// Stand-in only (the device's `web ID call`): the page's script calls a [JavascriptInterface]
        /// method ("Bridge.Method", or Method of any bridge) with string arguments, on a thread of its
        /// own as a browser does. False when no bridge has it.
        /// </summary>
        public bool CallJavascriptInterface(string function, params string[] args)
        {
            int dot = function.LastIndexOf('.');
            foreach (var bridge in interfaces)
            {
                if (dot > 0 && bridge.Key != function.Substring(0, dot)) continue;
                var method = bridge.Value.GetType().GetMethods().FirstOrDefault(m => m.Name == function.Substring(dot + 1)
                    && m.IsDefined(typeof(JavascriptInterfaceAttribute), false) && m.GetParameters().Length == args.Length);
                if (method == null) continue;
                var values = method.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                var script = new System.Threading.Thread(() => DeviceHost.Safely(() => method.Invoke(bridge.Value, values)));
                script.Start();
                script.Join();
                return true;
            }
            return false;
        }

        public void LoadUrl(string url) => Open(url);

        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl) => Open(baseUrl ?? "about:blank");

        void Open(string url)
        {
            Url = url;
            DeviceHost.Print("web", url);
            Android.OS.Looper.MainLooper.Post(() =>
            {
                client?.OnPageFinished(this, url);
            });
        }

        public override string DumpState => Url == null ? null : "url " + Url;
    }
}
