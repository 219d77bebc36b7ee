// Stand-in only (no Android counterpart): where the phone stand-in's outside effects go.
// Toasts, speech, notifications and opened web pages are printed as "[kind] text" and kept in Log,
// so the device prints them and tests read them.
using System;
using System.Collections.Generic;

namespace Android.App
{
    public static partial class DeviceHost
    {
        public static readonly List<string> Log = new List<string>();
        public static event Action<string> Printed;

        public static void Print(string kind, string text)
        {
            string line = $"[{kind}] {text}";
            lock (Log) Log.Add(line);
            Printed?.Invoke(line);
        }
    }
}
