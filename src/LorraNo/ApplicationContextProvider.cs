/*
 * Android application class that, at startup, stores the application context and creates one
 * Bugsnag error-reporting client tagged with the device identifier, then exposes both through
 * static members. Startup failures go to the device log instead of crashing, and low memory forces
 * a garbage collection.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Bugsnag;
using ShareCode;

namespace LorraNo
{
	[global::Android.App.Application(Label = "SYTANIX", Theme = "@style/Theme.Splash2")]
	public class ApplicationContextProvider : Application
	{
		private static BugsnagClient bugsnagClient;
		private static Context sContext;
		public ApplicationContextProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	   
		public override void OnCreate ()
		{
			base.OnCreate ();
			try {
				sContext = ApplicationContext;

				// The null check keeps a single client in the static field for the process.
				if (bugsnagClient == null) {
					bugsnagClient = new BugsnagClient(this, "YOUR_BUGSNAG_API_KEY", true){
					        DeviceId = GetInstalId(),
						ProjectNamespaces = new System.Collections.Generic.List<string> { "SYTANIX." }
					};
				}

			} catch (System.Exception ex) {
				Utils.writeToDeviceLog(ex);
			}

		}

		/// <summary>
		/// Returns null if called before OnCreate has run.
		/// </summary>
		public static Context getContext ()
		{
			return sContext;
		}


		public static BugsnagClient BugsnagClient{
			get {return bugsnagClient; }
		}


		public override void OnLowMemory ()
		{
			base.OnLowMemory ();
			GC.Collect ();
		}

		private string GetInstalId(){
			return Utils.getDeviceIMEI ();
		}

	}
}
