// Stand-in for the Bugfender remote logger (namespace Com.Bugfender.Sdk): lines are only counted;
// the device string is kept.
using System.Collections.Generic;

namespace Com.Bugfender.Sdk
{
    public static class Bugfender
    {
        public static readonly Dictionary<string, string> DeviceStrings = new Dictionary<string, string>();
        public static int LineCount { get; private set; }

        public static void D(string tag, string text) => LineCount++;
        public static void W(string tag, string text) => LineCount++;
        public static void E(string tag, string text) => LineCount++;
        public static void SetDeviceString(string key, string value) { lock (DeviceStrings) DeviceStrings[key] = value; }
    }
}
