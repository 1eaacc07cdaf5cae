/*
 * Keeps a WebView's back button in step with its history and stops the view from following two
 * kinds of links. After each page load the button shows only if the view can go back; Invisible,
 * unlike Gone, keeps the button's space in the layout.
 */
using System;
using Android.Net;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace LorraNo
{
    public class GoBackWebClient : WebViewClient
    {
        private readonly ImageButton btnBack;
        public GoBackWebClient(ImageButton _btnBack)
        {
            try
            {
                btnBack = _btnBack;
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
                if (url.Contains("twitter.com/intent") || url.Contains("www.facebook.com"))
                {
                    return true;
                }
                else
                {
                    return false;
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
                btnBack.Visibility = view.CanGoBack() ? ViewStates.Visible : ViewStates.Invisible;
            }
            catch (Exception ex)
            {
                ShareCode.Utils.writeToDeviceLog(ex);
            }
            
        }

    }
}
