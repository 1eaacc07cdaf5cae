/*
 * Sends every link followed inside a WebView out to other apps and keeps a back button in step
 * with the view's history. ShouldOverrideUrlLoading turns each URL into an ACTION_VIEW intent and
 * returns true, so the WebView does not follow the link itself. After each load, the back button
 * shows only when CanGoBack is true.
 */
using System;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace LorraNo
{
    public class MyWebViewClientCalendar : WebViewClient
    {
        private readonly ImageButton btnBack;
        private Context c;
        
        public MyWebViewClientCalendar(ImageButton _btnBack, Context c)
        {
            try
            {
                btnBack = _btnBack;
                this.c = c;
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
                Android.Net.Uri uri = Android.Net.Uri.Parse(url);
                Intent intent = new Intent(Intent.ActionView, uri);
                c.StartActivity(intent);
                // If StartActivity throws, for example when no app handles the URL, the catch
                // falls through to false and the WebView loads the page itself.
                return true;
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
                btnBack.Visibility = view.CanGoBack() ? ViewStates.Visible : ViewStates.Invisible;
            }
            catch (Exception ex)
            {
                ShareCode.Utils.writeToDeviceLog(ex);
            }
            
        }
    }
}
