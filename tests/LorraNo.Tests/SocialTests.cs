/*
 * Exercises the members' social screen, the full-screen video and the calendar. The constructor
 * runs Reset and then StartLoggedIn, so every test begins logged in as member 4711 with a fresh
 * folder. Taps go through the device. Results are read from the web views' addresses and generated
 * HTML, from the views' images and states, and from the intents the device prints for links that
 * leave the app.
 */
using Android;
using Android.Content.PM;
using Android.Net.Http;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Xunit;
using static LorraNo.Tests.TestApp;

namespace LorraNo.Tests
{
    /// <summary>Social feeds, full-screen video and the calendar, through the device, logged in.</summary>
    public class SocialTests
    {
        public SocialTests()
        {
            Reset();
            StartLoggedIn();
        }

        [Fact]
        public void TwitterShowsTheActiveHashtagsAndThePickerSwitchesThem()
        {
            // The Twitter view gets HTML generated for the chosen hashtag, loaded with the twitter
            // asset folder as its base address.
            Run("tap imgBtnPen");
            var twitter = View<WebView>("webTwitter");
            Assert.Equal("file:///android_asset/project_mobile.dev/twitter/", twitter.Url);
            Assert.Contains("<h1>Tweet #GiovaniImprenditori</h1>", twitter.Html);
            Assert.Equal("#GiovaniImprenditori", View<TextView>("txttwitterChoice").Text);

            Run("tap lnLydropdownChoice");
            // The picker lists the hashtags by index. Picking one rebuilds the HTML, where the
            // ampersand is escaped, while the label shows it as typed.
            Assert.EndsWith("drop-down:\n  0 #GiovaniImprenditori\n  1 #MyGI & Friends\n", Run("show"));
            Run("pick 1");
            Assert.Contains("<h1>Tweet #MyGI &amp; Friends</h1>", twitter.Html);
            Assert.Equal("#MyGI & Friends", View<TextView>("txttwitterChoice").Text);

            // Leaving for YouTube and coming back resets the feed to the first hashtag and shows
            // the picker again.
            Run("tap btnYoutube");
            Run("tap btnTwitter");
            Assert.Contains("<h1>Tweet #GiovaniImprenditori</h1>", twitter.Html);
            Assert.Equal(ViewStates.Visible, View<LinearLayout>("lnLydropdownChoice").Visibility);
        }

        [Fact]
        public void YoutubeAndFacebookLoadIntoTheVideoViewOnceTheButtonsAreEnabled()
        {
            Run("tap imgBtnPen");
            // The button for the feed on screen is disabled, so the tap is refused with just that
            // line, while YouTube stays enabled.
            Assert.Equal("disabled: btnTwitter\n", Run("tap btnTwitter"));
            Assert.True(View<ImageButton>("btnYoutube").Enabled);

            Run("tap btnYoutube");
            var video = View<WebView>("webYoutube");
            // YouTube loads the multimedia page into the video view, marks its own button and
            // enables Twitter again.
            Assert.Equal("file:///android_asset/project_mobile.dev/test/multimedia.html", video.Url);
            Assert.Equal("btnyoutubesocialhover", View<ImageButton>("btnYoutube").Image);
            Assert.True(View<ImageButton>("btnTwitter").Enabled);

            Run("tap btnFacebook");
            // Facebook loads its outside page into the same video view and hides both the picker
            // and the Twitter view.
            Assert.Equal("http://www.webhost.example/social_quaveNia/facebook.html", video.Url);
            Assert.Equal(ViewStates.Gone, View<LinearLayout>("lnLydropdownChoice").Visibility);
            Assert.Equal(ViewStates.Gone, View<WebView>("webTwitter").Visibility);
        }

        [Fact]
        public void SocialLinksOpenOutsideAppsButBlankAndFacebookPagesLoadInPlace()
        {
            Run("tap imgBtnPen");
            Run("tap btnYoutube");
            var video = View<WebView>("webYoutube");
            Assert.Equal("intent: android.intent.action.VIEW https://www.youtube.com/watch?v=assemblea\n", Run("link webYoutube https://www.youtube.com/watch?v=assemblea"));
            Assert.EndsWith("multimedia.html", video.Url);
            Assert.Equal("intent: android.intent.action.VIEW https://www.facebook.com/sample.profile\n", Run("link webYoutube https://www.facebook.com/sample.profile"));
            Run("link webYoutube https://m.facebook.com/sample.profile");
            Assert.Equal("https://m.facebook.com/sample.profile", video.Url);
            Run("link webYoutube about:blank");
            Assert.Equal("about:blank", video.Url);

            // An SSL error is cancelled rather than let through.
            var handler = new SslErrorHandler();
            video.Client.OnReceivedSslError(video, handler, new SslError());
            Assert.True(handler.Cancelled);
        }

        [Fact]
        public void FullScreenVideoShowsInItsContainerUntilBack()
        {
            Run("tap imgBtnPen");
            Run("tap btnYoutube");
            Run("fullscreen webYoutube");
            var container = View<FrameLayout>("target_view");
            // While in full screen, only the target container is shown. It holds the one custom
            // view, and the orientation is left unspecified.
            Assert.Equal("FrameLayout target_view\n", Run("show"));
            Assert.Single(container.Children);
            Assert.Equal(ScreenOrientation.Unspecified, Android.Device.Current.RequestedOrientation);

            // The first back only hides the custom view, bringing back the main content and
            // portrait orientation. Only a second back closes the app.
            Assert.Equal("custom view hidden\n", Run("back"));
            Assert.Empty(container.Children);
            Assert.Equal(ViewStates.Visible, View<LinearLayout>("lnLyMainContent").Visibility);
            Assert.Equal(ScreenOrientation.Portrait, Android.Device.Current.RequestedOrientation);
            Assert.Equal("app closed\n", Run("back"));
        }

        [Fact]
        public void CalendarCarriesTheMemberCodeAndSendsItsLinksOut()
        {
            Run("tap imgBtnCalendar");
            var calendar = View<WebView>("webViewCalendar");
            Assert.Equal("file:///android_asset/project_mobile.dev/test/", calendar.Url);
            // The calendar's HTML carries the member code from code.txt as a script variable.
            Assert.Contains("var idUtente = '4711';", calendar.Html);

            // Calendar links go out as intents, and both the page and the hidden back button stay
            // as they were.
            Assert.Equal("intent: android.intent.action.VIEW https://calendar.example/eventi?mese=12\n", Run("link webViewCalendar https://calendar.example/eventi?mese=12"));
            Assert.Equal("file:///android_asset/project_mobile.dev/test/", calendar.Url);
            Assert.Equal(ViewStates.Invisible, View<ImageButton>("imgBtnBack").Visibility);

            // News, then the calendar before News' internet check has ended: each page goes to its own view.
            View<ImageButton>("imgBtnNews").PerformClick();
            View<ImageButton>("imgBtnCalendar").PerformClick();
            // Both views are clicked directly and the device settles only once, so the calendar
            // tap lands while News' check is still pending. Each page must still end up in its own
            // view.
            Device.Settle();
            Assert.Equal(Pages + "list_general.html", View<WebView>("webViewContenutiGenerali").Url);
            Assert.Contains("var idUtente = '4711';", calendar.Html);
        }
    }
}
