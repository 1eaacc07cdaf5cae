using System;
using System.IO;
using System.Linq;
using Android;
using ShareCode;

namespace LorraNo.Tests
{
    /// <summary>
    /// Starts the replacement servers once, points the app's three settings at them, and gives each
    /// test a new private files folder; starts the app on the device and runs the device's commands.
    /// </summary>
    static class TestApp
    {
        public const string Pages = "file:///android_asset/project_mobile.dev/test/";
        static readonly string Root = Path.Combine(Path.GetTempPath(), "lorrano-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly string Outbox = Path.Combine(Root, "outbox");
        public static readonly ReplacementServer Server = new ReplacementServer(0, Path.Combine(AppContext.BaseDirectory, "members.json"), Outbox);
        public static string FilesDir { get; private set; }

        public static void Reset()
        {
            Environment.SetEnvironmentVariable("IGI_MEMBERS_URL", Server.Url);
            Environment.SetEnvironmentVariable("IGI_MANDRILL_URL", Server.Url);
            Environment.SetEnvironmentVariable("IGI_INTERNET_CHECK_URL", Server.Url + "/");
            FilesDir = Directory.CreateDirectory(Path.Combine(Root, Guid.NewGuid().ToString("N"))).FullName;
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", FilesDir);
            Utils.CODE_AUTO = string.Empty;
        }

        public static StringWriter Output { get; private set; }
        public static StringWriter Errors { get; private set; }

        /// <summary>Launches the app as the start does, from the launcher or straight at HomeScreen.</summary>
        public static void Start(bool fromLauncher = false)
        {
            Device.FilesDir = FilesDir;
            Device.Out = Output = new StringWriter();
            Console.SetError(Errors = new StringWriter());
            Device.Launch(typeof(HomeScreen).Assembly, fromLauncher ? null : typeof(HomeScreen));
            Device.Settle();
        }

        /// <summary>Starts with the files a member's login leaves in the private folder.</summary>
        public static void StartLoggedIn()
        {
            System.IO.File.WriteAllText(PrivateFile("loggedin.txt"), "loggedin");
            System.IO.File.WriteAllText(PrivateFile("code.txt"), "4711");
            Start();
        }

        /// <summary>Runs one device command and gives what the device printed.</summary>
        public static string Run(string command)
        {
            int from = Output.ToString().Length;
            Commands.Run(command);
            return Output.ToString().Substring(from);
        }

        public static T View<T>(string id) where T : Android.Views.View =>
            Device.Current.FindViewById<T>(Device.ResourceValue("Id", id).Value);

        public static string PrivateFile(string name) => Path.Combine(FilesDir, name);

        public static string LastMail() => System.IO.File.ReadAllText(Directory.GetFiles(Outbox).OrderBy(f => f).Last());
    }
}
