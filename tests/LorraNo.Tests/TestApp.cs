using System;
using System.IO;
using System.Linq;
using ShareCode;

namespace LorraNo.Tests
{
    /// <summary>
    /// Starts the replacement servers once, points the app's three settings at them, and gives each
    /// test a new private files folder.
    /// </summary>
    static class TestApp
    {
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

        public static string File(string name) => Path.Combine(FilesDir, name);

        public static string LastMail() => System.IO.File.ReadAllText(Directory.GetFiles(Outbox).OrderBy(f => f).Last());
    }
}
