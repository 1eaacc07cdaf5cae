// Replacement for the outside servers that the app calls and that cannot be reached here: the members
// web service (login and hashtags, from members.json), the Mandrill mail API (each message is written
// into an outbox folder) and the internet check (GET / answers 200). Not the real services.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Xml.Linq;

public sealed class ReplacementServer : IDisposable
{
    readonly HttpListener listener = new HttpListener();
    readonly JsonElement[] members;
    readonly string outbox;
    int sent;

    public string Url { get; }

    /// <summary>Port 0 takes a free one.</summary>
    public ReplacementServer(int port, string dataFile, string outbox)
    {
        members = JsonDocument.Parse(File.ReadAllText(dataFile)).RootElement.GetProperty("members").EnumerateArray().ToArray();
        this.outbox = outbox;
        if (port == 0)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
        }
        Url = "http://127.0.0.1:" + port;
        listener.Prefixes.Add(Url + "/");
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public void Dispose() => listener.Close();

    void Serve()
    {
        while (true)
        {
            HttpListenerContext context;
            try { context = listener.GetContext(); }
            catch (Exception) { return; }
            var form = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd());
            string path = context.Request.Url.AbsolutePath;
            (int status, string type, string body) answer =
                path == "/" ? (200, "text/plain", "ok")
                : path == "/WS/login_gi.ashx" ? (200, "text/xml", Login(form["usr"], form["pwd"]))
                : path == "/WS/HashtagTwitter.ashx" ? (200, "text/xml", Hashtags(form["id"]))
                : path == "/api/1.0/messages/send.json" ? Send(form)
                : (404, "text/plain", "not found");
            byte[] bytes = Encoding.UTF8.GetBytes(answer.body);
            context.Response.StatusCode = answer.status;
            context.Response.ContentType = answer.type + "; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }

    JsonElement? Member(string property, string value) =>
        members.Where(m => m.GetProperty(property).GetString() == value).Cast<JsonElement?>().FirstOrDefault();

    string Login(string user, string password)
    {
        JsonElement? member = Member("email", user);
        bool granted = member != null && member.Value.GetProperty("password").GetString() == password;
        string Field(string name) => granted ? member.Value.GetProperty(name).GetString() : string.Empty;
        return new XElement("rss", new XElement("channel", new XElement("item",
            new XElement("code_auth", granted ? Field("code") : "0"),
            new XElement("nome", Field("nome")),
            new XElement("cognome", Field("cognome"))))).ToString();
    }

    string Hashtags(string code)
    {
        var sheet = new XElement("sheet");
        if (Member("code", code) is JsonElement member)
            foreach (JsonElement tag in member.GetProperty("hashtags").EnumerateArray())
                sheet.Add(new XElement("hashtag",
                    new XElement("hash", tag.GetProperty("hash").GetString()),
                    new XElement("inizio", tag.GetProperty("inizio").GetString()),
                    new XElement("fine", tag.GetProperty("fine").GetString())));
        return new XElement("book", sheet).ToString();
    }

    (int, string, string) Send(NameValueCollection form)
    {
        // Any non-empty key is accepted here, unlike Mandrill, which checks the key against its
        // accounts and gives this same Invalid_Key error for an unknown one.
        if (string.IsNullOrEmpty(form["key"]))
            return (500, "application/json", "{\"status\":\"error\",\"code\":-1,\"name\":\"Invalid_Key\",\"message\":\"Invalid API key\"}");
        // Only the first recipient is read and reported on, while Mandrill returns one result for
        // each recipient.
        string to = form["message[to][0][email]"] ?? string.Empty;
        int number = Interlocked.Increment(ref sent);
        Directory.CreateDirectory(outbox);
        File.WriteAllText(Path.Combine(outbox, DateTime.Now.ToString("yyyyMMdd-HHmmss-") + number.ToString("D4") + ".txt"),
            "To: " + to + "\nFrom: " + form["message[from_name]"] + " <" + form["message[from_email]"] + ">\nSubject: "
            + form["message[subject]"] + "\n\n" + form["message[html]"] + "\n");
        // The status comes from a plain address pattern, so the stub only ever answers sent or
        // invalid, while Mandrill can also answer queued, scheduled or rejected.
        bool valid = Regex.IsMatch(to, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        return (200, "application/json", JsonSerializer.Serialize(new[] {
            new { email = to, status = valid ? "sent" : "invalid", _id = number.ToString(), reject_reason = (string)null } }));
    }
}
