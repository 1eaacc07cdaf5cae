#pragma warning disable 1591

namespace LorraNo {
	
	
	/// <summary>
	///  Resource class.  This is generated from your resource files. 
	///     
	///   This class contains pointers to all of the various
	///   resources compiled into the project.
	/// 
	///   Do not modify this file; any changes
	///    will be overwritten by the Xamarin Studio build process.
	/// 
	///    Include this file into your project, 
	///       then you can reference your own resources
	///       with the following:
	///       
	///   using YOUR_NAMESPACE_HERE.Resources;
	///   
	/// // to get at a particular string resource, use
	///   string my_string = Resource.String.my_string_name;
	/// 
	/// // to get at a layout resource, use
	///  Android.Views.View view = layoutInflater.Inflate (Resource.Layout.main_screen, container, false);
	/// 
	/// // to get at a drawable, you can simply reference it 
	/// //  by its path (respecting the scaling hints)
	/// Android.Widget.ImageView myView = FindViewById<Android.Widget.ImageView>(Resource.Drawable.my_drawable);
	/// 
	///   
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public class Resource
    {
        	
        static Resource()
        {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues(); 
        }
        
        public static void UpdateIdValues()
        {
        }
        
        public class Attribute
        {
            
            static Attribute()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues(); 
            }
            
            private Attribute()
            {
            }
        }
        
        public class Drawable
        {
            
            // aapt resource value: 0x7f020000
            public const int arr_left = 2130837504;
            
            // aapt resource value: 0x7f020001
            public const int arr_right = 2130837505;
            
            // aapt resource value: 0x7f020002
            public const int backArrow = 2130837506;
            
            // aapt resource value: 0x7f020003
            public const int BottomBar = 2130837507;
            
            // aapt resource value: 0x7f020004
            public const int btnCalendarSelectedSelector = 2130837508;
            
            // aapt resource value: 0x7f020005
            public const int btnCalendarUnselectedSelector = 2130837509;
            
            // aapt resource value: 0x7f020006
            public const int btnEventiSelectorSelected = 2130837510;
            
            // aapt resource value: 0x7f020007
            public const int btnEventiUnselectorSelected = 2130837511;
            
            // aapt resource value: 0x7f020008
            public const int btnFeedBackSelectedSelector = 2130837512;
            
            // aapt resource value: 0x7f020009
            public const int btnFeedBackUnselectedSelector = 2130837513;
            
            // aapt resource value: 0x7f02000a
            public const int btnLikeSelectedSelector = 2130837514;
            
            // aapt resource value: 0x7f02000b
            public const int btnLikeUnselectedSelector = 2130837515;
            
            // aapt resource value: 0x7f02000c
            public const int btnLogin = 2130837516;
            
            // aapt resource value: 0x7f02000d
            public const int btnLoginBottomSelectedSelector = 2130837517;
            
            // aapt resource value: 0x7f02000e
            public const int btnLoginBottomUnselectedSelector = 2130837518;
            
            // aapt resource value: 0x7f02000f
            public const int btnLoginPressed = 2130837519;
            
            // aapt resource value: 0x7f020010
            public const int btnloginSelector = 2130837520;
            
            // aapt resource value: 0x7f020011
            public const int btnNewsSelectedSelector = 2130837521;
            
            // aapt resource value: 0x7f020012
            public const int btnNewsUnselectedSelector = 2130837522;
            
            // aapt resource value: 0x7f020013
            public const int btnPrezidenzaSelectorSelected = 2130837523;
            
            // aapt resource value: 0x7f020014
            public const int btnPrezidenzaUnselectorSelected = 2130837524;
            
            // aapt resource value: 0x7f020015
            public const int btnQualeSelectedSelector = 2130837525;
            
            // aapt resource value: 0x7f020016
            public const int btnQualeUnselectedSelector = 2130837526;
            
            // aapt resource value: 0x7f020017
            public const int btnRegisterSelectedSelector = 2130837527;
            
            // aapt resource value: 0x7f020018
            public const int btnRegisterUnselectedSelector = 2130837528;
            
            // aapt resource value: 0x7f020019
            public const int btnShareSelectedSelector = 2130837529;
            
            // aapt resource value: 0x7f02001a
            public const int btnShareUnselectedSelector = 2130837530;
            
            // aapt resource value: 0x7f02001b
            public const int btnTwitterSelectedSelector = 2130837531;
            
            // aapt resource value: 0x7f02001c
            public const int btnTwitterUnselectedSelector = 2130837532;
            
            // aapt resource value: 0x7f02001d
            public const int btnYoutubeSelectedSelector = 2130837533;
            
            // aapt resource value: 0x7f02001e
            public const int btnYoutubeUnselectedSelector = 2130837534;
            
            // aapt resource value: 0x7f02001f
            public const int claudiuSelector = 2130837535;
            
            // aapt resource value: 0x7f020020
            public const int claudiuUnselected = 2130837536;
            
            // aapt resource value: 0x7f020021
            public const int Default2x = 2130837537;
            
            // aapt resource value: 0x7f020022
            public const int Default_568h2x = 2130837538;
            
            // aapt resource value: 0x7f020023
            public const int downArrow = 2130837539;
            
            // aapt resource value: 0x7f020024
            public const int DropDownBorder = 2130837540;
            
            // aapt resource value: 0x7f020025
            public const int feedback1 = 2130837541;
            
            // aapt resource value: 0x7f020026
            public const int feedback2 = 2130837542;
            
            // aapt resource value: 0x7f020027
            public const int firstsplash = 2130837543;
            
            // aapt resource value: 0x7f020028
            public const int hover = 2130837544;
            
            // aapt resource value: 0x7f020029
            public const int Icon = 2130837545;
            
            // aapt resource value: 0x7f02002a
            public const int Icon2x = 2130837546;
            
            // aapt resource value: 0x7f02002b
            public const int Icon602x = 2130837547;
            
            // aapt resource value: 0x7f02002c
            public const int Icon_72 = 2130837548;
            
            // aapt resource value: 0x7f02002d
            public const int Icon_722x = 2130837549;
            
            // aapt resource value: 0x7f02002e
            public const int Icon_76 = 2130837550;
            
            // aapt resource value: 0x7f02002f
            public const int Icon_762x = 2130837551;
            
            // aapt resource value: 0x7f020030
            public const int IconCalendar = 2130837552;
            
            // aapt resource value: 0x7f020031
            public const int iconCalendarUnsel = 2130837553;
            
            // aapt resource value: 0x7f020032
            public const int iconEventi = 2130837554;
            
            // aapt resource value: 0x7f020033
            public const int iconEventiUnsel = 2130837555;
            
            // aapt resource value: 0x7f020034
            public const int iconLogin = 2130837556;
            
            // aapt resource value: 0x7f020035
            public const int iconLoginUnsel = 2130837557;
            
            // aapt resource value: 0x7f020036
            public const int iconNews = 2130837558;
            
            // aapt resource value: 0x7f020037
            public const int iconNewsUnsel = 2130837559;
            
            // aapt resource value: 0x7f020038
            public const int IconPaper = 2130837560;
            
            // aapt resource value: 0x7f020039
            public const int IconPaperUnsel = 2130837561;
            
            // aapt resource value: 0x7f02003a
            public const int iconPen = 2130837562;
            
            // aapt resource value: 0x7f02003b
            public const int iconPenUnsel = 2130837563;
            
            // aapt resource value: 0x7f02003c
            public const int iconPrezidenza = 2130837564;
            
            // aapt resource value: 0x7f02003d
            public const int iconPrezidenzaUnsel = 2130837565;
            
            // aapt resource value: 0x7f02003e
            public const int IconShare = 2130837566;
            
            // aapt resource value: 0x7f02003f
            public const int IconShareUnsel = 2130837567;
            
            // aapt resource value: 0x7f020040
            public const int iconTwitter = 2130837568;
            
            // aapt resource value: 0x7f020041
            public const int iconTwitterUsel = 2130837569;
            
            // aapt resource value: 0x7f020042
            public const int iconYoutube = 2130837570;
            
            // aapt resource value: 0x7f020043
            public const int iconYoutubeUnsel = 2130837571;
            
            // aapt resource value: 0x7f020044
            public const int initial = 2130837572;
            
            // aapt resource value: 0x7f020045
            public const int like1 = 2130837573;
            
            // aapt resource value: 0x7f020046
            public const int like2 = 2130837574;
            
            // aapt resource value: 0x7f020047
            public const int logo = 2130837575;
            
            // aapt resource value: 0x7f020048
            public const int logo1 = 2130837576;
            
            // aapt resource value: 0x7f020049
            public const int logo3 = 2130837577;
            
            // aapt resource value: 0x7f02004a
            public const int q = 2130837578;
            
            // aapt resource value: 0x7f02004b
            public const int q_selected = 2130837579;
            
            // aapt resource value: 0x7f02004c
            public const int remove_chat = 2130837580;
            
            // aapt resource value: 0x7f02004d
            public const int secondsplash = 2130837581;
            
            // aapt resource value: 0x7f02004e
            public const int txtBackGround = 2130837582;
            
            // aapt resource value: 0x7f02004f
            public const int likenegativo = 2130837583;
            
            // aapt resource value: 0x7f020050
            public const int likepositivo = 2130837584;
            
            // aapt resource value: 0x7f020051
            public const int tatonnewshover = 2130837585;
            
            // aapt resource value: 0x7f020052
            public const int tatonnewsseleted = 2130837586;
            
            // aapt resource value: 0x7f020053
            public const int bquale2 = 2130837587;
            
            // aapt resource value: 0x7f020054
            public const int bqualehover = 2130837588;
            
            // aapt resource value: 0x7f020055
            public const int btnlogin = 2130837589;
            
            // aapt resource value: 0x7f020056
            public const int btnloginhover = 2130837590;
            
            // aapt resource value: 0x7f020057
            public const int iconloginpersona = 2130837591;
            
            // aapt resource value: 0x7f020058
            public const int iconloginpersonahover = 2130837592;
            
            // aapt resource value: 0x7f020059
            public const int iconregister = 2130837593;
            
            // aapt resource value: 0x7f02005a
            public const int iconregisterhover = 2130837594;
            
            // aapt resource value: 0x7f02005b
            public const int iconsocial = 2130837595;
            
            // aapt resource value: 0x7f02005c
            public const int iconsocialhover = 2130837596;
            
            // aapt resource value: 0x7f02005d
            public const int btncalendarhover = 2130837597;
            
            // aapt resource value: 0x7f02005e
            public const int btncalendarseleted = 2130837598;
            
            // aapt resource value: 0x7f02005f
            public const int btnfeedbackhover = 2130837599;
            
            // aapt resource value: 0x7f020060
            public const int btnfeedbackseleted = 2130837600;
            
            // aapt resource value: 0x7f020061
            public const int btntweetersocialhover = 2130837601;
            
            // aapt resource value: 0x7f020062
            public const int btntwiteersocialseleted = 2130837602;
            
            // aapt resource value: 0x7f020063
            public const int btnyoutubesocialhover = 2130837603;
            
            // aapt resource value: 0x7f020064
            public const int btnyoutubesocialseleted = 2130837604;
            
            // aapt resource value: 0x7f020065
            public const int btnfacebooksocial_copy_2_hover = 2130837605;
            
            // aapt resource value: 0x7f020066
            public const int btnfacebooksocialseleted = 2130837606;
            
            // aapt resource value: 0x7f020067
            public const int eventiseleted = 2130837607;
            
            // aapt resource value: 0x7f020068
            public const int eventihover = 2130837608;
            
            // aapt resource value: 0x7f020069
            public const int prezidenzaseleted = 2130837609;
            
            // aapt resource value: 0x7f02006a
            public const int prezidenzahover = 2130837610;
            
            static Drawable()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues(); 
            }
            
            private Drawable()
            {
            }
        }
        
        public class Id
        {
            
            // aapt resource value: 0x7f060020
            public const int btnEventi = 2131099680;
            
            // aapt resource value: 0x7f06001f
            public const int btnEventiUnuse = 2131099679;
            
            // aapt resource value: 0x7f06003a
            public const int btnFacebook = 2131099706;
            
            // aapt resource value: 0x7f060039
            public const int btnFacebooks = 2131099705;
            
            // aapt resource value: 0x7f060017
            public const int btnLogin = 2131099671;
            
            // aapt resource value: 0x7f06001c
            public const int btnPrezidenta = 2131099676;
            
            // aapt resource value: 0x7f06001b
            public const int btnPrezidentaUnuse = 2131099675;
            
            // aapt resource value: 0x7f060031
            public const int btnRegister = 2131099697;
            
            // aapt resource value: 0x7f060049
            public const int btnSend = 2131099721;
            
            // aapt resource value: 0x7f060034
            public const int btnTwitter = 2131099700;
            
            // aapt resource value: 0x7f060033
            public const int btnTwitterunuse = 2131099699;
            
            // aapt resource value: 0x7f060036
            public const int btnYoutube = 2131099702;
            
            // aapt resource value: 0x7f060035
            public const int btnYoutubeunuse = 2131099701;
            
            // aapt resource value: 0x7f060002
            public const int dropDownListView = 2131099650;
            
            // aapt resource value: 0x7f06004e
            public const int horizontalScrollView1 = 2131099726;
            
            // aapt resource value: 0x7f06002d
            public const int imageView2 = 2131099693;
            
            // aapt resource value: 0x7f06003c
            public const int imageView5 = 2131099708;
            
            // aapt resource value: 0x7f060007
            public const int imgBtnBack = 2131099655;
            
            // aapt resource value: 0x7f060053
            public const int imgBtnBottomLogin = 2131099731;
            
            // aapt resource value: 0x7f060055
            public const int imgBtnCalendar = 2131099733;
            
            // aapt resource value: 0x7f060056
            public const int imgBtnFeedBack = 2131099734;
            
            // aapt resource value: 0x7f06004b
            public const int imgBtnLike = 2131099723;
            
            // aapt resource value: 0x7f060051
            public const int imgBtnNews = 2131099729;
            
            // aapt resource value: 0x7f060054
            public const int imgBtnPen = 2131099732;
            
            // aapt resource value: 0x7f060052
            public const int imgBtnQuale = 2131099730;
            
            // aapt resource value: 0x7f060057
            public const int imgLeftArrow = 2131099735;
            
            // aapt resource value: 0x7f060058
            public const int imgRightArrow = 2131099736;
            
            // aapt resource value: 0x7f060008
            public const int imgTopLogo = 2131099656;
            
            // aapt resource value: 0x7f06004f
            public const int innerLay = 2131099727;
            
            // aapt resource value: 0x7f060019
            public const int layButtonsTop = 2131099673;
            
            // aapt resource value: 0x7f060005
            public const int linearLayout1 = 2131099653;
            
            // aapt resource value: 0x7f060000
            public const int linearLayout2 = 2131099648;
            
            // aapt resource value: 0x7f060001
            public const int linearLayout3 = 2131099649;
            
            // aapt resource value: 0x7f060012
            public const int linearLayout5 = 2131099666;
            
            // aapt resource value: 0x7f060014
            public const int linearLayout6 = 2131099668;
            
            // aapt resource value: 0x7f06001d
            public const int linearLayout7 = 2131099677;
            
            // aapt resource value: 0x7f060050
            public const int linearLayout8 = 2131099728;
            
            // aapt resource value: 0x7f060037
            public const int linearLayout99 = 2131099703;
            
            // aapt resource value: 0x7f06004a
            public const int lnLlikeContainer = 2131099722;
            
            // aapt resource value: 0x7f060029
            public const int lnLyAziendaContainer = 2131099689;
            
            // aapt resource value: 0x7f060027
            public const int lnLyCognomeContainer = 2131099687;
            
            // aapt resource value: 0x7f060047
            public const int lnLyDescContainer = 2131099719;
            
            // aapt resource value: 0x7f06002f
            public const int lnLyEmailContainer = 2131099695;
            
            // aapt resource value: 0x7f060004
            public const int lnLyMainContent = 2131099652;
            
            // aapt resource value: 0x7f060025
            public const int lnLyNomeContainer = 2131099685;
            
            // aapt resource value: 0x7f06002b
            public const int lnLyTerritorialeContainer = 2131099691;
            
            // aapt resource value: 0x7f060044
            public const int lnLyTitleContainer = 2131099716;
            
            // aapt resource value: 0x7f060011
            public const int lnLyUserContainer = 2131099665;
            
            // aapt resource value: 0x7f060015
            public const int lnLyUserPassContainer = 2131099669;
            
            // aapt resource value: 0x7f06003b
            public const int lnLydropdownChoice = 2131099707;
            
            // aapt resource value: 0x7f06003f
            public const int main_content = 2131099711;
            
            // aapt resource value: 0x7f060041
            public const int main_facebook = 2131099713;
            
            // aapt resource value: 0x7f06000e
            public const int reLyViewLoginContainer = 2131099662;
            
            // aapt resource value: 0x7f06002c
            public const int relLyTerritoriale = 2131099692;
            
            // aapt resource value: 0x7f060006
            public const int relativeLayout1 = 2131099654;
            
            // aapt resource value: 0x7f060038
            public const int relativeLayout100 = 2131099704;
            
            // aapt resource value: 0x7f06000c
            public const int relativeLayout2 = 2131099660;
            
            // aapt resource value: 0x7f060021
            public const int relativeLayout3 = 2131099681;
            
            // aapt resource value: 0x7f06001a
            public const int relativeLayout4 = 2131099674;
            
            // aapt resource value: 0x7f06001e
            public const int relativeLayout5 = 2131099678;
            
            // aapt resource value: 0x7f06004d
            public const int relativeLayout6 = 2131099725;
            
            // aapt resource value: 0x7f060059
            public const int target_view = 2131099737;
            
            // aapt resource value: 0x7f06000f
            public const int textView1 = 2131099663;
            
            // aapt resource value: 0x7f060045
            public const int textView2 = 2131099717;
            
            // aapt resource value: 0x7f060003
            public const int txtDropDownItemLine = 2131099651;
            
            // aapt resource value: 0x7f060048
            public const int txtFeedbackDesc = 2131099720;
            
            // aapt resource value: 0x7f060046
            public const int txtFeedbackEmail = 2131099718;
            
            // aapt resource value: 0x7f060016
            public const int txtPassword = 2131099670;
            
            // aapt resource value: 0x7f060010
            public const int txtPassworddegeaba = 2131099664;
            
            // aapt resource value: 0x7f06002a
            public const int txtRegisterAzienda = 2131099690;
            
            // aapt resource value: 0x7f060028
            public const int txtRegisterCognome = 2131099688;
            
            // aapt resource value: 0x7f060030
            public const int txtRegisterEmail = 2131099696;
            
            // aapt resource value: 0x7f060026
            public const int txtRegisterNome = 2131099686;
            
            // aapt resource value: 0x7f06002e
            public const int txtRegisterTerritoriale = 2131099694;
            
            // aapt resource value: 0x7f06003d
            public const int txttwitterChoice = 2131099709;
            
            // aapt resource value: 0x7f060013
            public const int txtuser = 2131099667;
            
            // aapt resource value: 0x7f060043
            public const int viewFeedBack = 2131099715;
            
            // aapt resource value: 0x7f060024
            public const int viewRegisterContainer = 2131099684;
            
            // aapt resource value: 0x7f060032
            public const int viewSocial = 2131099698;
            
            // aapt resource value: 0x7f060018
            public const int viewSpecialContent = 2131099672;
            
            // aapt resource value: 0x7f060042
            public const int webFacebook = 2131099714;
            
            // aapt resource value: 0x7f06003e
            public const int webTwitter = 2131099710;
            
            // aapt resource value: 0x7f06000d
            public const int webViewCalendar = 2131099661;
            
            // aapt resource value: 0x7f06000a
            public const int webViewContenutiGenerali = 2131099658;
            
            // aapt resource value: 0x7f060023
            public const int webViewEventi = 2131099683;
            
            // aapt resource value: 0x7f060009
            public const int webViewHome = 2131099657;
            
            // aapt resource value: 0x7f060022
            public const int webViewPrezidenza = 2131099682;
            
            // aapt resource value: 0x7f06000b
            public const int webViewQualeImpresa = 2131099659;
            
            // aapt resource value: 0x7f06004c
            public const int webViewTestCalendar = 2131099724;
            
            // aapt resource value: 0x7f060040
            public const int webYoutube = 2131099712;
            
            static Id()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues(); 
            }
            
            private Id()
            {
            }
        }
        
        public class Layout
        {
            
            // aapt resource value: 0x7f030000
            public const int DropDownLayout = 2130903040;
            
            // aapt resource value: 0x7f030001
            public const int DropDownListItemLayout = 2130903041;
            
            // aapt resource value: 0x7f030002
            public const int FirstSplash = 2130903042;
            
            // aapt resource value: 0x7f030003
            public const int Main = 2130903043;
            
            // aapt resource value: 0x7f030004
            public const int SecondSplash = 2130903044;
            
            static Layout()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues(); 
            }
            
            private Layout()
            {
            }
        }
        
        public class String
        {
            
            // aapt resource value: 0x7f040001
            public const int app_name = 2130968577;
            
            // aapt resource value: 0x7f040000
            public const int hello = 2130968576;
            
            static String()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues(); 
            }
            
            private String()
            {
            }
        }
        
        public class Style
        {
            
            // aapt resource value: 0x7f050000
            public const int Theme_Splash1 = 2131034112;

            // aapt resource value: 0x7f050001
            public const int Theme_Splash2 = 2131034113;
            
            static Style()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues(); 
            }
            
            private Style()
            {
            }
        }
    }
}
#pragma warning restore 1591
