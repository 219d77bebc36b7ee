// Stand-in for the Crashlytics kit (Fabric binding, namespace CrashlyticsKit): crash reporting
// cannot leave the phone here, so log lines and exceptions are only kept in memory.
using System;
using System.Collections.Generic;

namespace CrashlyticsKit
{
    public class Crashlytics
    {
        public static Crashlytics Instance { get; } = new Crashlytics();

        public readonly List<string> Logged = new List<string>();
        public string UserEmail { get; private set; }
        public string UserName { get; private set; }

        public void Log(string msg) { lock (Logged) Logged.Add(msg); }
        public void RecordException(Exception exception) => Log("exception: " + exception?.Message);
        public void SetUserEmail(string email) { UserEmail = email; }
        public void SetUserName(string name) { UserName = name; }
    }
}
