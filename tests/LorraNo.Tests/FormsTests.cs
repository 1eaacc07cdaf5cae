/*
 * Drives login, the members' content, registration and feedback through device commands, as a user
 * would. xUnit builds a new instance for each test, so the constructor's Reset gives every test
 * fresh server settings, a new private folder and an empty member code before Start or
 * StartLoggedIn launches the app. Run returns only what the device printed for that one command.
 * Where a helper discards that result, the checks read the whole Output instead. Mails are read
 * back from the replacement server's outbox with LastMail, and the login state from loggedin.txt
 * and code.txt in the private folder.
 */
using System;
using System.IO;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using ShareCode;
using Xunit;
using static LorraNo.Tests.TestApp;

namespace LorraNo.Tests
{
    /// <summary>Login, members' content, start while logged in, register and feedback, through the device.</summary>
    public class FormsTests
    {
        public FormsTests() => Reset();

        /// <summary>
        /// Its Run results are thrown away, so callers look for a resulting toast in Output as a
        /// whole.
        /// </summary>
        static void Login(string user, string password)
        {
            Run("type txtuser " + user);
            Run("type txtPassword " + password);
            Run("tap btnLogin");
        }

        [Fact]
        public void AMemberLogsInToTheMembersContent()
        {
            Start();
            Run("tap imgBtnBottomLogin");
            Login("mario.rossi@example.com", "Segreto1");
            string shown = Run("show");
            // Login leads straight into the members' content: show lists its layout, the
            // Presidenza page and the calendar and feedback buttons in the bottom row, and the
            // calendar button is gone on the logged-out home.
            Assert.Contains("  RelativeLayout viewSpecialContent\n", shown);
            Assert.Contains("WebView webViewPrezidenza " + Pages + "list_special.html", shown);
            // Width 246 here, against 270 on the logged-out home, shows the row was resized for
            // the extra buttons; the left arrow and the scroll view's margins are set up with it.
            Assert.Contains("ImageButton imgBtnCalendar image btncalendarseleted width 246", shown);
            Assert.Contains("ImageButton imgBtnFeedBack image btnfeedbackseleted width 246", shown);
            Assert.Contains("ImageView imgLeftArrow width 40", shown);
            Assert.Contains("HorizontalScrollView horizontalScrollView1 margins 48,0,48,0", shown);
            Assert.Contains("ImageButton imgBtnNews image tatonnewsseleted width 246", shown);
            // These are the same two files StartLoggedIn writes, so the other tests' logged-in
            // start matches what a real login leaves behind.
            Assert.True(File.Exists(PrivateFile("loggedin.txt")));
            Assert.Equal("4711", File.ReadAllText(PrivateFile("code.txt")));

            // Once logged in, the pen opens the social screen rather than the register form, with
            // the first hashtag the stub serves for code 4711 already chosen.
            Run("tap imgBtnPen");
            Assert.Equal("#GiovaniImprenditori", View<TextView>("txttwitterChoice").Text);
        }

        [Fact]
        public void LoginChecksTheFormTheAnswerAndTheConnection()
        {
            Start();
            Run("tap imgBtnBottomLogin");
            // Each tap checks one thing at a time: an empty user comes first and is flagged with a
            // red hint, not a toast.
            Run("tap btnLogin");
            Assert.Contains("EditText txtuser hint \"Insert user name\" red", Run("show"));
            Run("type txtuser mario.rossi");
            // Assert.Equal on Run's result proves the toast is the only output of the tap, so a
            // malformed address stops the login before any request.
            Assert.Equal("toast: Please enter a valid email address.\n", Run("tap btnLogin"));
            Run("type txtuser mario.rossi@example.com");
            // With a valid address but no password, the password hint is the next one flagged.
            Run("tap btnLogin");
            Assert.Contains("EditText txtPassword hint \"Insert password\" red", Run("show"));
            // For a wrong password the stub answers code_auth 0, which the app turns into this
            // toast without writing the login file.
            Login("mario.rossi@example.com", "Sbagliata");
            Assert.Contains("toast: Username / password combination provided is incorrect.\n", Output.ToString());
            Assert.False(File.Exists(PrivateFile("loggedin.txt")));

            // Only the internet check is moved, to a loopback port the stub does not serve, so
            // with the right credentials still typed the refusal can come only from the connection
            // test.
            Environment.SetEnvironmentVariable("IGI_INTERNET_CHECK_URL", "http://127.0.0.1:1/");
            Login("mario.rossi@example.com", "Segreto1");
            // EndsWith makes this toast the last thing printed, and the login form's container
            // stays on screen.
            Assert.EndsWith("toast: No internet connection !\n", Output.ToString());
            Assert.Equal(ViewStates.Visible, View<RelativeLayout>("reLyViewLoginContainer").Visibility);
        }

        [Fact]
        public void MembersContentSwitchesBetweenPresidenzaAndEventi()
        {
            // When logged in, the login button opens the members' content directly, on the
            // Presidenza page.
            StartLoggedIn();
            Run("tap imgBtnBottomLogin");
            Assert.Equal(Pages + "list_special.html", View<WebView>("webViewPrezidenza").Url);

            // Each tab swaps both buttons' images and its page, and DoesNotContain shows only one
            // of the two web views is on screen at a time.
            Run("tap btnEventi");
            string shown = Run("show");
            Assert.Contains("ImageButton btnEventi image eventiseleted", shown);
            Assert.Contains("ImageButton btnPrezidenta image prezidenzahover", shown);
            Assert.Contains("WebView webViewEventi " + Pages + "list_special_others.html", shown);
            Assert.DoesNotContain("webViewPrezidenza", shown);

            Run("tap btnPrezidenta");
            shown = Run("show");
            Assert.Contains("ImageButton btnPrezidenta image prezidenzaseleted", shown);
            Assert.Contains("WebView webViewPrezidenza " + Pages + "list_special.html", shown);
            Assert.DoesNotContain("webViewEventi", shown);
        }

        [Fact]
        public void StartingAgainWithTheLoginFilesStartsLoggedIn()
        {
            // Reset emptied CODE_AUTO, so this 4711 can only come from the app reading code.txt at
            // start.
            StartLoggedIn();
            Assert.Equal("4711", Utils.CODE_AUTO);
            string shown = Run("show");
            // The member buttons are shown and the login and pen buttons take their hover images,
            // all without any login step.
            Assert.Contains("ImageButton imgBtnBottomLogin image iconloginpersonahover width 246", shown);
            Assert.Contains("ImageButton imgBtnPen image iconsocialhover width 246", shown);
            Assert.Contains("ImageButton imgBtnCalendar image btncalendarseleted", shown);
            Assert.Contains("ImageButton imgBtnFeedBack image btnfeedbackseleted", shown);

            Run("tap imgBtnPen");
            Assert.Equal("#GiovaniImprenditori", View<TextView>("txttwitterChoice").Text);
        }

        [Fact]
        public void RegisterMailsThePickedProvince()
        {
            // When logged out, the pen opens the registration form.
            Start();
            Run("tap imgBtnPen");
            Run("type txtRegisterNome Mario");
            Run("type txtRegisterCognome Rossi");
            Run("type txtRegisterAzienda Rossi Srl");
            Run("type txtRegisterEmail mario.rossi@example.com");
            // The province row opens a drop-down that show prints as index and name. Pick 8
            // chooses Bari and closes the list again.
            Run("tap relLyTerritoriale");
            string shown = Run("show");
            Assert.Contains("drop-down:\n  0 Abruzzo\n", shown);
            Assert.Contains("  8 Bari\n", shown);
            Run("pick 8");
            Assert.Equal("Bari", View<TextView>("txtRegisterTerritoriale").Text);
            Assert.DoesNotContain("drop-down:", Run("show"));

            Assert.Contains("toast: Register with success\n", Run("tap btnRegister"));
            // LastMail takes the newest outbox file, since the stub names each file by time
            // followed by a running count.
            string mail = LastMail();
            // The header is checked as the stub's Send writes it: the recipient, then the typed
            // name and email as the sender.
            Assert.StartsWith("To: office009@association.example\nFrom: Mario Rossi <mario.rossi@example.com>\nSubject: Registrazione", mail);
            // The body is HTML: the entity is kept as written and each field ends with a line
            // break tag.
            Assert.Contains("SOCIET&Agrave;: Rossi Srl<br>EMAIL: mario.rossi@example.com<br>TERRITORIALE: Bari<br>", mail);
        }

        [Fact]
        public void RegisterChecksEachFieldAndReportsARefusedMail()
        {
            Start();
            Run("tap imgBtnPen");
            (string field, string text, string hint)[] steps =
            {
                ("txtRegisterNome", "Mario", "Insert First Name"),
                ("txtRegisterCognome", "Rossi", "Insert Last Name"),
                ("txtRegisterAzienda", "Rossi Srl", "Insert Company"),
            };
            // Each tap flags only the first empty field in form order, and filling that field
            // moves the next tap's check on to the following field.
            foreach (var step in steps)
            {
                Run("tap btnRegister");
                Assert.Contains("EditText " + step.field + " hint \"" + step.hint + "\" red", Run("show"));
                Run("type " + step.field + " " + step.text);
            }
            // The province hint is flagged again on a second tap, so a province that has not been
            // picked keeps blocking the send.
            for (int tap = 0; tap < 2; tap++)
            {
                Run("tap btnRegister");
                Assert.Contains("TextView txtRegisterTerritoriale hint \"Select Province\" red", Run("show"));
            }
            Run("tap relLyTerritoriale");
            Run("pick 8");
            // Once the province is picked, the email is the last field checked, first for being
            // empty and then for its format.
            Run("tap btnRegister");
            Assert.Contains("EditText txtRegisterEmail hint \"Insert Email\" red", Run("show"));
            Run("type txtRegisterEmail mario.rossi");
            Assert.Equal("toast: Please enter a valid email address.\n", Run("tap btnRegister"));

            // The stub knows no path under /gone and answers 404, so the send fails and the app
            // shows its error toast instead of success.
            Environment.SetEnvironmentVariable("IGI_MANDRILL_URL", Server.Url + "/gone");
            Run("type txtRegisterEmail mario.rossi@example.com");
            Assert.Contains("toast: An error occurred while registering. Please try again.\n", Run("tap btnRegister"));
        }

        [Fact]
        public void FeedbackSendsTheLikeAndClearsTheForm()
        {
            StartLoggedIn();
            Run("tap imgBtnFeedBack");
            // The like starts positive, so one tap sets the negative image and the mail then says
            // NO.
            Run("tap imgBtnLike");
            Assert.Equal("likenegativo", View<ImageButton>("imgBtnLike").Image);
            Run("type txtFeedbackEmail mario.rossi@example.com");
            Run("type txtFeedbackDesc Da migliorare");
            Assert.Contains("toast: Feedback send with success\n", Run("tap btnSend"));
            Assert.Contains("Email: mario.rossi@example.com<br>Description: Da migliorare<br>Like: NO<br>", LastMail());
            // A successful send clears both text fields.
            Assert.Equal(string.Empty, View<EditText>("txtFeedbackEmail").Text);
            Assert.Equal(string.Empty, View<EditText>("txtFeedbackDesc").Text);

            // The like is not reset along with the fields: the next tap turns it back to positive.
            Run("tap imgBtnLike");
            Assert.Equal("likepositivo", View<ImageButton>("imgBtnLike").Image);
        }

        [Fact]
        public void FeedbackChecksTheEmailAndDescription()
        {
            StartLoggedIn();
            Run("tap imgBtnFeedBack");
            // An empty email is flagged before anything else.
            Run("tap btnSend");
            Assert.Contains("EditText txtFeedbackEmail hint \"Insert Email\" red", Run("show"));
            // Both emptiness checks come before the format check. A malformed email with no
            // description flags the description first, and the format toast comes only once both
            // fields are filled.
            Run("type txtFeedbackEmail mario.rossi");
            Run("tap btnSend");
            Assert.Contains("EditText txtFeedbackDesc hint \"Insert description\" red", Run("show"));
            Run("type txtFeedbackDesc Bella app");
            Assert.Equal("toast: Please enter a valid email address.\n", Run("tap btnSend"));
        }
    }
}
