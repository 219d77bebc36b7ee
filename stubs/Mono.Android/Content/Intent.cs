// Stand-in for Android.Content.Intent, IntentFilter, ComponentName and BroadcastReceiver: an intent
// names its target class (explicit) or an action and data (implicit) and carries extras in a Bundle.
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags { NewTask = 0x10000000, SingleTop = 0x20000000, ClearTop = 0x04000000, ClearTask = 0x00008000, TaskOnHome = 0x00004000, NoHistory = 0x40000000 }

    public sealed class ComponentName : Java.Lang.Object
    {
        /// <summary>
        /// A null context gives a null package name here, where Android's constructor throws on it.
        /// </summary>
        public ComponentName(Context context, Type type) { PackageName = context?.PackageName; Type = type; ClassName = type.FullName; }
        internal ComponentName(string packageName, string className) { PackageName = packageName; ClassName = className; }
        internal Type Type { get; }
        public string PackageName { get; }
        public string ClassName { get; }
    }

    public class ActivityNotFoundException : Java.Lang.RuntimeException { public ActivityNotFoundException(string m) : base(m) { } }

    public class Intent : Java.Lang.Object, IParcelable
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionInsert = "android.intent.action.INSERT";
        public const string ActionBatteryChanged = "android.intent.action.BATTERY_CHANGED";
        public const string ActionMediaScannerScanFile = "android.intent.action.MEDIA_SCANNER_SCAN_FILE";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";

        Bundle extras;

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Type type) { Component = new ComponentName(packageContext, type); }
        public Intent(Intent o)
        {
            Action = o.Action; Data = o.Data; Type = o.Type; Package = o.Package; Flags = o.Flags; Component = o.Component;
            if (o.extras != null) extras = new Bundle(o.extras);
        }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; set; }
        public string Package { get; set; }
        public ActivityFlags Flags { get; set; }
        public ComponentName Component { get; set; }
        public Bundle Extras => extras == null ? null : new Bundle(extras);

        Bundle E => extras ??= new Bundle();
        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetPackage(string packageName) { Package = packageName; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public ComponentName ResolveActivity(Android.Content.PM.PackageManager pm) => Component ?? Android.App.DeviceHost.OutsideApp(this);

        public Intent PutExtra(string name, string value) { E.PutString(name, value); return this; }
        public Intent PutExtra(string name, int value) { E.PutInt(name, value); return this; }
        public Intent PutExtra(string name, long value) { E.PutLong(name, value); return this; }
        public Intent PutExtra(string name, double value) { E.PutDouble(name, value); return this; }
        public Intent PutExtra(string name, float value) { E.PutFloat(name, value); return this; }
        public Intent PutExtra(string name, bool value) { E.PutBoolean(name, value); return this; }
        public Intent PutExtra(string name, string[] value) { E.PutStringArray(name, value); return this; }
        public Intent PutExtra(string name, IParcelable value) { E.PutParcelable(name, value); return this; }
        public Intent PutExtras(Bundle extras) { E.PutAll(extras); return this; }
        /// <summary>
        /// The emptied Bundle is kept, so Extras then returns an empty Bundle; Android drops its
        /// extras once the last one is removed and then returns null.
        /// </summary>
        public void RemoveExtra(string name) => extras?.Remove(name);
        public bool HasExtra(string name) => extras != null && extras.ContainsKey(name);

        public string GetStringExtra(string name) => extras?.GetString(name);
        public int GetIntExtra(string name, int defaultValue) => extras == null ? defaultValue : extras.GetInt(name, defaultValue);
        public long GetLongExtra(string name, long defaultValue) => extras == null ? defaultValue : extras.GetLong(name, defaultValue);
        public double GetDoubleExtra(string name, double defaultValue) => extras == null ? defaultValue : extras.GetDouble(name, defaultValue);
        public bool GetBooleanExtra(string name, bool defaultValue) => extras == null ? defaultValue : extras.GetBoolean(name, defaultValue);
        public Java.Lang.Object GetParcelableExtra(string name) => extras?.GetParcelable(name);

        /// <summary>
        /// The text is Action, Data and class name in braces; Android writes labelled parts such as
        /// act= and cmp=, so code or tests matching that text see another form.
        /// </summary>
        public override string ToString() => $"Intent {{ {Action} {Data} {Component?.ClassName} }}";
    }

    public class IntentFilter : Java.Lang.Object
    {
        readonly List<string> actions = new List<string>();
        public IntentFilter() { }
        public IntentFilter(string action) { actions.Add(action); }
        public void AddAction(string action) => actions.Add(action);
        public bool HasAction(string action) => actions.Contains(action);
    }

    public class IntentSender : Java.Lang.Object
    {
        public class SendIntentException : Android.Util.AndroidException { }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }
}
