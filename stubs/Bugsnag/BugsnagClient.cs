// Stand-in for the Bugsnag crash-report client: it sends nothing, it writes each report to stderr.
// The served Bugsnag package is another API and reports to a server that cannot be reached here.
using System;
using System.Collections.Generic;

namespace Bugsnag.Data
{
    public enum ErrorSeverity { Info, Warning, Error }
}

namespace Bugsnag
{
    public class BugsnagClient
    {
        public BugsnagClient(Android.Content.Context context, string apiKey, bool enableMetrics) { }

        public string DeviceId { get; set; }
        public List<string> ProjectNamespaces { get; set; }

        public void Notify(Java.Lang.Exception exception, Data.ErrorSeverity severity)
        {
            Console.Error.WriteLine("Bugsnag " + severity + " (device " + DeviceId + "): " + exception.Message);
        }
    }
}
