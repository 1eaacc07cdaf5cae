// Starts the replacement servers: dotnet Servers.dll [port, 0 or none for a free one] [outbox folder]
using System;
using System.IO;
using System.Threading;

var server = new ReplacementServer(args.Length > 0 ? int.Parse(args[0]) : 0,
    Path.Combine(AppContext.BaseDirectory, "members.json"), args.Length > 1 ? args[1] : "outbox");
Console.WriteLine("listening " + server.Url);
Thread.Sleep(Timeout.Infinite);
