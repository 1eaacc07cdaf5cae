// The start: launches the app on the device stand-in, then reads one command a line from stdin until
// the input ends or the app is closed. Commands: see Commands.cs and the README.
using System;
using Android;

Device.Launch(typeof(LorraNo.ApplicationContextProvider).Assembly);
Device.Settle();
string line;
while (!Device.Closed && (line = Console.ReadLine()) != null)
    Commands.Run(line);
