/*
 * Launcher splash screen: shows its layout, waits three seconds off the UI thread, then opens
 * SecondSplash; NoHistory keeps it off the back stack.
 */
using System;
using System.Threading;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Util;
using Android.Graphics;

namespace LorraNo
{
	[Activity (Label = "IGI", MainLauncher = true, Icon = "@drawable/Icon", Theme = "@style/Theme.Splash2", NoHistory = true, ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]			
	public class FirstSplash : Activity
	{
		int count = 1;
		
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			try
			{
				SetContentView (Resource.Layout.FirstSplash);
				// The sleep runs on a pool thread, so the UI thread stays free to draw the splash
				// during the wait.
				ThreadPool.QueueUserWorkItem (o => delayInSplash ());
			}
			catch(Exception ex)
			{
				ShareCode.Utils.writeToDeviceLog(ex);
			}
		}
		void delayInSplash()
		{

			Thread.Sleep (3000);
			// The activity is started back on the UI thread once the wait ends.
			RunOnUiThread (() => {
				
				StartActivity (typeof (SecondSplash));
			});

		}

	}
}
