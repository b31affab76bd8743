// Stand-in for Mono.Android (Android.Webkit.WebView, WebSettings, WebViewClient): a web view that keeps
// the URL it was asked to load and tells its client OnPageStarted/OnPageFinished on the UI thread;
// no page is fetched or shown.
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
    public class WebView : ViewGroup
    {
        private WebViewClient _client;
        private bool _destroyed;

        public WebView(Context context)
            : base(context)
        {
            Settings = new WebSettings();
        }

        public WebView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Settings = new WebSettings();
        }

        protected WebView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            Settings = new WebSettings();
        }

        public WebSettings Settings { get; private set; }

        /// <summary>
        /// Url holds the URL exactly as passed to LoadUrl and is set at once; Android's WebView
        /// reports the loaded page's URL, which can differ after a redirect.
        /// </summary>
        public string Url { get; private set; }

        public void SetWebViewClient(WebViewClient client)
        {
            _client = client;
        }

        public void LoadUrl(string url)
        {
            if (_destroyed || url == null)
            {
                return;
            }
            Url = url;
            Post(() =>
            {
                if (_destroyed || _client == null || Url != url)
                {
                    return;
                }
                _client.OnPageStarted(this, url, null);
                _client.OnPageFinished(this, url);
            });
        }

        public void Destroy()
        {
            _destroyed = true;
        }
    }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
        }

        public virtual void OnPageFinished(WebView view, string url)
        {
        }
    }
}
