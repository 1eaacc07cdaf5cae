/*
 * Runs one portrait Android screen that swaps between several WebViews and form panels under a
 * scrollable bottom button bar. OnCreate looks up the views and wires each bar button to the same
 * steps: reset every bar image, call HideAllViews, set currentWebView, then show a panel or call
 * loadPage. currentWebView is the shared state that the back button, loadPage and OnBackPressed
 * all read to decide what to do. loadPage and LoadHomePage test connectivity on a thread-pool
 * thread, then return to the UI thread to load either the requested content or a no-connection
 * page. Login, registration and feedback check their fields in a fixed order, then run an
 * HttpRequests call in the background behind progressDialog, and a login marker file in
 * Utils.PersonalFolder decides which bar buttons and panels appear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.OS;
using Java.Lang;
using Android.Content.PM;
using Android.Webkit;
using Android.Graphics;
using System.IO;
using Android.Graphics.Drawables;
using ShareCode;
using System.Threading;
using Android.Net.Http;

namespace LorraNo
{
    /// <summary>
    /// ConfigurationChanges includes Orientation, so the activity is not recreated on rotation and
    /// the fields and loaded pages survive it; OnCreate also pins the screen to portrait.
    /// </summary>
    [Activity(Theme = "@style/Theme.Splash2", Label = "HomeScreen", ConfigurationChanges = ConfigChanges.Orientation)]			
	public class HomeScreen : Activity
    {
		string fileNameGeneralContent = "file:///android_asset/project_mobile.dev/test/list_general.html";
		string fileNameQualeImpresa = "file:///android_asset/project_mobile.dev/test/list_quale_impresa.html";
		string fileNameEventi = "file:///android_asset/project_mobile.dev/test/list_special_others.html";
		string fileNamePrezidenziale = "file:///android_asset/project_mobile.dev/test/list_special.html";
		string fileNameMultimedia = "file:///android_asset/project_mobile.dev/test/multimedia.html";
		string fileNameTwitter = "file:///android_asset/project_mobile.dev/test/social.html";
		/// <summary>
		/// Shown in place of the requested page whenever Utils.testForInternet returns false, both
		/// in loadPage and in LoadHomePage.
		/// </summary>
		string fileNameNoInernet = "file:///android_asset/project_mobile.dev/test/message.html";
		string facebook = "https://www.facebook.com/sample.profile";
		/// <summary>
		/// Loaded by LoadHomePage into webViewHome, at startup and when the top logo is tapped.
		/// </summary>
		string fileNameHome = "file:///android_asset/project_mobile.dev/test/list_home.html";
		/// <summary>
		/// The Calendar branch of loadPage opens its own asset path and never reads the page
		/// argument, so this value only decides the branch taken and does not choose the file.
		/// </summary>
		string fileNameCalendar = "file:///android_asset/project_mobile.dev/test/calendario.html";

		/// <summary>
		/// Relative to the asset root, with no file URL prefix, because loadPage opens it through
		/// Assets.Open and edits its text before loading it.
		/// </summary>
		string fileNameSocial = "project_mobile.dev/twitter/index.html";
		string fileNameSocialBari = "file:///android_asset/project_mobile.dev/test/socialbari.html";
		string fileNameSocialCisiamo= "file:///android_asset/project_mobile.dev/test/socialcisiamo.html";
		string fileNameSocialSolvarel= "file:///android_asset/project_mobile.dev/test/socialsolvarel.html";
		string fileNameSocialMarcogy= "file:///android_asset/project_mobile.dev/test/socialmember.html";

		/// <summary>
		/// One popup is shared by both dropdowns, so a tap on either anchor while any popup is
		/// showing closes it instead of opening a new one.
		/// </summary>
		PopupWindow window;
		//number of views for change
		private ImageButton imgBtnNews, imgBtnQuale , imgBtnBottomLogin ,imgBtnPen, imgBtnBack;

		WebView webViewHome;

		/// <summary>
		/// Names the panel on screen. Each handler sets it before calling loadPage, because
		/// loadPage uses it to choose the WebViewClient and the loading branch; the back button and
		/// OnBackPressed read it as well.
		/// </summary>
		CurrentWebView currentWebView;

		private WebView webViewContenutiGenerali;
		private WebView webViewQualeImpresa;

		private RelativeLayout viewLoginContainer, viewSpecialContent, viewRegisterContainer,viewSocial;
		private ImageButton btnPrezidenta, btnEventi;

		private WebView webViewPrezidenza, webViewEventi ;
		private WebView webFacebook,webTwitter, webYoutube;
		private ImageButton btnFacebook, btnTwitter, btnYoutube;

		private TextView txttwitterChoice;
		private LinearLayout lnLydropdownChoice;

		private EditText txtRegisterNome, txtRegisterCognome, txtRegisterAzienda, txtRegisterEmail;
		private RelativeLayout relLyTerritoriale;
		private TextView txtRegisterTerritoriale;
		private Button btnRegister;

		private Button btnLogin;
		private EditText txtUser,txtPassword;

		private ImageButton imgBtnCalendar, imgBtnFeedBack;
		private WebView webViewCalendar;
		private RelativeLayout viewFeedBack;
		private EditText txtFeedbackEmail, txtFeedbackDesc;
		private Button btnSend;
		private ImageButton imgBtnLike;

		/// <summary>
		/// One dialog is shared by login, registration and feedback; it is dismissed on the UI
		/// thread after each request, and also in OnPause.
		/// </summary>
		private ProgressDialog progressDialog;

		/// <summary>
		/// Becomes true after a successful login or when the marker file exists at startup, and
		/// this class never sets it back to false. It selects the images of the login and pen
		/// buttons, whether calendar and feedback appear, and what those two tabs open.
		/// </summary>
		private bool isLogIn;

		private ImageView imgLeftArrow, imgRightArrow;

		private HorizontalScrollView hrScroll;

		/// <summary>
		/// Shared chrome client for the social WebViews; OnBackPressed checks its mCustomView to
		/// choose between leaving that view and closing the activity.
		/// </summary>
		MyChromeClient cl ;

		/// <summary>
		/// Toggled by imgBtnLike and sent with each feedback; it starts as true.
		/// </summary>
		private bool like = true;

		/// <summary>
		/// Makes OnWindowFocusChanged size the bottom bar only once, at the first focus, when view
		/// widths have been measured.
		/// </summary>
		private bool bottomMenuIsSet = false;

		/// <summary>
		/// Both lists are filled on a thread-pool thread by setTwitterHashtagsElements and read on
		/// the UI thread; hashtagsList stays null until that work runs, so readers test for null
		/// and a zero Count.
		/// </summary>
		List<TwitterHastagItem> listTwitterWeb;
		List<string> hashtagsList;

		/// <summary>
		/// Set when a province is picked from the dropdown and sent with the registration; because
		/// the province text can only come from that dropdown, a registration that passes
		/// validation has a matching value here.
		/// </summary>
		private string provinceEmail = string.Empty;

		//--------------------------------------------------------------------------------
		//lifecicle 

		protected override void OnCreate(Bundle bundle)
		{
			// The whole setup is one try block: an exception is logged and every step after it is
			// skipped, which leaves the later handlers unattached.
			try
			{
				base.OnCreate(bundle);

				// StateAlwaysHidden keeps the keyboard closed when the screen opens; AdjustPan
				// moves the window up to show the focused field instead of resizing the layout.
				this.Window.SetSoftInputMode (SoftInput.StateAlwaysHidden | SoftInput.AdjustPan);

				// Set our view from the "main" layout resource
				SetContentView (Resource.Layout.Main);

				webViewContenutiGenerali = this.FindViewById<WebView> (Resource.Id.webViewContenutiGenerali);

				this.RequestedOrientation = ScreenOrientation.Portrait;

				webViewQualeImpresa = this.FindViewById<WebView> (Resource.Id.webViewQualeImpresa);

				// Goes back only within the history of the WebView that matches currentWebView.
				// Login, Register, SpecialContent and Feedback have no case, so the button does
				// nothing there.
				imgBtnBack = this.FindViewById<ImageButton> (Resource.Id.imgBtnBack);
				imgBtnBack.Click += delegate {
					Console.WriteLine("back");
					switch (currentWebView) {
					case CurrentWebView.Homepage:

						if (webViewHome.CanGoBack ()) {
							webViewHome.GoBack ();
						}

						break;
					case CurrentWebView.ContenutiGenerali:

						if (webViewContenutiGenerali.CanGoBack ()) {
							webViewContenutiGenerali.GoBack ();
						}

						break;
					case CurrentWebView.QualeImpresa:

						if (webViewQualeImpresa.CanGoBack ()) {
							webViewQualeImpresa.GoBack ();
						}

						break;
					case CurrentWebView.Eventi:

						if (webViewEventi.CanGoBack ()) {
							webViewEventi.GoBack ();
						}

						break;
					case CurrentWebView.Prezidenza:

						if (webViewPrezidenza.CanGoBack ()) {
							webViewPrezidenza.GoBack ();
						}

						break;

					case CurrentWebView.Twitter:

						if (webTwitter.CanGoBack ()) {
							webTwitter.GoBack ();
						}

						break;

					case CurrentWebView.Youtube:

						if (webYoutube.CanGoBack ()) {
							webYoutube.GoBack ();
						}

						break;
					case CurrentWebView.Calendar:
						if (webViewCalendar.CanGoBack ()) {
							webViewCalendar.GoBack ();
						}
						break;
					case CurrentWebView.Facebook:
						if (webFacebook.CanGoBack () ) {
							webFacebook.GoBack ();
						}
						break;
					}
				};

				imgBtnNews = this.FindViewById<ImageButton> (Resource.Id.imgBtnNews);

				imgBtnQuale = this.FindViewById<ImageButton> (Resource.Id.imgBtnQuale);
				imgBtnBottomLogin = this.FindViewById<ImageButton> (Resource.Id.imgBtnBottomLogin);

				imgBtnPen = this.FindViewById<ImageButton> (Resource.Id.imgBtnPen);

				imgBtnCalendar = this.FindViewById<ImageButton> (Resource.Id.imgBtnCalendar);
				imgBtnFeedBack = this.FindViewById<ImageButton> (Resource.Id.imgBtnFeedBack);

				//**********************-----------------------------------------

				viewLoginContainer = this.FindViewById<RelativeLayout> (Resource.Id.reLyViewLoginContainer);

				viewSpecialContent = this.FindViewById<RelativeLayout> (Resource.Id.viewSpecialContent);

				viewRegisterContainer = this.FindViewById<RelativeLayout> (Resource.Id.viewRegisterContainer);

				viewSocial = this.FindViewById<RelativeLayout> (Resource.Id.viewSocial);

				btnPrezidenta = this.FindViewById<ImageButton> (Resource.Id.btnPrezidenta);

				btnEventi = this.FindViewById<ImageButton> (Resource.Id.btnEventi);

				webViewPrezidenza = this.FindViewById<WebView> (Resource.Id.webViewPrezidenza);

				webViewEventi = this.FindViewById<WebView>(Resource.Id.webViewEventi);


				webFacebook= this.FindViewById<WebView> (Resource.Id.webFacebook);
				btnFacebook = this.FindViewById<ImageButton> (Resource.Id.btnFacebook);

				webTwitter=this.FindViewById<WebView>(Resource.Id.webTwitter);
				webYoutube = this.FindViewById<WebView> (Resource.Id.webYoutube);

				btnTwitter = this.FindViewById<ImageButton> (Resource.Id.btnTwitter);
				btnYoutube = this.FindViewById<ImageButton> (Resource.Id.btnYoutube);

				txttwitterChoice = this.FindViewById<TextView> (Resource.Id.txttwitterChoice);
				lnLydropdownChoice = this.FindViewById<LinearLayout> (Resource.Id.lnLydropdownChoice);

				txtRegisterNome = this.FindViewById<EditText> (Resource.Id.txtRegisterNome);
				txtRegisterCognome = this.FindViewById<EditText> (Resource.Id.txtRegisterCognome);
				txtRegisterAzienda = this.FindViewById<EditText> (Resource.Id.txtRegisterAzienda);

				txtRegisterEmail = this.FindViewById<EditText> (Resource.Id.txtRegisterEmail);

				relLyTerritoriale = this.FindViewById<RelativeLayout> (Resource.Id.relLyTerritoriale);
				txtRegisterTerritoriale = this.FindViewById<TextView> (Resource.Id.txtRegisterTerritoriale);

				btnRegister = this.FindViewById<Button> (Resource.Id.btnRegister);

				btnLogin = this.FindViewById<Button> (Resource.Id.btnLogin);

				txtUser= this.FindViewById<EditText> (Resource.Id.txtuser);
				txtPassword= this.FindViewById<EditText> (Resource.Id.txtPassword);

				webViewCalendar = this.FindViewById<WebView> (Resource.Id.webViewCalendar);

				viewFeedBack = this.FindViewById<RelativeLayout> (Resource.Id.viewFeedBack);
				txtFeedbackEmail = this.FindViewById<EditText> (Resource.Id.txtFeedbackEmail);
				txtFeedbackDesc = this.FindViewById<EditText> (Resource.Id.txtFeedbackDesc);
				btnSend = this.FindViewById<Button> (Resource.Id.btnSend);
				imgBtnLike = this.FindViewById<ImageButton> (Resource.Id.imgBtnLike);

				ImageView imgHome = this.FindViewById<ImageView> (Resource.Id.imgTopLogo);

				// Every bar handler follows this pattern: reload webYoutube, set every bar image
				// with at most one marked as selected, hide all panels, then show the chosen one.
				// Here webViewHome is made visible at once, while LoadHomePage's background check
				// is still running.
				imgHome.Click += delegate {
					webYoutube.Reload();
					setButtonNewsState(false);
					setButtonQualeState(false);
					setButtonBottomLogin(false);
					setButtonPen(false);

					setButtonCalendar(false);
					setButtonFeedBack(false);

					LoadHomePage();

					HideAllViews();
					webViewHome.Visibility = ViewStates.Visible;
					currentWebView = CurrentWebView.Homepage;
				};

				// currentWebView is set before loadPage, because loadPage reads it on entry to
				// pick the client and the branch.
				imgBtnNews.Click += delegate {
					webYoutube.Reload();
					setButtonNewsState(true);
					setButtonQualeState(false);
					setButtonBottomLogin(false);
					setButtonPen(false);

					setButtonCalendar(false);
					setButtonFeedBack(false);

					HideAllViews();
					currentWebView = CurrentWebView.ContenutiGenerali;
					loadPage(fileNameGeneralContent, webViewContenutiGenerali);

				};

				imgBtnQuale.Click += delegate {
					webYoutube.Reload();
					setButtonNewsState(false);
					setButtonQualeState(true);
					setButtonBottomLogin(false);
					setButtonPen(false);

					setButtonCalendar(false);
					setButtonFeedBack(false);
					HideAllViews();
					currentWebView = CurrentWebView.QualeImpresa;
					loadPage(fileNameQualeImpresa, webViewQualeImpresa);
				};

				imgBtnBottomLogin.Click += delegate {

					webYoutube.Reload();
					setButtonNewsState(false);
					setButtonQualeState(false);
					setButtonBottomLogin(true);
					setButtonPen(false);

					setButtonCalendar(false);
					setButtonFeedBack(false);

					// Removing the handler before adding it means repeated taps on this tab leave
					// exactly one subscription, so a single login tap sends a single request.
					btnLogin.Click -= OnLoginBtnClick;
					btnLogin.Click += OnLoginBtnClick;

					HideAllViews();
					// A logged-in user sees the special-content panel instead. currentWebView is
					// SpecialContent, which is not a social tab, so loadPage gives the view a
					// GoBackWebClient.
					if (isLogIn == false) {
						viewLoginContainer.Visibility = ViewStates.Visible;
						currentWebView = CurrentWebView.Login;
					} else {
						viewSpecialContent.Visibility = ViewStates.Visible;
						currentWebView = CurrentWebView.SpecialContent;
						loadPage (fileNamePrezidenziale, webViewPrezidenza);
					}

				};

				imgBtnPen.Click += delegate {
					webYoutube.Reload();
					setButtonNewsState(false);
					setButtonQualeState(false);
					setButtonBottomLogin(false);
					setButtonPen(true);
					setButtonCalendar(false);
					setButtonFeedBack(false);

					// Uses the same remove-then-add step as the login button, so the province
					// dropdown and the register button each keep exactly one handler.
					relLyTerritoriale.Click -= OnTerritorialeClick;
					relLyTerritoriale.Click += OnTerritorialeClick;

					btnRegister.Click -= OnRegisterBtnClick;
					btnRegister.Click += OnRegisterBtnClick;

					// A logged-out user gets the registration form. A logged-in user gets the
					// social panel opened on the first active hashtag.
					if (isLogIn == false) {
						HideAllViews();
						currentWebView = CurrentWebView.Register;
						viewRegisterContainer.Visibility = ViewStates.Visible;
					} else {
							HideAllViews();
						viewSocial.Visibility = ViewStates.Visible;
						currentWebView = CurrentWebView.Twitter;			

							string cb =string.Empty;
							// cb stays empty while the hashtag fetch has not finished or found
							// nothing; in that case the label is cleared and nothing is loaded.
							if (hashtagsList != null && hashtagsList.Count > 0) {
						cb = hashtagsList [0];
							}

						txttwitterChoice.Text = cb;

							if (!string.IsNullOrEmpty (cb)) {
						loadPage (cb, webTwitter);
						}
					}
				};

				lnLydropdownChoice.Click += OnSocialdropDownList;

				imgBtnCalendar.Click += delegate {
					webYoutube.Reload();
					setButtonNewsState(false);
					setButtonQualeState(false);
					setButtonBottomLogin(false);
					setButtonPen(false);

					setButtonCalendar(true);
					setButtonFeedBack(false);
					HideAllViews();
					currentWebView = CurrentWebView.Calendar;
					loadPage(fileNameCalendar, webViewCalendar);
				};

				btnSend.Click += OnSendFeedbackBtnClick;

				imgBtnFeedBack.Click += delegate {
					webYoutube.Reload();
					setButtonNewsState(false);
					setButtonQualeState(false);
					setButtonBottomLogin(false);
					setButtonPen(false);

					setButtonCalendar(false);
					setButtonFeedBack(true);
					HideAllViews();
					currentWebView = CurrentWebView.Feedback;
					viewFeedBack.Visibility = ViewStates.Visible;
				};

				//Auto Login
				if (File.Exists(Utils.PersonalFolder+"/loggedin.txt")) {

					isLogIn = true;
				} 

				// The stored code goes into Utils.CODE_AUTO, which loadPage writes into the
				// calendar page. At startup the hashtag fetch runs only when this file exists;
				// otherwise it waits for a login.
				if (File.Exists(Utils.PersonalFolder+"/code.txt")) {

					string codice = System.IO.File.ReadAllText (Utils.PersonalFolder+"/code.txt");

					Utils.CODE_AUTO = codice;

					setTwitterHashtagsElements ();
				}

				//ManageSocialButton

				setButtonBottomLogin(false);
				setButtonNewsState(false);
				setButtonQualeState(false);
				setButtonPen(false);

				setButtonCalendar(false);
				setButtonFeedBack(false);

				//Evento - PRezidenzaAction

				webViewEventi.Visibility = Android.Views.ViewStates.Gone;
				webViewPrezidenza.Visibility = Android.Views.ViewStates.Gone;


				// Called from a click, so this is already the UI thread and RunOnUiThread runs the
				// action at once. Both sub-views are hidden first, so only the one that loadPage
				// shows is visible afterwards.
				btnEventi.Click += delegate {

					RunOnUiThread(() =>
						{

					webYoutube.Reload();
					currentWebView = CurrentWebView.Eventi;
					setButtonEventiState(true);
					setButtonPrezidenzaState(false);

					webViewEventi.Visibility = Android.Views.ViewStates.Gone;
					webViewPrezidenza.Visibility = Android.Views.ViewStates.Gone;
					loadPage(fileNameEventi, webViewEventi);

						});


				};

				btnPrezidenta.Click += delegate {

					RunOnUiThread(() =>
						{

					webYoutube.Reload();
					currentWebView = CurrentWebView.Prezidenza;
					setButtonEventiState(false);
					setButtonPrezidenzaState(true);

					webViewEventi.Visibility = Android.Views.ViewStates.Gone;
					webViewPrezidenza.Visibility = Android.Views.ViewStates.Gone;

					loadPage(fileNamePrezidenziale, webViewPrezidenza);

						});
				};

				webTwitter.Visibility = Android.Views.ViewStates.Gone;
				webYoutube.Visibility = Android.Views.ViewStates.Gone;
				webFacebook.Visibility = Android.Views.ViewStates.Gone;

				// Each social sub-tab hides all three social WebViews before loading, so only the
				// view that loadPage makes visible is shown. The hashtag dropdown is hidden here
				// because only btnTwitter uses it.
				btnFacebook.Click += delegate {
					RunOnUiThread(() =>
						{
					webYoutube.Reload();
					currentWebView = CurrentWebView.Facebook;
					setButtonTwitter(false);					
					setButtonFacebook(true);
					setButtonYouTube(false);

					lnLydropdownChoice.Visibility = Android.Views.ViewStates.Gone;

					webTwitter.Visibility = Android.Views.ViewStates.Gone;
					webYoutube.Visibility = Android.Views.ViewStates.Gone;
					webFacebook.Visibility = Android.Views.ViewStates.Gone;

					loadPage("http://www.webhost.example/social_quaveNia/facebook.html", webYoutube);
						});

				};

				// Shows the hashtag dropdown and loads the first active hashtag; with an empty or
				// null list nothing is loaded and webTwitter stays hidden.
				btnTwitter.Click += delegate {
					RunOnUiThread(() =>
						{

					webTwitter.Reload();
					currentWebView = CurrentWebView.Twitter;
					setButtonTwitter(true);
					setButtonFacebook(false);
					setButtonYouTube(false);					

					webTwitter.Visibility = Android.Views.ViewStates.Gone;
					webYoutube.Visibility = Android.Views.ViewStates.Gone;
					webFacebook.Visibility = Android.Views.ViewStates.Gone;

							lnLydropdownChoice.Visibility = Android.Views.ViewStates.Visible;

							if (hashtagsList != null && hashtagsList.Count > 0) {
								loadPage (hashtagsList [0], webTwitter);
							txttwitterChoice.Text = hashtagsList [0];
							}
						});
				};

				btnYoutube.Click += delegate {
					RunOnUiThread(() =>
						{

					webYoutube.Reload();
					currentWebView = CurrentWebView.Youtube;
					setButtonTwitter(false);
					setButtonFacebook(false);
					setButtonYouTube(true);

					lnLydropdownChoice.Visibility = Android.Views.ViewStates.Gone;

					webTwitter.Visibility = Android.Views.ViewStates.Gone;
					webYoutube.Visibility = Android.Views.ViewStates.Gone;
					webFacebook.Visibility = Android.Views.ViewStates.Gone;

					loadPage(fileNameMultimedia, webYoutube);
						});
				};

				// Each social view gets its own MyWebViewClient. When currentWebView is a social
				// tab, loadPage only sets the chrome client, so these clients stay in place.
				webYoutube.SetWebViewClient(new MyWebViewClient(btnTwitter,btnFacebook,btnYoutube,this));
				webTwitter.SetWebViewClient(new MyWebViewClient(btnYoutube,btnFacebook,btnTwitter,this));
				webFacebook.SetWebViewClient(new MyWebViewClient(btnTwitter,btnYoutube,btnFacebook,this));

				// Flips the like flag and its image; the flag's value when feedback is sent is
				// what HttpRequests.FeedBack receives.
				imgBtnLike.Click += delegate {
					if(like)
					{ like = false;
					imgBtnLike.SetImageResource(Resource.Drawable.likenegativo);
					}
					else {like = true;
					imgBtnLike.SetImageResource(Resource.Drawable.likepositivo);
					}
				};

				// webViewHome is looked up only here, after the handlers above that use it; those
				// handlers read the field at click time, so it is set by then.
				webViewHome = this.FindViewById<WebView> (Resource.Id.webViewHome);
				webViewHome.Settings.JavaScriptEnabled = true;
				webViewHome.SetWebViewClient (new WebViewClient());

				hrScroll = this.FindViewById<HorizontalScrollView> (Resource.Id.horizontalScrollView1);
				imgLeftArrow = this.FindViewById<ImageView> (Resource.Id.imgLeftArrow);
				imgRightArrow = this.FindViewById<ImageView> (Resource.Id.imgRightArrow);
				// The bar stays invisible until OnWindowFocusChanged has sized its buttons, so it
				// does not appear at the wrong widths.
				hrScroll.Visibility= Android.Views.ViewStates.Invisible;

				LinearLayout nonVideoLayout = this.FindViewById<LinearLayout>(Resource.Id.lnLyMainContent);
				FrameLayout videoLayout = (FrameLayout)FindViewById(Resource.Id.main_content);
				FrameLayout videoLayout1 = (FrameLayout)FindViewById(Resource.Id.main_facebook);
				FrameLayout videoLayout2 = (FrameLayout)FindViewById(Resource.Id.target_view);

				cl = new MyChromeClient(videoLayout1, videoLayout2, nonVideoLayout, this);
				cl = new MyChromeClient(videoLayout, videoLayout2, nonVideoLayout, this);
				// The instance created last, built with main_content as its first layout, is the
				// one attached to the three social views and checked by OnBackPressed.
				webYoutube.SetWebChromeClient(cl);
				webFacebook.SetWebChromeClient(cl);
				webTwitter.SetWebChromeClient(cl);
				// Runs last, after every view and handler exists, because LoadHomePage hides all
				// panels and then fills webViewHome.
				LoadHomePage();

			}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
		}


		/// <summary>
		/// Fetches the hashtag items on a thread-pool thread and keeps only the ones active now,
		/// replacing hashtagsList with a new list. The try block here only covers queueing the work
		/// item.
		/// </summary>
		private void setTwitterHashtagsElements(){
			try
			{

				ThreadPool.QueueUserWorkItem (new WaitCallback ((state) => 
					{
						listTwitterWeb = HttpRequests.GetListForTwitter ();

						hashtagsList = new List<string> ();
						if (listTwitterWeb != null && listTwitterWeb.Count > 0) {
							foreach (TwitterHastagItem item in listTwitterWeb) {
								DateTime crrDate = DateTime.Now;
								// Both ends count as active: with Inizio at 10:00 and Fine at
								// 12:00, a check at exactly 12:00 keeps the hashtag, and one at
								// 12:01 drops it.
								if (crrDate >= item.Inizio && crrDate <= item.Fine) {
									hashtagsList.Add (item.Hash);
								}
							}
						}
					}));
			}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
		}

		/// <summary>
		/// Window focus comes after layout, so this is the first point where imgLeftArrow.Width has
		/// been measured for setBotomScroll.
		/// </summary>
		public override void OnWindowFocusChanged (bool hasFocus)
		{
			try
			{
				base.OnWindowFocusChanged (hasFocus);

				if (!bottomMenuIsSet) {
					setBotomScroll ();
					hrScroll.Visibility = ViewStates.Visible;
					bottomMenuIsSet = true;
				}
			}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
		}

		/// <summary>
		/// Each bar button is a quarter of the usable width. Logged out on a 1080 px screen:
		/// margins is 0, width is 1080 and each button is 270, so the four visible buttons fill the
		/// bar. Logged in with 40 px arrows: margins is 48, width is 984 and each button is 246, so
		/// four fit and the other two scroll.
		/// </summary>
		private void setBotomScroll(){
			try
			{
				Display display = WindowManager.DefaultDisplay;
				Android.Graphics.Point size = new Android.Graphics.Point();
				display.GetSize(size);

				int margins = 0;
				int width = 0;

				if (isLogIn) {

					imgLeftArrow.Visibility = ViewStates.Visible;
					imgRightArrow.Visibility = ViewStates.Visible;

					// Leaves room for an arrow plus 8 px of spacing on each side of the scroll
					// view.
					margins = imgLeftArrow.Width + 8;

					width = size.X - margins *2;

				} else {

					// The arrows are made Invisible, not Gone, so they keep their layout space and
					// stay measured, and a later call after login can read their Width.
					imgLeftArrow.Visibility = ViewStates.Invisible;
					imgRightArrow.Visibility = ViewStates.Invisible;

					width = size.X - margins *2;
				}

				imgBtnNews.LayoutParameters.Width=width/4;
				imgBtnQuale.LayoutParameters.Width=width/4;
				imgBtnBottomLogin.LayoutParameters.Width=width/4;
				imgBtnPen.LayoutParameters.Width=width/4;
				imgBtnFeedBack.LayoutParameters.Width=width/4;
				imgBtnCalendar.LayoutParameters.Width=width/4;

				// New parameters replace the ones from the layout: the scroll view fills its
				// parent, less the arrow margin on each side.
				RelativeLayout.LayoutParams lp = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
				lp.SetMargins(margins,0,margins,0);
				hrScroll.LayoutParameters= lp;
				Console.WriteLine( margins);
			}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
		}

		protected override void OnResume()
		{
			base.OnResume ();
		}
		//--------------------------------------------------------------------
		//WebViewsManage
		private void HideAllViews(){
			try
			{
				imgBtnBack.Visibility = ViewStates.Invisible;

				webViewHome.Visibility = ViewStates.Gone;
				webViewContenutiGenerali.Visibility = ViewStates.Gone;
				viewLoginContainer.Visibility = ViewStates.Gone;
				webViewQualeImpresa.Visibility = ViewStates.Gone;
				viewRegisterContainer.Visibility= ViewStates.Gone;
				viewSpecialContent.Visibility= ViewStates.Gone;
				viewSocial.Visibility = ViewStates.Gone;

				webViewCalendar.Visibility = ViewStates.Gone;
				viewFeedBack.Visibility = ViewStates.Gone;

			}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
		}

		/// <summary>
		/// Hides the target view, sets its zoom and JavaScript options, picks its client from
		/// currentWebView, then checks connectivity in the background and loads on the UI thread.
		/// The view becomes visible again only once loading has started, in either the online or
		/// the offline branch.
		/// </summary>
		private void loadPage(string page, WebView webViewSender){
			try
			{ 
				CurrentWebView target = currentWebView;
				webViewSender.Visibility = Android.Views.ViewStates.Gone;

				webViewSender.Settings.JavaScriptEnabled=true;
				webViewSender.Settings.LoadWithOverviewMode = true;
				webViewSender.Settings.UseWideViewPort = true;
				webViewSender.Settings.BuiltInZoomControls = true;
				webViewSender.Settings.SetSupportZoom (true);
				// Non-social views get a GoBackWebClient wired to the back button. Social views
				// keep their MyWebViewClient and only receive the shared chrome client.
				if(currentWebView != CurrentWebView.Twitter && currentWebView != CurrentWebView.Youtube && currentWebView != CurrentWebView.Facebook){
					webViewSender.SetWebViewClient(new GoBackWebClient(imgBtnBack)); 
				}
				else if(currentWebView == CurrentWebView.Youtube || currentWebView == CurrentWebView.Facebook || currentWebView == CurrentWebView.Twitter){
					webViewSender.SetWebChromeClient(cl);
				}

				// Runs after the assignment above, so for Calendar this client replaces the
				// GoBackWebClient just set.
				if (currentWebView == CurrentWebView.Calendar) {
					webViewSender.SetWebViewClient(new MyWebViewClientCalendar(imgBtnBack,this));
				}

				// testForInternet runs off the UI thread, and every view access in this work item
				// goes through RunOnUiThread.
				ThreadPool.QueueUserWorkItem(new WaitCallback(state =>
					{
						try
						{
					if ( Utils.testForInternet (this)) {

								RunOnUiThread(() =>
									{
										try
										{

						// target is currentWebView as it was when loadPage was called, so a tab
						// tapped before the check ends does not change this branch.
						if (target == CurrentWebView.Twitter) {

										// Here page is a hashtag, not a URL. It is HTML-encoded
										// and written into the template's placeholder, so a value
										// such as #a&b is inserted as #a&amp;b. The base URL lets
										// the template's relative paths resolve inside the twitter
										// asset folder.
										var assets = this.Assets;
										using (var stream = assets.Open (this.fileNameSocial))
										using (var reader = new StreamReader (stream)) {

										string text =reader.ReadToEnd ();

										text = text.Replace ("<<<HASHTAG>>>", System.Net.WebUtility.HtmlEncode (page));

										string baseUrl = "file:///android_asset/project_mobile.dev/twitter/";

												webViewSender.LoadDataWithBaseURL(baseUrl,text, "text/html", "UTF-8", null);
							}
						}
											else if (target == CurrentWebView.Calendar) {

												var assets = this.Assets;
												using (var stream = assets.Open ("project_mobile.dev/test/calendario.html"))
												using (var reader = new StreamReader (stream)) {

													string text =reader.ReadToEnd ();

													// The code is wrapped in single quotes so the page
													// gets it as a quoted value: code 123 becomes '123'.
													// If CODE_AUTO is null, string concatenation treats
													// it as empty and the result is ''.
													text = text.Replace ("<<<ID>>>", "'"+Utils.CODE_AUTO +"'");

													string baseUrl = "file:///android_asset/project_mobile.dev/test/";

													webViewSender.LoadDataWithBaseURL(baseUrl,text, "text/html", "UTF-8", null);
												}

							} else {
										// For every other tab, page is a URL that is loaded
										// directly.
										webViewSender.LoadUrl(page);
									}
										webViewSender.Visibility = Android.Views.ViewStates.Visible;
										}catch (System.Exception ex)
										{
											Utils.writeToDeviceLog(ex);
										}
									});
					
				
				}else {

								// Offline, the same target view shows the no-connection page, so
								// the user stays on the tab they chose.
								RunOnUiThread(() =>
									{
										try
										{
					webViewSender.Visibility = Android.Views.ViewStates.Visible;
										 webViewSender.LoadUrl(fileNameNoInernet);
										}catch (System.Exception ex)
										{
											Utils.writeToDeviceLog(ex);
										}
									});
					
				
				}
					}
					catch (System.Exception ex)
					{
						Utils.writeToDeviceLog(ex);
					}
				}));

			}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
		}

		/// <summary>
		/// Works like loadPage but always targets webViewHome. The GoBackWebClient is set only in
		/// the online branch; offline, the plain WebViewClient from OnCreate stays in place.
		/// </summary>
		private void LoadHomePage(){
			try{

					HideAllViews();

				ThreadPool.QueueUserWorkItem(new WaitCallback(state => {
					try{

						if (Utils.testForInternet (this)) {

							RunOnUiThread (() => {
								try{
									webViewHome.Visibility = Android.Views.ViewStates.Visible;
								webViewHome.LoadUrl (fileNameHome);
						
								webViewHome.Settings.LoadWithOverviewMode = true;
								webViewHome.Settings.UseWideViewPort = true;
								webViewHome.Settings.BuiltInZoomControls = true;
								webViewHome.Settings.SetSupportZoom (true);
								webViewHome.SetWebViewClient (new GoBackWebClient (imgBtnBack));
								}catch (System.Exception ex)
								{
									Utils.writeToDeviceLog(ex);
								}
							});
					
				
						} else {

							RunOnUiThread (() => {
								try{
							webViewHome.Visibility = Android.Views.ViewStates.Visible;
								webViewHome.LoadUrl (fileNameNoInernet);
								}catch (System.Exception ex)
								{
									Utils.writeToDeviceLog(ex);
								}
							});
					
				
						}


				}catch (System.Exception ex)
				{
					Utils.writeToDeviceLog(ex);
				}
				}));
			}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
		}
		//----------------------------------------------------------
		//set Button state and images
		private void setButtonNewsState(bool selected){
			try{
				if (selected) {
					this.imgBtnNews.SetImageResource (Resource.Drawable.tatonnewshover);
				} else {
					this.imgBtnNews.SetImageResource (Resource.Drawable.tatonnewsseleted);
				
				}
			}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
		}

		private void setButtonQualeState(bool selected){	
			try{
				if (selected) {
					this.imgBtnQuale.SetImageResource (Resource.Drawable.bquale2);
				} else {
					this.imgBtnQuale.SetImageResource (Resource.Drawable.bqualehover);
				
				}
			}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
		}

		/// <summary>
		/// The image depends on isLogIn as well as on selection, so the same button looks like a
		/// login button before login and like a profile button after it: four images in total.
		/// </summary>
		private void setButtonBottomLogin(bool selected)
		{	

			try{
			if (!isLogIn) {
				if (selected) {
					this.imgBtnBottomLogin.SetImageResource (Resource.Drawable.btnlogin);
				} else {
					this.imgBtnBottomLogin.SetImageResource (Resource.Drawable.btnloginhover);
					}
			} else {
					if (selected) {
						this.imgBtnBottomLogin.SetImageResource (Resource.Drawable.iconloginpersona);
					} else {
						this.imgBtnBottomLogin.SetImageResource (Resource.Drawable.iconloginpersonahover);
					
					}
				}
			}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
		}

		/// <summary>
		/// Like the login button, this one has register images before login and social images after
		/// it, matching what its click handler opens.
		/// </summary>
		private void setButtonPen(bool selected){	
			try{

			if (!isLogIn) {
				if (selected) {
					this.imgBtnPen.SetImageResource (Resource.Drawable.iconregister);
				} else {
					this.imgBtnPen.SetImageResource (Resource.Drawable.iconregisterhover);

				}
			} else {
					if (selected) {
						this.imgBtnPen.SetImageResource (Resource.Drawable.iconsocial);
					} else {
						this.imgBtnPen.SetImageResource (Resource.Drawable.iconsocialhover);

					}
				}
			}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
		}

		/// <summary>
		/// When logged out the button is removed from the bar with Gone, which is why
		/// setBotomScroll divides the width among four buttons in that case.
		/// </summary>
		private void setButtonCalendar(bool selected){
			try{

				if (!isLogIn) {

					this.imgBtnCalendar.Visibility = ViewStates.Gone;

				} else {
					this.imgBtnCalendar.Visibility = ViewStates.Visible;
					if (selected) {
						this.imgBtnCalendar.SetImageResource (Resource.Drawable.btncalendarhover);
					} else {
						this.imgBtnCalendar.SetImageResource (Resource.Drawable.btncalendarseleted);

					}
				}
			}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
		}

		/// <summary>
		/// Hidden with Gone when logged out; when logged in it is shown and takes its selected or
		/// unselected image.
		/// </summary>
		private void setButtonFeedBack(bool selected){
			try{

				if (!isLogIn) {

					this.imgBtnFeedBack.Visibility = ViewStates.Gone;

				} else {

					this.imgBtnFeedBack.Visibility = ViewStates.Visible;

					if (selected) {
						this.imgBtnFeedBack.SetImageResource (Resource.Drawable.btnfeedbackhover);
					} else {
						this.imgBtnFeedBack.SetImageResource (Resource.Drawable.btnfeedbackseleted);

					}
				}

			}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
		}

		private void setButtonTwitter(bool selected){
			try{
				if (selected) {
					this.btnTwitter.SetImageResource (Resource.Drawable.btntweetersocialhover);
				} else {
					this.btnTwitter.SetImageResource (Resource.Drawable.btntwiteersocialseleted);

				}
			}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
		}

		private void setButtonYouTube(bool selected){
			try{
				if (selected) {
					this.btnYoutube.SetImageResource (Resource.Drawable.btnyoutubesocialhover);
				} else {
					this.btnYoutube.SetImageResource (Resource.Drawable.btnyoutubesocialseleted);

				}
			}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
		}

		private void setButtonFacebook(bool selected){
			try{
				if (selected) {
					this.btnFacebook.SetImageResource (Resource.Drawable.btnfacebooksocial_copy_2_hover);
				} else {
					this.btnFacebook.SetImageResource (Resource.Drawable.btnfacebooksocialseleted);

				}
			}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
		}


		/// <summary>
		/// Sub-tab image for the Eventi view inside the special-content panel; the two sub-tab
		/// handlers always call this helper and setButtonPrezidenzaState with opposite values.
		/// </summary>
		private void setButtonEventiState(bool selected)
		{	
			try{
			if (selected) {
				this.btnEventi.SetImageResource (Resource.Drawable.eventiseleted);
			} else {
				this.btnEventi.SetImageResource (Resource.Drawable.eventihover);

			}
		}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
			}

		private void setButtonPrezidenzaState(bool selected){	
			try{
				if (selected) {
					this.btnPrezidenta.SetImageResource (Resource.Drawable.prezidenzaseleted);
				} else {
					this.btnPrezidenta.SetImageResource (Resource.Drawable.prezidenzahover);

				}
			}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
		}


		//--------------------------------------------------------------
		//Tile Dropdown menu

		private void OnTerritorialeClick(object sender, EventArgs e)
		{
			OnDropDownProvinceClick(sender, e, Utils.ProvItems);
		}

		/// <summary>
		/// A second tap on the anchor closes the open popup. On item selection, the text comes from
		/// the adapter and the email from dropDownItems at the same position, so the adapter must
		/// keep the list's order. The popup matches the anchor's width and is shifted 35 px up.
		/// </summary>
		private void OnDropDownProvinceClick(object sender, EventArgs e,List<ProvinciaItems> dropDownItems)
		{
			try{
			if (window != null && window.IsShowing)
			{
				window.Dismiss();
			}
			else
			{
				LayoutInflater inflater = (LayoutInflater)GetSystemService(Context.LayoutInflaterService);
				View layout = inflater.Inflate(Resource.Layout.DropDownLayout, null);
				ListView listView = layout.FindViewById<ListView>(Resource.Id.dropDownListView);
				listView.Adapter = new DropDownListAdapter(dropDownItems);

				listView.ItemClick += (sender1,e1) => {

					txtRegisterTerritoriale.Text = listView.Adapter.GetItem(e1.Position).ToString();
					window.Dismiss();

					provinceEmail = dropDownItems[e1.Position].Email;
				};

				window = new PopupWindow(layout, ((RelativeLayout)sender).Width, ViewGroup.LayoutParams.WrapContent);
				window.Touchable = true;
				window.Focusable = true;
				window.OutsideTouchable = true;
				window.DismissEvent += (sender1,e1) => { };
				window.SetBackgroundDrawable(new BitmapDrawable());
				window.ShowAsDropDown(((RelativeLayout)sender), 0, -35);
			}
		}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
		}


		/// <summary>
		/// Lists the active hashtags; picking one sets the label and reloads webTwitter. loadPage
		/// takes the hashtag branch only while currentWebView is Twitter, and the other two social
		/// sub-tabs hide this dropdown.
		/// </summary>
		private void OnSocialdropDownList(object sender, EventArgs e)
		{
			try{
			if (window != null && window.IsShowing)
			{
				window.Dismiss();
			}
			else
			{
				LayoutInflater inflater = (LayoutInflater)GetSystemService(Context.LayoutInflaterService);
				View layout = inflater.Inflate(Resource.Layout.DropDownLayout, null);

				ListView listView = layout.FindViewById<ListView>(Resource.Id.dropDownListView);
				listView.Adapter = new DropDownSocialListAdapter(hashtagsList);

				listView.ItemClick += (sender1,e1) => {

					string choice = listView.Adapter.GetItem(e1.Position).ToString();

					txttwitterChoice.Text =  choice;
					loadPage(choice,webTwitter);
					window.Dismiss();
				};
				window = new PopupWindow(layout, ((LinearLayout)sender).Width, ViewGroup.LayoutParams.WrapContent);
				window.Touchable = true;
				window.Focusable = true;
				window.OutsideTouchable = true;
				window.DismissEvent += (sender1,e1) => { };
				window.SetBackgroundDrawable(new BitmapDrawable());
				window.ShowAsDropDown(((LinearLayout)sender), 0, -35);
			}
		}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
		}
		//-----------------------------------------------
		//Register
		public void manageRegistra()
		{
			try{

				string registerFirstName = txtRegisterNome.Text;
				string registerLastName = txtRegisterCognome.Text;
				string registerAzienda = txtRegisterAzienda.Text;
				string registerProv = txtRegisterTerritoriale.Text;
				string registerEmail = txtRegisterEmail.Text;

				RegexUtilities regex = new RegexUtilities();

				if (string.IsNullOrEmpty(registerFirstName))
				{
					txtRegisterNome.Hint = "Insert First Name";
					txtRegisterNome.SetHintTextColor(Android.Graphics.Color.Red);
				}else 
					if (string.IsNullOrEmpty(registerLastName))
					{
					txtRegisterCognome.Hint = "Insert Last Name";
					txtRegisterCognome.SetHintTextColor(Android.Graphics.Color.Red);
						
					} else 

						if (string.IsNullOrEmpty(registerAzienda))
						{
						txtRegisterAzienda.Hint = "Insert Company";
						txtRegisterAzienda.SetHintTextColor(Android.Graphics.Color.Red);
					} else 
				if (string.IsNullOrEmpty(registerProv))
				{
					// The province is a TextView filled only by the dropdown, so the prompt goes
					// into its Hint and registerProv stays empty until a province is picked.
					txtRegisterTerritoriale.Hint = "Select Province";
					txtRegisterTerritoriale.SetHintTextColor(Android.Graphics.Color.Red);
				} else 
					if (string.IsNullOrEmpty(registerEmail))
					{
						txtRegisterEmail.Hint = "Insert Email";
						txtRegisterEmail.SetHintTextColor(Android.Graphics.Color.Red);
					} 


					else 
					if (!regex.IsValidEmail(registerEmail))
					{
						Toast.MakeText(this, "Please enter a valid email address.", ToastLength.Long).Show();
					}

					else {

					// The field values were copied into locals on the UI thread above, so the
					// background work never touches the views.
					progressDialog = ProgressDialog.Show(this, string.Empty, "Please Wait !", false);

					ThreadPool.QueueUserWorkItem(new WaitCallback(state => {
						try{

								if (Utils.testForInternet (this)) {

						// Both the province name and the email stored for that province are sent;
						// provinceEmail comes from the last pick in the dropdown.
						bool registerSuccess = HttpRequests.Register (registerFirstName, registerLastName, registerAzienda,provinceEmail, registerEmail, registerProv);

						RunOnUiThread (() => {

							if (registerSuccess) {

								Toast.MakeText (this, "Register with success", ToastLength.Long).Show ();

								Console.WriteLine ("go next");
									} else {
							
								Toast.MakeText (this, "An error occurred while registering. Please try again.", ToastLength.Long).Show ();
									}
							if (progressDialog != null) {
								progressDialog.Dismiss ();
								}
								});
					
				
								} else {

									RunOnUiThread(() =>
										{


											Toast.MakeText(this, "No internet connection", ToastLength.Long).Show();
											if (progressDialog != null)
											{
												progressDialog.Dismiss();
											}
										});
								}
					}
					catch (System.Exception ex)
					{
						// On an exception the dialog is still dismissed through the UI thread, so
						// the wait message does not stay on screen.
						Utils.writeToDeviceLog(ex);

							RunOnUiThread(() =>
								{

									if (progressDialog != null)
									{
										progressDialog.Dismiss();
									}
								});
					}
					}));
				}
			}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
		}


		/// <summary>
		/// Moves the screen into its logged-in state: calendar and feedback appear, the
		/// special-content panel opens, and the bar is resized now that the arrows are visible.
		/// currentWebView is still Login when loadPage runs, so loadPage takes the same non-social
		/// LoadUrl path it would take for Prezidenza.
		/// </summary>
		private void setScrollAfterLogin(){
			try{


				RunOnUiThread(() =>
					{
						imgBtnFeedBack.Visibility = ViewStates.Visible;
						imgBtnCalendar.Visibility = ViewStates.Visible;
						setButtonNewsState(false);
						setButtonQualeState(false);
						setButtonBottomLogin(true);
						setButtonPen(false);
						setButtonCalendar(false);
						setButtonFeedBack(false);


						HideAllViews();
						viewSpecialContent.Visibility = ViewStates.Visible;
						loadPage(fileNamePrezidenziale,webViewPrezidenza);
						currentWebView = CurrentWebView.Prezidenza;
						setBotomScroll();
					});
		
			}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
		}

		//Login----------------------------------------------------------------------
		public void OnLoginBtnClick(object sender, EventArgs e)
		{

			try{
			manageLogin();

			}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
		}

		/// <summary>
		/// Thin wrapper that lets manageRegistra serve as a click handler.
		/// </summary>
		public void OnRegisterBtnClick(object sender, EventArgs e)
		{

			try{
			manageRegistra ();
			}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
		}

		/// <summary>
		/// Dismisses a dialog that may still be open when the screen goes to the background; the
		/// later callbacks only check for null, so Dismiss can run on it again.
		/// </summary>
		protected override void OnPause()
		{
			base.OnPause ();
			try{

				if (progressDialog != null) {
					progressDialog.Dismiss ();
					}

			}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
		}

		/// <summary>
		/// Hides the keyboard first, then checks in order: empty user name, invalid email format,
		/// empty password. Only the first failure is reported.
		/// </summary>
		private void manageLogin(){
			try{

					InputMethodManager iMm = (InputMethodManager)GetSystemService(Context.InputMethodService);

				if (txtPassword.HasFocus) {

					iMm.HideSoftInputFromWindow(txtPassword.WindowToken, 0);

				}
				if (txtUser.HasFocus) {

					iMm.HideSoftInputFromWindow(txtUser.WindowToken, 0);

				}

				string email = txtUser.Text;
				string password = txtPassword.Text;

				RegexUtilities regex = new RegexUtilities();

			if (string.IsNullOrEmpty(email))
			{
					txtUser.Hint = "Insert user name";
					txtUser.SetHintTextColor(Android.Graphics.Color.Red);
			}
				else if (!regex.IsValidEmail( email))
					{
						Toast.MakeText(this, "Please enter a valid email address.", ToastLength.Long).Show();
					}else if (string.IsNullOrEmpty(password))
			{
					txtPassword.Hint = "Insert password";
					txtPassword.SetHintTextColor(Android.Graphics.Color.Red);
			}
				else{

					progressDialog = ProgressDialog.Show(this, string.Empty, "Please Wait !", false);

					ThreadPool.QueueUserWorkItem(new WaitCallback(state => {
						try{

							if (Utils.testForInternet (this)) {

								bool accessGranted = HttpRequests.Login (email, password);

						RunOnUiThread(() =>
							{

								if (accessGranted) {

									Console.WriteLine ("go next");
									// Set before setScrollAfterLogin, so its helpers choose the
									// logged-in images and show the calendar and feedback buttons.
									isLogIn = true;

										setScrollAfterLogin ();

									// The marker makes the next OnCreate start logged in; only its
									// existence matters.
									System.IO.File.WriteAllText (Utils.PersonalFolder+"/loggedin.txt", "loggedin");

										// After login the hashtag fetch starts whether or not
										// code.txt exists.
										setTwitterHashtagsElements();

								} else {

									Toast.MakeText (this, "Username / password combination provided is incorrect.", ToastLength.Long).Show ();

								}

								if (progressDialog != null) {
									progressDialog.Dismiss ();
								}
					});
					
				
				}else {

								RunOnUiThread(() =>
									{
										Toast.MakeText(this, "No internet connection !", ToastLength.Long).Show();
											if (progressDialog != null)
											{
												progressDialog.Dismiss();
											}
									});
					
				
				}
					}
					catch (System.Exception ex)
					{
									Utils.writeToDeviceLog(ex);

									RunOnUiThread(() =>
										{

											if (progressDialog != null)
											{
												progressDialog.Dismiss();
											}
										});
					}
					}));
				}


			}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
		}
		//---------------------------------------------------
		//Send Feedback
		public void OnSendFeedbackBtnClick(object sender, EventArgs e)
		{
			try{
				string feedbackEmail = txtFeedbackEmail.Text;
				string feedbackDescription = txtFeedbackDesc.Text;

				RegexUtilities regex = new RegexUtilities();

				if (string.IsNullOrEmpty(feedbackEmail))
				{
					txtFeedbackEmail.Hint = "Insert Email";
					txtFeedbackEmail.SetHintTextColor(Android.Graphics.Color.Red);

				} else 
					if (string.IsNullOrEmpty(feedbackDescription))
					{
						txtFeedbackDesc.Hint = "Insert description";
						txtFeedbackDesc.SetHintTextColor(Android.Graphics.Color.Red);

					} else if (!regex.IsValidEmail(feedbackEmail))
				{
					Toast.MakeText(this, "Please enter a valid email address.", ToastLength.Long).Show();
				}

				else {

					progressDialog = ProgressDialog.Show(this, string.Empty, "Please Wait !", false);

					ThreadPool.QueueUserWorkItem(new WaitCallback(state => {
								try{

								if (Utils.testForInternet (this)) {

					// like is read when the worker runs, so it reflects the flag at that moment
					// and not at the tap.
					bool feedbackSuccess = HttpRequests.FeedBack (feedbackEmail, feedbackDescription,like);

									RunOnUiThread (() => {

									if (progressDialog != null) {
										progressDialog.Dismiss ();
									}


									if (feedbackSuccess) {

										Toast.MakeText (this, "Feedback send with success", ToastLength.Long).Show ();
											txtFeedbackDesc.Text = string.Empty;
											txtFeedbackEmail.Text = string.Empty;
										Console.WriteLine ("go next");
									}
								});
					
				
								} else {

									RunOnUiThread(() =>
										{

											if (progressDialog != null)
											{
												progressDialog.Dismiss();
											}
											Toast.MakeText(this, "No internet connection", ToastLength.Long).Show();
										});
								}
					}
					catch (System.Exception ex)
					{

											// On an exception the dialog is dismissed through the
											// UI thread before the error is logged.
											RunOnUiThread(() =>
												{
										if (progressDialog != null)
										{
											progressDialog.Dismiss();
										}
								});
						Utils.writeToDeviceLog(ex);
					}
					}));
				}
			}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
		}

		//---------------------------------------
		//Back Manage
		public override void OnBackPressed ()
		{
			try{
			if (currentWebView == CurrentWebView.Youtube || currentWebView ==CurrentWebView.Facebook) {
				webYoutube.Reload ();
			}
			if (cl.mCustomView != null) {
				cl.OnHideCustomView ();
			} else {
				this.Finish ();
			}
			}
			catch (System.Exception ex)
			{
				Utils.writeToDeviceLog(ex);
			}
		}


    }
}
