// Stand-in for org.json's JSONObject as bound by Xamarin (Org.Json).
using System.Collections.Generic;

namespace Org.Json
{
    public class JSONException : Java.Lang.Exception { public JSONException(string message) : base(message) { } }

    public class JSONObject : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        /// <summary>
        /// A null name throws ArgumentNullException here, not JSONException as in org.json.
        /// </summary>
        public JSONObject Put(string name, string value) { values[name] = value; return this; }
        public string GetString(string name) =>
            values.TryGetValue(name, out var v) && v != null ? v.ToString() : throw new JSONException($"No value for {name}");
    }
}
