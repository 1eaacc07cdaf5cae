/*
 * Decides which links a WebView loads itself and which it hands to other apps, and enables the
 * screen's buttons once a page has loaded. The three buttons start disabled in the constructor.
 * OnPageFinished enables the first two after every load and leaves the third unchanged.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.Net;
using Android.Net.Http;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Newtonsoft.Json;

namespace LorraNo
{
    public class MyWebViewClient : WebViewClient
    {
        private readonly ImageButton btn1;
        private readonly ImageButton btn2;
        private readonly ImageButton btn3;
        private readonly WebView w;
        private readonly Context c;
        
        public MyWebViewClient(ImageButton btn1, ImageButton btn2, ImageButton btn3, Context ctx)
        {
            try
            {
                
                this.btn1 = btn1;
                this.btn2 = btn2;
                this.btn3 = btn3;
                this.c = ctx;
                btn1.Enabled = false;
                btn2.Enabled = false;
                btn3.Enabled = false;
            }
            catch (Exception ex)
            {
                ShareCode.Utils.writeToDeviceLog(ex);
            }
        }
        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            try
            {
                
                if (url.Contains("about:blank"))
                {
                    return false;
                }
                else if (url.Contains("facebook.com") && !url.Contains("www.facebook.com"))
                {
                    return false;
                }
                else
                {
                    Android.Net.Uri uri = Android.Net.Uri.Parse(url);
                    Intent intent = new Intent(Intent.ActionView, uri);
                    // Opens the URL in whatever app handles ACTION_VIEW and returns true so the
                    // WebView skips it. If StartActivity throws, the catch falls through to false
                    // and the WebView loads the URL itself.
                    c.StartActivity(intent);
                    return true;
                }
            }
            catch (Exception ex)
            {
                ShareCode.Utils.writeToDeviceLog(ex);
            }
            return false;
        }

        public override void OnPageFinished(WebView view, string url)
        {
            try
            {
                base.OnPageFinished(view, url);
                btn1.Enabled = true;
                btn2.Enabled = true;
            }
            catch (Exception ex)
            {
                ShareCode.Utils.writeToDeviceLog(ex);
            }
        }
        public override void OnReceivedSslError(WebView view, SslErrorHandler handler, SslError error)
        {
            try
            {
                base.OnReceivedSslError(view, handler, error);
                // Cancelling refuses the certificate, so a page with any SSL error stops loading
                // instead of proceeding.
                handler.Cancel();
            }
            catch (Exception ex)
            {
                ShareCode.Utils.writeToDeviceLog(ex);
            }
        }
    }
}
