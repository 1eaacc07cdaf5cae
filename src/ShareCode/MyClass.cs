/*
 * Holds helpers shared by the app's screens: error reporting, a built-in list of province and
 * region contacts, a device id lookup and an internet reachability test. The adapters and web
 * clients pass every caught exception to writeToDeviceLog, which forwards it to the Android logger
 * and swallows anything that fails there. The contact list is built on first read and then shared
 * through one static field. The internet test first asks the connectivity service for a connected
 * network, and only then tries a real HTTP request on a worker thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using static Android.Content.ClipData;
using System.Globalization;
using Android.Provider;
using Android.Net;
using System.Net.NetworkInformation;

namespace ShareCode
{
    /// <summary>
    /// Has no fields or behavior; creating one does nothing.
    /// </summary>
    public class MyClass
    {
        public MyClass()
        {
        }
    }

    /// <summary>
    /// Every member is static, so the constructor exists but instances carry no state.
    /// </summary>
    public class Utils
    {
        public static string CODE_AUTO = string.Empty;

        public Utils()
        {
        }

        /// <summary>
        /// Evaluated again on every read, so each access asks the runtime for the personal folder
        /// path.
        /// </summary>
        public static string PersonalFolder
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
        }

        /// <summary>
        /// Callers can use this from any catch block without a guard, because whatever the Android
        /// logger throws is discarded here; reporting an error never raises a new one.
        /// </summary>
        public static void writeToDeviceLog(Exception exception)
        {

            try
            {
                Utils.writeToDeviceLogAndroid(exception);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Backing field for ProvItems; null means the default list has not been built yet.
        /// </summary>
        private static List<ProvinciaItems> provItems = null;
        public static List<ProvinciaItems> ProvItems
        {
            // Replaces the shared list for every later reader; assigning null makes the next get
            // rebuild the default entries.
            set
            {
                provItems = value;
            }
            get
            {
                // Builds the 124 default entries only while the field is null. After that, every
                // get returns the same list object, so adding or removing items through it changes
                // what all callers see.
                if (provItems == null)
                {
                    provItems = new List<ProvinciaItems>();
                    // Neither addresses nor names are unique across entries, so a lookup by either
                    // one can match more than one entry.
                    provItems.Add(new ProvinciaItems("office001@association.example", "Abruzzo"));
                    provItems.Add(new ProvinciaItems("office002@association.example", "Agrigento"));
                    provItems.Add(new ProvinciaItems("office003@association.example", "Alessandria"));
                    provItems.Add(new ProvinciaItems("office004@association.example", "Ancona"));
                    provItems.Add(new ProvinciaItems("office005@association.example", "Arezzo"));
                    provItems.Add(new ProvinciaItems("office006@association.example", "Ascoli Piceno"));
                    provItems.Add(new ProvinciaItems("office007@association.example", "Asti"));
                    provItems.Add(new ProvinciaItems("office008@association.example", "Avellino"));
                    provItems.Add(new ProvinciaItems("office009@association.example", "Bari"));
                    provItems.Add(new ProvinciaItems("office010@association.example", "Basilicata"));
                    provItems.Add(new ProvinciaItems("office011@association.example", "Belluno"));
                    provItems.Add(new ProvinciaItems("office012@association.example", "Benevento"));
                    provItems.Add(new ProvinciaItems("office013@association.example", "Bergamo"));
                    provItems.Add(new ProvinciaItems("office014@association.example", "Biella"));
                    provItems.Add(new ProvinciaItems("office015@association.example", "Bologna"));
                    provItems.Add(new ProvinciaItems("office016@association.example", "Bolzano"));
                    provItems.Add(new ProvinciaItems("office017@association.example", "Brescia"));
                    provItems.Add(new ProvinciaItems("office018@association.example", "Brindisi"));
                    provItems.Add(new ProvinciaItems("office019@association.example", "Cagliari"));
                    provItems.Add(new ProvinciaItems("office020@association.example", "Calabria"));
                    provItems.Add(new ProvinciaItems("office021@association.example", "Caltanissetta"));
                    provItems.Add(new ProvinciaItems("office022@association.example", "Campania"));
                    provItems.Add(new ProvinciaItems("office023@association.example", "Campobasso"));
                    provItems.Add(new ProvinciaItems("office024@association.example", "Canavese - Ivrea"));
                    provItems.Add(new ProvinciaItems("office025@association.example", "Caserta"));
                    provItems.Add(new ProvinciaItems("office026@association.example", "Catania"));
                    provItems.Add(new ProvinciaItems("office027@association.example", "Catanzaro"));
                    provItems.Add(new ProvinciaItems("office028@association.example", "Chieti"));
                    provItems.Add(new ProvinciaItems("office029@association.example", "Como"));
                    provItems.Add(new ProvinciaItems("office030@association.example", "Cosenza"));
                    provItems.Add(new ProvinciaItems("office031@association.example", "Cremona"));
                    provItems.Add(new ProvinciaItems("office032@association.example", "Crotone"));
                    provItems.Add(new ProvinciaItems("office033@association.example", "Cuneo"));
                    provItems.Add(new ProvinciaItems("office034@association.example", "Emilia Romagna"));
                    provItems.Add(new ProvinciaItems("office035@association.example", "Enna"));
                    provItems.Add(new ProvinciaItems("office036@association.example", "Fermo"));
                    provItems.Add(new ProvinciaItems("office037@association.example", "Ferrara"));
                    provItems.Add(new ProvinciaItems("office038@association.example", "Firenze"));
                    provItems.Add(new ProvinciaItems("office039@association.example", "Foggia Capitanata"));
                    provItems.Add(new ProvinciaItems("office040@association.example", "ForlÏ - Cesena"));
                    provItems.Add(new ProvinciaItems("office041@association.example", "Friuli Venezia Giulia"));
                    provItems.Add(new ProvinciaItems("office042@association.example", "Frosinone"));
                    provItems.Add(new ProvinciaItems("office043@association.example", "Genova"));
                    provItems.Add(new ProvinciaItems("office044@association.example", "Gorizia"));
                    provItems.Add(new ProvinciaItems("office045@association.example", "Grosseto"));
                    provItems.Add(new ProvinciaItems("office046@association.example", "Imperia"));
                    provItems.Add(new ProvinciaItems("office047@association.example", "LíAquila"));
                    provItems.Add(new ProvinciaItems("office048@association.example", "La Spezia"));
                    provItems.Add(new ProvinciaItems("office049@association.example", "Latina"));
                    provItems.Add(new ProvinciaItems("office050@association.example", "Lazio"));
                    provItems.Add(new ProvinciaItems("office051@association.example", "Lecce"));
                    provItems.Add(new ProvinciaItems("office052@association.example", "Lecco"));
                    provItems.Add(new ProvinciaItems("office053@association.example", "Legnano"));
                    provItems.Add(new ProvinciaItems("office054@association.example", "Liguria"));
                    provItems.Add(new ProvinciaItems("office055@association.example", "Livorno"));
                    provItems.Add(new ProvinciaItems("office056@association.example", "Lombardia"));
                    provItems.Add(new ProvinciaItems("office057@association.example", "Lucca"));
                    provItems.Add(new ProvinciaItems("office058@association.example", "Macerata"));
                    provItems.Add(new ProvinciaItems("office059@association.example", "Mantova"));
                    provItems.Add(new ProvinciaItems("office060@association.example", "Marche"));
                    provItems.Add(new ProvinciaItems("office061@association.example", "Massa e Carrara"));
                    provItems.Add(new ProvinciaItems("office010@association.example", "Matera"));
                    provItems.Add(new ProvinciaItems("office062@association.example", "Messina"));
                    provItems.Add(new ProvinciaItems("office063@association.example", "Milano"));
                    provItems.Add(new ProvinciaItems("office064@association.example", "Modena"));
                    provItems.Add(new ProvinciaItems("office023@association.example", "Molise"));
                    provItems.Add(new ProvinciaItems("office065@association.example", "Monza e Brianza"));
                    provItems.Add(new ProvinciaItems("office066@association.example", "Napoli"));
                    provItems.Add(new ProvinciaItems("office067@association.example", "Novara"));
                    provItems.Add(new ProvinciaItems("office068@association.example", "Nuoro"));
                    provItems.Add(new ProvinciaItems("office069@association.example", "Oristano"));
                    provItems.Add(new ProvinciaItems("office070@association.example", "Padova"));
                    provItems.Add(new ProvinciaItems("office071@association.example", "Palermo"));
                    provItems.Add(new ProvinciaItems("office072@association.example", "Parma"));
                    provItems.Add(new ProvinciaItems("office073@association.example", "Pavia"));
                    provItems.Add(new ProvinciaItems("office074@association.example", "Pesaro Urbino"));
                    provItems.Add(new ProvinciaItems("office075@association.example", "Pescara"));
                    provItems.Add(new ProvinciaItems("office076@association.example", "Piacenza"));
                    provItems.Add(new ProvinciaItems("office077@association.example", "Piemonte"));
                    provItems.Add(new ProvinciaItems("office078@association.example", "Pisa"));
                    provItems.Add(new ProvinciaItems("office079@association.example", "Pistoia"));
                    provItems.Add(new ProvinciaItems("office080@association.example", "Pordenone"));
                    provItems.Add(new ProvinciaItems("office010@association.example", "Potenza"));
                    provItems.Add(new ProvinciaItems("office081@association.example", "Prato"));
                    provItems.Add(new ProvinciaItems("office082@association.example", "Puglia"));
                    provItems.Add(new ProvinciaItems("office083@association.example", "Ragusa"));
                    provItems.Add(new ProvinciaItems("office084@association.example", "Ravenna"));
                    provItems.Add(new ProvinciaItems("office085@association.example", "Reggio Calabria"));
                    provItems.Add(new ProvinciaItems("office086@association.example", "Reggio Emilia"));
                    provItems.Add(new ProvinciaItems("office087@association.example", "Rieti"));
                    provItems.Add(new ProvinciaItems("office088@association.example", "Rimini"));
                    provItems.Add(new ProvinciaItems("office089@association.example", "Roma"));
                    provItems.Add(new ProvinciaItems("office090@association.example", "Rovigo"));
                    provItems.Add(new ProvinciaItems("office091@association.example", "Salerno"));
                    provItems.Add(new ProvinciaItems("office092@association.example", "Sardegna"));
                    provItems.Add(new ProvinciaItems("office093@association.example", "Sassari"));
                    provItems.Add(new ProvinciaItems("office094@association.example", "Savona"));
                    provItems.Add(new ProvinciaItems("office095@association.example", "Sicilia"));
                    provItems.Add(new ProvinciaItems("office096@association.example", "Siena"));
                    provItems.Add(new ProvinciaItems("office097@association.example", "Siracusa"));
                    provItems.Add(new ProvinciaItems("office098@association.example", "Sondrio"));
                    provItems.Add(new ProvinciaItems("office099@association.example", "Taranto"));
                    provItems.Add(new ProvinciaItems("office100@association.example", "Teramo"));
                    provItems.Add(new ProvinciaItems("office101@association.example", "Terni"));
                    provItems.Add(new ProvinciaItems("office102@association.example", "Torino"));
                    provItems.Add(new ProvinciaItems("office103@association.example", "Toscana"));
                    provItems.Add(new ProvinciaItems("office104@association.example", "Trapani"));
                    provItems.Add(new ProvinciaItems("office105@association.example", "Trentino Alto Adige"));
                    provItems.Add(new ProvinciaItems("office106@association.example", "Trento"));
                    provItems.Add(new ProvinciaItems("office107@association.example", "Treviso"));
                    provItems.Add(new ProvinciaItems("office108@association.example", "Trieste"));
                    provItems.Add(new ProvinciaItems("office109@association.example", "Udine"));
                    provItems.Add(new ProvinciaItems("office110@association.example", "Umbria"));
                    provItems.Add(new ProvinciaItems("office111@association.example", "Umbria"));
                    provItems.Add(new ProvinciaItems("office112@association.example", "Valle díAosta"));
                    provItems.Add(new ProvinciaItems("office113@association.example", "Varese"));
                    provItems.Add(new ProvinciaItems("office114@association.example", "Veneto"));
                    provItems.Add(new ProvinciaItems("office115@association.example", "Venezia"));
                    provItems.Add(new ProvinciaItems("office116@association.example", "Verbano, Cusio e Ossola"));
                    provItems.Add(new ProvinciaItems("office117@association.example", "Vercellese e Valsesia"));
                    provItems.Add(new ProvinciaItems("office118@association.example", "Verona"));
                    provItems.Add(new ProvinciaItems("office119@association.example", "Vibo Valentia"));
                    provItems.Add(new ProvinciaItems("office120@association.example", "Vicenza"));
                    provItems.Add(new ProvinciaItems("office121@association.example", "Viterbo"));
                }
                return provItems;
            }
        }

        /// <summary>
        /// Returns the TelephonyManager device id, or the empty string if anything in the lookup
        /// throws; the failure is logged through writeToDeviceLog.
        /// </summary>
        public static string getDeviceIMEI()
        {
            string result = string.Empty;

            try
            {
                // Asking for the system service named phone yields the TelephonyManager, using the
                // context from ApplicationContextProvider.
                Android.Telephony.TelephonyManager telephonyManager = (Android.Telephony.TelephonyManager)LorraNo.ApplicationContextProvider.getContext().GetSystemService("phone");
                // When the platform has no device id available, DeviceId gives null, and that null
                // is returned instead of the empty default.
                result = telephonyManager.DeviceId;
            }
            catch (Exception exception)
            {
                writeToDeviceLog(exception);
            }

            return result;
        }

        /// <summary>
        /// Writes one error-level logcat line tagged with the package name, holding a timestamp,
        /// the message and the stack trace, then reports the full exception to Bugsnag.
        /// </summary>
        public static void writeToDeviceLogAndroid(Exception exception)
        {
            try
            {

                string PackageName = LorraNo.ApplicationContextProvider.getContext().PackageName;
                // Invariant culture keeps the day-month-year layout and digits the same whatever
                // the device locale.
                string currentDateTime = DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);

                // The three slots are filled in order with time, message and stack trace; an
                // exception that was never thrown has a null StackTrace, which Format prints as
                // empty.
                Android.Util.Log.Error(PackageName, string.Format("Time:  --  {0} Message: {1}  --  StackTrace: {2}", currentDateTime, exception.Message, exception.StackTrace));

                // Call bugsnag to send message to server.
                Java.Lang.Exception e = new Java.Lang.Exception(exception.ToString());
                // The wrapped text is exception.ToString(), so the .NET type, message, stack trace
                // and inner exceptions survive the move into the Java exception that the Bugsnag
                // client accepts.
                LorraNo.ApplicationContextProvider.BugsnagClient.Notify(e, Bugsnag.Data.ErrorSeverity.Error);
            }
            catch(Exception ex)
            {
                // A failure in logging or reporting goes only to the console and is not rethrown.
                System.Console.WriteLine(ex.Message + "  " + ex.StackTrace);
            }
        }

        

        // https://developer.xamarin.com/recipes/android/networking/connectivity/check_for_internet_connectivity/
        /// <summary>
        /// Tests whether the internet can actually be reached.
        /// </summary>
        public static bool testForInternet(Android.Content.Context context)
        {
            // Written by the worker thread and read only after Join, which makes the worker's
            // write visible here.
            bool returnValue=false;
            // The request runs on a separate thread because Android does not allow network calls
            // on the main thread. Join still blocks the caller until the check ends, so calling
            // this from UI code pauses the UI for as long as the check takes.
            Thread thread = new Thread(() =>
            {
                returnValue=hasActiveInternetConnection(context);
            });

            thread.Start();
            thread.Join();

            return returnValue;
                       
        }

        /// <summary>
        /// Returns true only when a network is reported connected and a request to the check URL
        /// answers HTTP 200. Any other status, a timeout or any exception gives false.
        /// </summary>
        private static bool hasActiveInternetConnection(Android.Content.Context context)
        {
                
            // Skips the HTTP request entirely when no connected network is reported, so the
            // offline case returns at once.
            if (isOnline(context))
            {
                Java.Net.HttpURLConnection urlc = null;
                try
                {
                    // The target comes from the IGI_INTERNET_CHECK_URL environment variable when
                    // it is set, and otherwise from the hard-coded Google address.
                    urlc = (Java.Net.HttpURLConnection)(
                            new Java.Net.URL(Environment.GetEnvironmentVariable("IGI_INTERNET_CHECK_URL") ?? "http://www.google.com").OpenConnection());
                    urlc.SetRequestProperty("User-Agent", "Test");
                    // Connection: close asks the server not to keep the socket open, since the
                    // connection is dropped in finally anyway.
                    urlc.SetRequestProperty("Connection", "close");
                    // Limits connecting, and then waiting for the response code, to 2000 ms each.
                    urlc.ConnectTimeout = 2000; //choose your own timeframe
                    urlc.ReadTimeout = 2000;
                    // Connect opens the link, and reading ResponseCode next waits for the server's
                    // status.
                    urlc.Connect();

                    // Only 200 counts as reachable; any other status, such as 204 or a server
                    // error, reads as offline.
                    var returnResult = (urlc.ResponseCode == Java.Net.HttpStatus.Ok); //choose your own condition
                    System.Console.WriteLine(returnResult);
                    return returnResult;
                }
                catch (Exception ex)
                {
                    // Failures here, such as a timeout or an unknown host, go only to the console
                    // and not to writeToDeviceLog, so they are not reported to Bugsnag.
                    System.Console.WriteLine(ex.Message + " --- " + ex.StackTrace);
                    return false;
                }
                finally
                {
                    // Runs on every path, including the returns above; the null-conditional covers
                    // a failure that happened before urlc was assigned.
                    urlc?.Disconnect();
                }
            }
            else
            {
                return false;
            }
        }

       
        /// <summary>
        /// A local check with no network traffic. It is true only when the connectivity service
        /// reports an active network that is connected. With no active network, ActiveNetworkInfo
        /// is null and the result is false.
        /// </summary>
        static bool isOnline(Android.Content.Context context)
        {
            Android.Net.ConnectivityManager cm = (Android.Net.ConnectivityManager)context.GetSystemService(Android.Content.Context.ConnectivityService);
            Android.Net.NetworkInfo netInfo = cm.ActiveNetworkInfo;
            if (netInfo != null && netInfo.IsConnected)
            {
                return true;
            }
            return false;

        }
    }
}
