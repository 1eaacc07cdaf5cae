/*
 * Second splash screen, shown after FirstSplash: displays its layout for three seconds, then opens
 * HomeScreen, with NoHistory keeping it off the back stack.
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
	[Activity (Label = "SecondSplash",Theme = "@style/Theme.Splash2", NoHistory = true, ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]			
	public class SecondSplash : Activity
	{

		protected override void OnCreate (Bundle bundle)
		{
			// Any exception here, including one from base.OnCreate, is logged and not rethrown,
			// and no delayed move to HomeScreen is queued.
			try
			{
				base.OnCreate (bundle);
				SetContentView (Resource.Layout.SecondSplash);
				ThreadPool.QueueUserWorkItem (o => delayInSplash ());
			}
			catch(Exception ex)
			{
				ShareCode.Utils.writeToDeviceLog(ex);
			}
		}
		void delayInSplash()
		{

			// Waiting on a pool thread keeps the UI thread free.
			Thread.Sleep (3000);
			RunOnUiThread (() => {
				StartActivity (typeof (HomeScreen));
			});

		}
	}
}
