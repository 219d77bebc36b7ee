// Stand-in for Android.Content.ISharedPreferences and its editor: one file per name under the
// device's data folder (shared_prefs/<name>.json), so a restart of the app keeps the values.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace Android.Content
{
    public interface ISharedPreferences : Android.Runtime.IJavaObject
    {
        ISharedPreferencesEditor Edit();
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        bool GetBoolean(string key, bool defValue);
    }

    public interface ISharedPreferencesEditor : Android.Runtime.IJavaObject
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        bool Commit();
        void Apply();
    }

    sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        // One instance per file for the app's process (a new Application is a new process).
        static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();
        static Android.App.Application process;
        readonly string file;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        internal static SharedPreferences Get(string name)
        {
            string folder = Path.Combine(Android.App.DeviceHost.DataFolder, "shared_prefs");
            lock (open)
            {
                if (process != Android.App.DeviceHost.Application) { open.Clear(); process = Android.App.DeviceHost.Application; }
                string file = Path.Combine(folder, name + ".json");
                if (!open.TryGetValue(file, out var p)) open[file] = p = new SharedPreferences(file);
                return p;
            }
        }

        SharedPreferences(string file)
        {
            this.file = file;
            if (!File.Exists(file)) return;
            foreach (var e in JsonDocument.Parse(File.ReadAllText(file)).RootElement.EnumerateObject())
            {
                var v = e.Value[1];
                values[e.Name] = e.Value[0].GetString() switch
                {
                    "string" => v.GetString(),
                    "int" => v.GetInt32(),
                    "long" => v.GetInt64(),
                    _ => (object)v.GetBoolean(),
                };
            }
        }

        T Get<T>(string key, T defValue) { lock (values) return values.TryGetValue(key, out var v) && v is T t ? t : defValue; }
        public string GetString(string key, string defValue) => Get(key, defValue);
        public int GetInt(string key, int defValue) => Get(key, defValue);
        public long GetLong(string key, long defValue) => Get(key, defValue);
        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
        public ISharedPreferencesEditor Edit() => new Editor(this);

        void Save(Dictionary<string, object> changes)
        {
            lock (values)
            {
                foreach (var c in changes) values[c.Key] = c.Value;
                var doc = values.ToDictionary(kv => kv.Key, kv => new object[] { kv.Value switch
                {
                    string => "string", int => "int", long => "long", _ => "bool",
                }, kv.Value });
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, JsonSerializer.Serialize(doc));
            }
        }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences prefs;
            readonly Dictionary<string, object> changes = new Dictionary<string, object>();
            public Editor(SharedPreferences prefs) { this.prefs = prefs; }
            ISharedPreferencesEditor Put(string key, object value) { changes[key] = value; return this; }
            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public bool Commit() { prefs.Save(changes); return true; }
            public void Apply() => Commit();
        }
    }
}
