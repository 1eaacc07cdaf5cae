/*
 * Covers the start-up chain and the home screen's tabs, in-page links, internet check, back key
 * and error handling by driving the device through TestApp. Each test's constructor calls Reset
 * for fresh settings and a fresh folder. Start then launches either from the launcher, through
 * both splashes, or straight at HomeScreen. Assertions read the printed Output and Errors, the
 * device's activities and views found by their ids.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Android;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Xunit;
using static LorraNo.Tests.TestApp;

namespace LorraNo.Tests
{
    /// <summary>The start and the home screen's jobs, through the device.</summary>
    public class HomeJobsTests
    {
        public HomeJobsTests() => Reset();

        [Fact]
        public void StartShowsBothSplashesThenHomeWithContextAndCrashClientSet()
        {
            // From the launcher each splash hands over to the next. Single shows the splashes were
            // finished, leaving HomeScreen as the only activity.
            Start(fromLauncher: true);
            Assert.Equal("activity: FirstSplash\nactivity: SecondSplash\nactivity: HomeScreen\n", Output.ToString());
            Assert.IsType<HomeScreen>(Assert.Single(Device.Activities));
            // Start-up also stores the application as the shared context and gives the crash
            // client the device's id.
            Assert.Same(Device.Application, ApplicationContextProvider.getContext());
            Assert.Equal(Device.DeviceId, ApplicationContextProvider.BugsnagClient.DeviceId);
        }

        [Fact]
        public void HomePageAndLogoWithTheBottomRowSizedForFourButtons()
        {
            Start();
            Assert.Equal(Pages + "list_home.html", View<WebView>("webViewHome").Url);
            // When logged out, the bottom row holds four buttons, each 270 wide, with the left
            // arrow hidden and the calendar button gone.
            foreach (string button in new[] { "imgBtnNews", "imgBtnQuale", "imgBtnBottomLogin", "imgBtnPen" })
                Assert.Equal(270, View<ImageButton>(button).LayoutParameters.Width);
            Assert.Equal(ViewStates.Invisible, View<ImageView>("imgLeftArrow").Visibility);
            Assert.Equal(ViewStates.Gone, View<ImageButton>("imgBtnCalendar").Visibility);

            Run("tap imgBtnNews");
            // The logo leads back home from a tab: the News view is dropped and its button goes
            // back to the image it has on home.
            Run("tap imgTopLogo");
            string shown = Run("show");
            Assert.Contains("WebView webViewHome " + Pages + "list_home.html \"Home Benvenuti", shown);
            Assert.DoesNotContain("webViewContenutiGenerali", shown);
            Assert.Contains("imgBtnNews image tatonnewsseleted", shown);
        }

        [Fact]
        public void NewsAndQualeImpresaTabsShowTheirPageAndSelectTheirButton()
        {
            Start();
            Run("tap imgBtnNews");
            string shown = Run("show");
            Assert.Contains("WebView webViewContenutiGenerali " + Pages + "list_general.html \"News", shown);
            // Each tab sets images on both tab buttons and shows only its own web view.
            Assert.Contains("imgBtnNews image tatonnewshover", shown);
            Assert.Contains("imgBtnQuale image bqualehover", shown);
            Assert.DoesNotContain("webViewHome", shown);

            Run("tap imgBtnQuale");
            shown = Run("show");
            Assert.Contains("WebView webViewQualeImpresa " + Pages + "list_quale_impresa.html \"Quale Impresa", shown);
            Assert.Contains("imgBtnQuale image bquale2", shown);
            Assert.Contains("imgBtnNews image tatonnewsseleted", shown);
            Assert.DoesNotContain("webViewContenutiGenerali", shown);
        }

        [Fact]
        public void InPageLinksLoadInPlaceAndTheBackButtonStepsBack()
        {
            Start();
            Run("tap imgBtnNews");
            var web = View<WebView>("webViewContenutiGenerali");
            var back = View<ImageButton>("imgBtnBack");
            // A tweet link leaves the page as it is and keeps the back button hidden, so it is not
            // loaded in this view.
            Run("link webViewContenutiGenerali https://twitter.com/intent/tweet?text=Assemblea");
            Assert.Equal(Pages + "list_general.html", web.Url);
            Assert.Equal(ViewStates.Invisible, back.Visibility);

            // A relative page link loads in the same view and shows the back button. Tapping back
            // returns to the previous page and hides the button again.
            Run("link webViewContenutiGenerali list_home.html");
            Assert.Equal(Pages + "list_home.html", web.Url);
            Assert.Equal(ViewStates.Visible, back.Visibility);

            Run("tap imgBtnBack");
            Assert.Equal(Pages + "list_general.html", web.Url);
            Assert.Equal(ViewStates.Invisible, back.Visibility);
        }

        [Fact]
        public void WithoutConnectionTheTargetViewShowsTheMessagePage()
        {
            // With the check pointed where the stub does not listen, home and each tab tapped
            // afterwards show message.html instead of their own page.
            Environment.SetEnvironmentVariable("IGI_INTERNET_CHECK_URL", "http://127.0.0.1:1/");
            Start();
            Assert.Equal(Pages + "message.html", View<WebView>("webViewHome").Url);
            Run("tap imgBtnQuale");
            Assert.Contains("WebView webViewQualeImpresa " + Pages + "message.html", Run("show"));

            // A server that takes the connection and never answers: the check gives up on its own.
            var stalling = new TcpListener(IPAddress.Loopback, 0);
            // Accepted sockets are held open and never read, so the app's check waits on a
            // connection that never answers.
            stalling.Start();
            var held = new ConcurrentBag<Socket>();
            new Thread(() => { try { while (true) held.Add(stalling.AcceptSocket()); } catch (Exception) { } }) { IsBackground = true }.Start();
            void Release() { stalling.Stop(); foreach (Socket socket in held) socket.Close(); }
            // The timer releases the listener and sockets after 10 seconds even if an assertion
            // fails first, so the stalled connection does not outlive the test.
            using var release = new Timer(_ => Release(), null, 10000, Timeout.Infinite);
            Environment.SetEnvironmentVariable("IGI_INTERNET_CHECK_URL", "http://127.0.0.1:" + ((IPEndPoint)stalling.LocalEndpoint).Port + "/");
            var clock = Stopwatch.StartNew();
            Run("tap imgBtnNews");
            // The tap must return within 8 seconds, before the timer can release anything, so only
            // the check's own time limit can have ended the wait.
            Assert.InRange(clock.ElapsedMilliseconds, 0, 8000);
            Assert.Contains("WebView webViewContenutiGenerali " + Pages + "message.html", Run("show"));
            Release();
        }

        [Fact]
        public void BackClosesTheApp()
        {
            // Back on the home screen closes the app; the device prints that and marks itself
            // closed.
            Start();
            Assert.Equal("app closed\n", Run("back"));
            Assert.True(Device.Closed);
        }

        [Fact]
        public void AnErrorInAHandlerIsLoggedAndReportedAndTheAppGoesOn()
        {
            // Only loggedin.txt is written, without code.txt, so the member code stays empty. The
            // drop-down tap then ends in the NullReferenceException checked below.
            File.WriteAllText(TestApp.PrivateFile("loggedin.txt"), "loggedin");
            Start();
            Run("tap imgBtnPen");
            Run("tap lnLydropdownChoice");
            // The failure is written to the device log with the app's tag and a time, and reported
            // to the crash client with the device id, instead of ending the app.
            Assert.Contains("E/com.lorrano.app: Time:", Errors.ToString());
            Assert.Contains("Bugsnag Error (device " + Device.DeviceId + "): System.NullReferenceException", Errors.ToString());

            // The app still answers taps after the error.
            Run("tap imgBtnNews");
            Assert.Equal(ViewStates.Visible, View<WebView>("webViewContenutiGenerali").Visibility);
        }
    }
}
