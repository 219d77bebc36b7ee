using System;
using System.IO;
using LanneTra.Device;
using Xunit;

namespace LanneTra.Tests
{
    /// <summary>The app on the phone stand-in, against the test run's backend (TestServer), with a fresh data folder per phone.</summary>
    public static class AppHost
    {
        public static Phone NewPhone()
        {
            // A new phone is a new app process: the app's request singleton reads the token again.
            LanneTra.Droid.Services.RequestsSingleton.Instance.DeleteToken();
            return new Phone(Path.Combine(Path.GetTempPath(), "lannetra-tests", Guid.NewGuid().ToString("N")));
        }
    }

    /// <summary>The phone stand-in has one UI looper and one activity stack: app tests run one at a time, apart from the rest.</summary>
    [CollectionDefinition("device", DisableParallelization = true)]
    public class DeviceCollection { }
}
