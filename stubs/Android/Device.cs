// Stand-in for the Android device that hosts the app: it creates the [Application] class and the
// launcher activity, runs the activity lifecycle on one UI thread, inflates layouts from the app's
// Resources folder through its Resource class, and keeps the app's private files folder. Not Android.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android
{
    public static class Device
    {
        static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        static readonly ConcurrentQueue<Action> queue = new ConcurrentQueue<Action>();
        static Thread uiThread;
        static int hostBusyThreads;
        static Type resource;

        public const int ScreenWidth = 1080, ScreenHeight = 1920;
        public const string DeviceId = "356938035643809";

        /// <summary>Where device output goes: activities, intents, toasts, progress.</summary>
        public static TextWriter Out = Console.Out;

        /// <summary>The app's private files folder, kept between runs.</summary>
        public static string FilesDir = Environment.GetEnvironmentVariable("DEVICE_FILES_DIR")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".lorrano", "files");

        public static string AppDir { get; private set; }
        public static string PackageName { get; private set; }
        public static Application Application { get; private set; }
        public static List<Activity> Activities { get; } = new List<Activity>();
        public static Activity Current => Activities.LastOrDefault();
        public static PopupWindow Popup { get; internal set; }
        public static bool Closed => Activities.Count == 0;

        public static void Print(string line)
        {
            lock (Out) Out.WriteLine(line);
        }

        /// <summary>
        /// Starts the app of this assembly on the calling thread, which becomes the UI thread:
        /// the application, then the MainLauncher activity (or the one given).
        /// </summary>
        public static void Launch(Assembly app, Type first = null)
        {
            uiThread = Thread.CurrentThread;
            // Pool threads busy before the app starts are the host's (a test runner waiting), not the app's.
            hostBusyThreads = Enumerable.Range(0, 10).Min(_ => { Thread.Sleep(1); return BusyPoolThreads(); });
            queue.Clear();
            Activities.Clear();
            Popup = null;
            AppDir = Path.GetDirectoryName(app.Location);
            resource = app.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
            PackageName = (string)XElement.Load(Path.Combine(AppDir, "Properties", "AndroidManifest.xml")).Attribute("package");
            Directory.CreateDirectory(FilesDir);
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", Path.GetFullPath(FilesDir));

            Type appType = app.GetTypes().First(t => t.IsDefined(typeof(ApplicationAttribute)));
            Application = (Application)Activator.CreateInstance(appType, IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
            Application.OnCreate();
            StartActivity(first ?? app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true));
        }

        internal static void StartActivity(Type type)
        {
            Print("activity: " + type.Name);
            Activity previous = Current;
            previous?.OnPause();
            if (previous?.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                Activities.Remove(previous);
            var activity = (Activity)Activator.CreateInstance(type);
            Activities.Add(activity);
            activity.OnCreate(null);
            activity.OnResume();
            activity.OnWindowFocusChanged(true);
        }

        internal static void Finish(Activity activity)
        {
            bool wasCurrent = activity == Current;
            Activities.Remove(activity);
            if (!wasCurrent) return;
            activity.OnPause();
            if (Closed) Print("app closed");
            else Current.OnResume();
        }

        /// <summary>The Back key: an open drop-down is dismissed, else the activity handles it.</summary>
        public static void Back()
        {
            if (Popup != null && Popup.IsShowing) Popup.Dismiss();
            else Current?.OnBackPressed();
        }

        internal static void RunOnUiThread(Action action)
        {
            if (Thread.CurrentThread == uiThread) action();
            else Post(action);
        }

        internal static void Post(Action action) => queue.Enqueue(action);

        /// <summary>
        /// Runs queued UI work until nothing is queued and no thread-pool work is running or
        /// pending, not counting the caller's own thread and the host's.
        /// </summary>
        public static void Settle()
        {
            for (int idle = 0; idle < 3;)
            {
                if (queue.TryDequeue(out Action action))
                {
                    action();
                    idle = 0;
                    continue;
                }
                idle = BusyPoolThreads() > hostBusyThreads || ThreadPool.PendingWorkItemCount > 0 ? 0 : idle + 1;
                Thread.Sleep(2);
            }
        }

        static int BusyPoolThreads()
        {
            ThreadPool.GetMaxThreads(out int max, out _);
            ThreadPool.GetAvailableThreads(out int available, out _);
            return max - available - (Thread.CurrentThread.IsThreadPoolThread ? 1 : 0);
        }

        /// <summary>Name of a resource constant of the app's Resource class (Id, Layout, Drawable).</summary>
        public static string ResourceName(string kind, int value) =>
            resource.GetNestedType(kind).GetFields().FirstOrDefault(f => f.IsLiteral && (int)f.GetRawConstantValue() == value)?.Name;

        public static int? ResourceValue(string kind, string name) =>
            (int?)resource.GetNestedType(kind).GetField(name)?.GetRawConstantValue();

        internal static string Drawable(int id)
        {
            string name = ResourceName("Drawable", id);
            if (name == null || !File.Exists(Path.Combine(AppDir, "Resources", "drawable", name + ".png")))
                throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
            return name;
        }

        internal static View Inflate(int id, Android.Content.Context context)
        {
            string name = ResourceName("Layout", id);
            string file = Path.Combine(AppDir, "Resources", "layout", name + ".xml");
            if (name == null || !File.Exists(file))
                throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
            return Build(XElement.Load(file), context);
        }

        static View Build(XElement element, Android.Content.Context context)
        {
            string Attr(string name) => (string)element.Attribute(AndroidNs + name);
            Type type = typeof(View).Assembly.GetTypes().First(t => t.Name == element.Name.LocalName && typeof(View).IsAssignableFrom(t));
            var view = (View)Activator.CreateInstance(type);
            view.Context = context;
            if (Attr("id") is string id)
                view.Id = ResourceValue("Id", id.Substring(id.IndexOf('/') + 1)) ?? throw new InvalidOperationException("no Resource.Id for " + id);
            view.LayoutParameters = new ViewGroup.LayoutParams(Size(Attr("layout_width")), Size(Attr("layout_height")));
            view.Visibility = Attr("visibility") switch { "gone" => ViewStates.Gone, "invisible" => ViewStates.Invisible, _ => ViewStates.Visible };
            if (view is TextView text)
            {
                text.Text = Attr("text");
                text.Hint = Attr("hint");
            }
            if (view is ImageView image && Attr("src") is string src)
                image.Image = src.Substring(src.IndexOf('/') + 1);
            foreach (XElement child in element.Elements())
                ((ViewGroup)view).AddView(Build(child, context));
            return view;
        }

        static int Size(string value) => value switch
        {
            null or "wrap_content" => ViewGroup.LayoutParams.WrapContent,
            "match_parent" or "fill_parent" => ViewGroup.LayoutParams.MatchParent,
            _ => int.Parse(new string(value.TakeWhile(char.IsDigit).ToArray())),
        };
    }
}
