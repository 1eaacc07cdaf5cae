/*
 * Shows a WebView's full-screen content, such as a video switched to full screen, in a separate
 * frame, then puts the normal layout back afterwards. OnShowCustomView stores the view and
 * callback, moves visibility from the main content and the content frame to the target frame, and
 * frees the screen orientation. OnHideCustomView undoes those steps and locks the screen to
 * portrait. The two calls must pair up, because hiding relies on the view and callback saved by
 * showing.
 */
using System;
using Android.Webkit;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using static Android.Content.ClipData;
using Android.Content.Res;

namespace LorraNo
{
    public class MyChromeClient : WebChromeClient
    {
        private ICustomViewCallback mCustomViewCallback;
        private FrameLayout mTargetView;
        /// <summary>
        /// Set by OnShowCustomView and cleared by OnHideCustomView; because it is public, other
        /// code can read it to tell whether full-screen content is showing.
        /// </summary>
        public View mCustomView;
        private FrameLayout mContentView;
        private LinearLayout lnLyMainContent;
        private HomeScreen hs;

        public MyChromeClient(FrameLayout mContentView, FrameLayout mTargetView, LinearLayout lnLyMainContent, HomeScreen hs)
        {
            this.mContentView = mContentView;
            this.mTargetView = mTargetView;
            this.lnLyMainContent = lnLyMainContent;
            this.hs = hs;
        }

        public override void OnShowCustomView(View view, ICustomViewCallback callback)
        {
            try
            {
                base.OnShowCustomView(view, callback);
                mCustomViewCallback = callback;
                mTargetView.AddView(view);
                mCustomView = view;
                lnLyMainContent.Visibility = ViewStates.Gone;
                mContentView.Visibility = ViewStates.Gone;
                mTargetView.Visibility = ViewStates.Visible;
                // BringToFront makes the target frame draw above its siblings, so the full-screen
                // view is not covered.
                mTargetView.BringToFront();
                hs.RequestedOrientation = ScreenOrientation.Unspecified;
            }
            catch (Exception ex)
            {
                ShareCode.Utils.writeToDeviceLog(ex);
            }
            
        }

        public override void OnHideCustomView()
        {
            try
            {
                base.OnHideCustomView();
                // Guards against a hide call with nothing shown, such as a second call in a row.
                if (mCustomView == null)
                    return;
                mCustomView.Visibility = ViewStates.Gone;
                mTargetView.RemoveView(mCustomView);
                mCustomView = null;
                mTargetView.Visibility = ViewStates.Gone;
                // Tells the WebView that its full-screen view has been removed, using the callback
                // saved when the view was shown.
                mCustomViewCallback.OnCustomViewHidden();
                lnLyMainContent.Visibility = ViewStates.Visible;
                mContentView.Visibility = ViewStates.Visible;
                hs.RequestedOrientation = ScreenOrientation.Portrait;
            }
            catch (Exception ex)
            {
                ShareCode.Utils.writeToDeviceLog(ex);
            }
            
        }

    }
}
