// Stand-in for Android.OS: Bundle (a typed key/value map), Build (the stand-in phone's identity),
// Environment folders, IBinder/Binder for bound services.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.OS
{
    public enum BuildVersionCodes { Kitkat = 19, Lollipop = 21, M = 23, N = 24, O = 26, P = 28, Q = 29 }

    public static class Build
    {
        public static string Manufacturer => "Stand-in";
        public static string Model => "Console phone";
        public static class VERSION
        {
            /// <summary>
            /// Fixed at API 28 here, whatever machine runs it; on a device this is the installed
            /// Android version.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
            public static string Release => "9";
        }
    }

    public static class Environment
    {
        /// <summary>
        /// A folder named sdcard in the host user's personal folder, which may not exist; Android
        /// returns the device's shared storage root.
        /// </summary>
        public static Java.IO.File ExternalStorageDirectory =>
            new Java.IO.File(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "sdcard"));
    }

    public interface IBinder : Android.Runtime.IJavaObject { }
    public class Binder : Java.Lang.Object, IBinder { }

    public interface IParcelable : Android.Runtime.IJavaObject { }

    public sealed class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        public Bundle() { }
        public Bundle(Bundle b) { if (b != null) PutAll(b); }

        T Get<T>(string key, T dflt) => key != null && Values.TryGetValue(key, out var v) && v is T t ? t : dflt;
        /// <summary>
        /// A null key throws here, because Dictionary rejects it; Android's Bundle accepts null
        /// keys.
        /// </summary>
        void Put(string key, object value) => Values[key] = value;

        public bool IsEmpty => Values.Count == 0;
        public bool ContainsKey(string key) => Values.ContainsKey(key);
        public void Remove(string key) => Values.Remove(key);
        public void PutAll(Bundle b) { foreach (var kv in b.Values) Values[kv.Key] = kv.Value; }

        public void PutString(string key, string value) => Put(key, value);
        public void PutInt(string key, int value) => Put(key, value);
        public void PutLong(string key, long value) => Put(key, value);
        public void PutDouble(string key, double value) => Put(key, value);
        public void PutFloat(string key, float value) => Put(key, value);
        public void PutBoolean(string key, bool value) => Put(key, value);
        public void PutStringArray(string key, string[] value) => Put(key, value);
        public void PutParcelable(string key, IParcelable value) => Put(key, value);

        public string GetString(string key) => Get<string>(key, null);
        public string GetString(string key, string defaultValue) => Get(key, defaultValue);
        public int GetInt(string key) => Get(key, 0);
        public int GetInt(string key, int defaultValue) => Get(key, defaultValue);
        public long GetLong(string key) => Get(key, 0L);
        public long GetLong(string key, long defaultValue) => Get(key, defaultValue);
        public double GetDouble(string key) => Get(key, 0d);
        public double GetDouble(string key, double defaultValue) => Get(key, defaultValue);
        public bool GetBoolean(string key) => Get(key, false);
        public bool GetBoolean(string key, bool defaultValue) => Get(key, defaultValue);
        public Java.Lang.Object GetParcelable(string key) => Get<object>(key, null) as Java.Lang.Object;
    }
}
