// Stand-in for Mono.Android: only the Android and Java types and members that the app calls, each
// doing what Android does for that call on the device stand-in (Device.cs). Not the real API.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Xml.Linq;

namespace Java.Lang
{
    public class Object
    {
        readonly string text;
        public Object() { }
        Object(string text) { this.text = text; }
        public static implicit operator Object(string text) => new Object(text);
        public override string ToString() => text ?? base.ToString();
    }

    public class Exception : System.Exception
    {
        public Exception(string message) : base(message) { }
    }
}

namespace Java.Net
{
    public enum HttpStatus { Ok = 200 }

    public class URL
    {
        readonly string url;
        public URL(string url) { this.url = url; }
        public URLConnection OpenConnection() => new HttpURLConnection(url);
    }

    public class URLConnection : Java.Lang.Object { }

    /// <summary>
    /// A real HTTP GET; ConnectTimeout (ms, 0 for none) bounds the connect, and ReadTimeout (ms, 0 for
    /// none) with it bounds waiting for the answer.
    /// </summary>
    public class HttpURLConnection : URLConnection
    {
        readonly HttpRequestMessage request;
        HttpResponseMessage response;
        internal HttpURLConnection(string url) { request = new HttpRequestMessage(HttpMethod.Get, url); }
        public int ConnectTimeout { get; set; }
        public int ReadTimeout { get; set; }
        public void SetRequestProperty(string key, string value) => request.Headers.TryAddWithoutValidation(key, value);
        public void Connect()
        {
            var none = System.Threading.Timeout.InfiniteTimeSpan;
            var handler = new SocketsHttpHandler { ConnectTimeout = ConnectTimeout > 0 ? TimeSpan.FromMilliseconds(ConnectTimeout) : none };
            // The whole GET, connect and answer together, is bounded by the sum ConnectTimeout +
            // ReadTimeout (for example 5000 + 10000 gives 15 s), unlike Android, where ReadTimeout
            // bounds each wait for data on its own.
            using (var client = new HttpClient(handler) { Timeout = ReadTimeout > 0 ? TimeSpan.FromMilliseconds(ConnectTimeout + ReadTimeout) : none })
                response = client.Send(request);
        }
        public HttpStatus ResponseCode { get { if (response == null) Connect(); return (HttpStatus)(int)response.StatusCode; } }
        public void Disconnect() => response?.Dispose();
    }
}

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}

namespace Android.OS
{
    public class Bundle { }
    public interface IBinder { }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified = -1, Portrait = 1 }
    [Flags] public enum ConfigChanges { Orientation = 128 }
}

namespace Android.Content.Res
{
    public class AssetManager
    {
        /// <summary>Opens a file of the app's Assets folder.</summary>
        public Stream Open(string fileName) => File.OpenRead(Path.Combine(Device.AppDir, "Assets", fileName));
    }

    public class Resources
    {
        public class NotFoundException : System.Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }
}

namespace Android.Content
{
    using Android.Views;

    public class ClipData { }

    public class Context : Java.Lang.Object
    {
        public const string LayoutInflaterService = "layout_inflater";
        public const string ConnectivityService = "connectivity";
        public const string InputMethodService = "input_method";

        public Context ApplicationContext => Device.Application;
        public string PackageName => Device.PackageName;
        public Android.Content.Res.AssetManager Assets { get; } = new Android.Content.Res.AssetManager();

        public Java.Lang.Object GetSystemService(string name) => name switch
        {
            LayoutInflaterService => new LayoutInflater(this),
            ConnectivityService => new Android.Net.ConnectivityManager(),
            InputMethodService => new Android.Views.InputMethods.InputMethodManager(),
            "phone" => new Android.Telephony.TelephonyManager(),
            _ => null,
        };

        public void StartActivity(Type type) => Device.StartActivity(type);

        /// <summary>Another app's activity: the device prints the intent.</summary>
        public void StartActivity(Intent intent) => Device.Print("intent: " + intent.Action + " " + intent.Data);
    }

    public class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public string Action { get; }
        public Android.Net.Uri Data { get; }
    }
}

namespace Android.Net
{
    public class Uri
    {
        string text;
        public static Uri Parse(string text) => new Uri { text = text };
        public override string ToString() => text;
    }

    public class NetworkInfo
    {
        /// <summary>
        /// Always true in this stub, unlike Android, which reports whether the active network is
        /// actually connected.
        /// </summary>
        public bool IsConnected => true;
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        /// <summary>
        /// Never null in this stub, unlike Android, which gives null when no network is active.
        /// </summary>
        public NetworkInfo ActiveNetworkInfo => new NetworkInfo();
    }
}

namespace Android.Net.Http
{
    public class SslError { }
}

namespace Android.Telephony
{
    public class TelephonyManager : Java.Lang.Object
    {
        public string DeviceId => Device.DeviceId;
    }
}

namespace Android.Util
{
    public static class Log
    {
        public static int Error(string tag, string message)
        {
            Console.Error.WriteLine("E/" + tag + ": " + message);
            // Returns 0 in this stub, unlike Android, whose Log.e returns the number of bytes
            // written.
            return 0;
        }
    }
}

// The app names these namespaces in usings only; a namespace needs one type to exist.
namespace Android.Provider { internal class Settings { } }
namespace Android.Media { internal class MediaPlayer { } }

namespace Android.Graphics
{
    public struct Color
    {
        public string Name { get; private set; }
        public static Color Red => new Color { Name = "red" };
    }

    public class Point
    {
        public int X, Y;
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable { }
    public class BitmapDrawable : Drawable { }
}

namespace Android.Views
{
    using Android.Content;

    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags] public enum SoftInput { StateAlwaysHidden = 3, AdjustPan = 32 }

    public class View : Java.Lang.Object
    {
        public event EventHandler Click;
        public Context Context { get; set; }
        public int Id { get; set; }
        public ViewGroup Parent { get; internal set; }
        public ViewStates Visibility { get; set; }
        public bool Enabled { get; set; } = true;
        public bool HasFocus { get; set; }
        public Android.OS.IBinder WindowToken => null;
        public ViewGroup.LayoutParams LayoutParameters { get; set; } = new ViewGroup.LayoutParams(-2, -2);
        /// <summary>
        /// The layout width, or 0 for match_parent and wrap_content, unlike Android, which gives
        /// the width measured by layout.
        /// </summary>
        public int Width => Math.Max(LayoutParameters.Width, 0);

        public T FindViewById<T>(int id) where T : View => (T)Find(id);

        public virtual View Find(int id) => Id == id ? this : null;

        /// <summary>
        /// Does nothing in this stub, unlike Android, which moves the view to the end of its
        /// parent's children.
        /// </summary>
        public void BringToFront() { }

        /// <summary>Raised by the device's tap.</summary>
        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class ViewGroup : View
    {
        public class LayoutParams
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public List<View> Children { get; } = new List<View>();

        /// <summary>
        /// No check that the child already has a parent, unlike Android, which throws
        /// IllegalStateException in that case.
        /// </summary>
        public void AddView(View child)
        {
            child.Parent = this;
            Children.Add(child);
        }

        public void RemoveView(View child)
        {
            child.Parent = null;
            Children.Remove(child);
        }

        public override View Find(int id) => base.Find(id) ?? Children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;
        internal LayoutInflater(Context context) { this.context = context; }
        /// <summary>
        /// The root is ignored here, unlike Android, which attaches the inflated view to a non-null
        /// root.
        /// </summary>
        public View Inflate(int resource, ViewGroup root) => Device.Inflate(resource, context);
    }

    public class Display
    {
        public void GetSize(Android.Graphics.Point size)
        {
            size.X = Device.ScreenWidth;
            size.Y = Device.ScreenHeight;
        }
    }

    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    public class Window : IWindowManager
    {
        /// <summary>
        /// The mode is ignored in this stub, unlike Android, which applies it to the window.
        /// </summary>
        public void SetSoftInputMode(SoftInput mode) { }
        public Display DefaultDisplay { get; } = new Display();
    }
}

namespace Android.Views.InputMethods
{
    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(Android.OS.IBinder token, int flags) => true;
    }
}

namespace Android.App
{
    using Android.Content;
    using Android.Content.PM;
    using Android.OS;
    using Android.Views;

    [AttributeUsage(AttributeTargets.Class)]
    public class ApplicationAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Application : Context
    {
        protected Application(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { }
        public virtual void OnCreate() { }
        public virtual void OnLowMemory() { }
    }

    public class Activity : Context
    {
        public Window Window { get; } = new Window();
        public IWindowManager WindowManager => Window;
        public ScreenOrientation RequestedOrientation { get; set; }
        public View ContentView { get; private set; }

        protected internal virtual void OnCreate(Bundle savedInstanceState) { }
        protected internal virtual void OnResume() { }
        protected internal virtual void OnPause() { }
        public virtual void OnWindowFocusChanged(bool hasFocus) { }
        public virtual void OnBackPressed() => Finish();
        public void Finish() => Device.Finish(this);

        public void SetContentView(int layoutResId) => ContentView = Device.Inflate(layoutResId, this);
        public View FindViewById(int id) => ContentView?.Find(id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
        public void RunOnUiThread(Action action) => Device.RunOnUiThread(action);
    }

    public class ProgressDialog
    {
        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate)
        {
            Device.Print("progress: " + message);
            return new ProgressDialog();
        }

        public void Dismiss() { }
    }
}

namespace Android.Widget
{
    using Android.Content;
    using Android.Graphics;
    using Android.Views;

    public enum ToastLength { Short, Long }

    public class Toast
    {
        string text;
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { text = text };
        public void Show() => Device.Print("toast: " + text);
    }

    public class TextView : View
    {
        public string Text { get; set; }
        public string Hint { get; set; }
        public Color? HintTextColor { get; private set; }
        public void SetHintTextColor(Color color) => HintTextColor = color;
    }

    public class EditText : TextView { }
    public class Button : TextView { }

    public class ImageView : View
    {
        /// <summary>Name of the drawable shown.</summary>
        public string Image { get; set; }
        public void SetImageResource(int resId) => Image = Device.Drawable(resId);
    }

    public class ImageButton : ImageView { }
    public class LinearLayout : ViewGroup { }
    public class FrameLayout : ViewGroup { }
    public class HorizontalScrollView : FrameLayout { }

    public class RelativeLayout : ViewGroup
    {
        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public int[] Margins { get; private set; } = new int[4];
            public void SetMargins(int left, int top, int right, int bottom) => Margins = new[] { left, top, right, bottom };
        }
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public abstract int Count { get; }
    }

    public class ListView : ViewGroup
    {
        public class ItemClickEventArgs : EventArgs
        {
            public int Position { get; set; }
        }

        BaseAdapter adapter;
        public int RowCount { get; private set; }
        public event EventHandler<ItemClickEventArgs> ItemClick;

        public BaseAdapter Adapter
        {
            get => adapter;
            // The row count is read once, here, and setting null throws, unlike Android, which
            // accepts a null adapter and follows later data changes.
            set { RowCount = value.Count; adapter = value; }
        }

        /// <summary>Raised by the device's pick.</summary>
        public void PerformItemClick(int position) => ItemClick?.Invoke(this, new ItemClickEventArgs { Position = position });
    }

    public class PopupWindow
    {
        public PopupWindow(View contentView, int width, int height) { ContentView = contentView; }
        public View ContentView { get; }
        public bool Touchable { get; set; }
        public bool Focusable { get; set; }
        public bool OutsideTouchable { get; set; }
        public bool IsShowing { get; private set; }
        public event EventHandler DismissEvent;
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable background) { }

        /// <summary>
        /// The anchor and offsets are ignored in this stub, unlike Android, which places the popup
        /// below the anchor.
        /// </summary>
        public void ShowAsDropDown(View anchor, int xoff, int yoff)
        {
            IsShowing = true;
            Device.Popup = this;
        }

        /// <summary>
        /// The dismiss event fires even when the popup is not showing, unlike Android, which
        /// returns early if the popup is not shown.
        /// </summary>
        public void Dismiss()
        {
            IsShowing = false;
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace Android.Webkit
{
    using Android.Views;

    public class WebSettings
    {
        public bool JavaScriptEnabled { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public bool UseWideViewPort { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public void SetSupportZoom(bool support) { }
    }

    public class SslErrorHandler
    {
        public bool Cancelled { get; private set; }
        public void Cancel() => Cancelled = true;
    }

    public class WebViewClient
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
        public virtual void OnPageFinished(WebView view, string url) { }
        public virtual void OnReceivedSslError(WebView view, SslErrorHandler handler, Android.Net.Http.SslError error) { }
    }

    public class WebChromeClient
    {
        public interface ICustomViewCallback
        {
            void OnCustomViewHidden();
        }

        public virtual void OnShowCustomView(View view, ICustomViewCallback callback) { }
        public virtual void OnHideCustomView() { }
    }

    /// <summary>
    /// No renderer and no network: asset pages are read from the app's Assets, other URLs are
    /// recorded but not fetched. Each finished load is queued as the client's OnPageFinished.
    /// </summary>
    public class WebView : ViewGroup
    {
        const string AssetPrefix = "file:///android_asset/";
        readonly List<(string Url, string Html)> history = new List<(string, string)>();
        int index = -1;

        public WebSettings Settings { get; } = new WebSettings();
        public WebViewClient Client { get; private set; }
        public WebChromeClient ChromeClient { get; private set; }
        public string Url => index < 0 ? null : history[index].Url;
        public string Html => index < 0 ? null : history[index].Html;

        public void SetWebViewClient(WebViewClient client) => Client = client;
        public void SetWebChromeClient(WebChromeClient client) => ChromeClient = client;

        public void LoadUrl(string url)
        {
            string html = string.Empty;
            if (url.StartsWith(AssetPrefix))
            {
                string file = Path.Combine(Device.AppDir, "Assets", System.Uri.UnescapeDataString(url.Substring(AssetPrefix.Length)));
                html = File.Exists(file) ? File.ReadAllText(file) : "<title>Web page not available</title>The web page at " + url + " could not be loaded.";
            }
            Show(url, html);
        }

        /// <summary>
        /// historyUrl is ignored in this stub, unlike Android, which records it as the history
        /// entry's URL.
        /// </summary>
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl) => Show(baseUrl ?? "about:blank", data);

        public bool CanGoBack() => index > 0;

        public void GoBack()
        {
            if (!CanGoBack()) return;
            index--;
            Finished();
        }

        public void Reload()
        {
            if (index >= 0) Finished();
        }

        /// <summary>The device's link: the client may take the URL, else it loads in place.</summary>
        public void FollowLink(string url)
        {
            if (!url.Contains(':') && Url != null) url = new System.Uri(new System.Uri(Url), url).AbsoluteUri;
            if (Client == null || !Client.ShouldOverrideUrlLoading(this, url)) LoadUrl(url);
        }

        /// <summary>Loading the URL already shown replaces its entry, as a reload does.</summary>
        void Show(string url, string html)
        {
            if (Url != url)
            {
                history.RemoveRange(index + 1, history.Count - index - 1);
                history.Add((url, html));
                index++;
            }
            history[index] = (url, html);
            Finished();
        }

        void Finished()
        {
            string url = Url;
            Device.Post(() => Client?.OnPageFinished(this, url));
        }
    }
}
