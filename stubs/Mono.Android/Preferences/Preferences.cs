// Stand-in for Android.Preferences: a PreferenceActivity reads its preference tree from
// Resources/xml/<name>.xml; switch values persist in the default shared preferences. The device
// lists the tree and clicks preferences by key through DeviceHost (Preferences, ClickPreference).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Android.Content;
using Android.Views;

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context) =>
            context.GetSharedPreferences(context.PackageName + "_preferences", FileCreationMode.Private);
    }

    public class Preference : Java.Lang.Object
    {
        public class PreferenceClickEventArgs : EventArgs
        {
            public PreferenceClickEventArgs(bool handled, Preference preference) { Handled = handled; Preference = preference; }
            public bool Handled { get; set; }
            public Preference Preference { get; }
        }

        public class PreferenceChangeEventArgs : EventArgs
        {
            public PreferenceChangeEventArgs(bool handled, Preference preference, Java.Lang.Object newValue) { Handled = handled; Preference = preference; NewValue = newValue; }
            public bool Handled { get; set; }
            public Preference Preference { get; }
            public Java.Lang.Object NewValue { get; }
        }

        public Preference(Context context) { Context = context; }
        public Context Context { get; }
        public string Key { get; set; }
        public string Title { get; set; }
        public string Summary { get; set; }
        public bool Enabled { get; set; } = true;
        public event EventHandler<PreferenceClickEventArgs> PreferenceClick;
        public event EventHandler<PreferenceChangeEventArgs> PreferenceChange;

        // A change is offered to the listener first (as Android does); it is kept if the listener
        // does not refuse it.
        internal bool OfferChange(Java.Lang.Object newValue)
        {
            var e = new PreferenceChangeEventArgs(true, this, newValue);
            PreferenceChange?.Invoke(this, e);
            return e.Handled;
        }

        internal virtual void Click()
        {
            PreferenceClick?.Invoke(this, new PreferenceClickEventArgs(true, this));
        }

        internal virtual string Describe() => $"pref {Key} \"{Title}\"" + (Summary != null ? $" ({Summary})" : "");
    }

    public class SwitchPreference : Preference
    {
        bool isChecked;
        public SwitchPreference(Context context) : base(context) { }

        public bool Checked
        {
            get => isChecked;
            set
            {
                isChecked = value;
                if (Key != null) PreferenceManager.GetDefaultSharedPreferences(Context).Edit().PutBoolean(Key, value).Apply();
            }
        }

        internal void Load(bool defaultValue) =>
            isChecked = PreferenceManager.GetDefaultSharedPreferences(Context).GetBoolean(Key ?? "", defaultValue);

        internal override void Click()
        {
            // The new value is offered as a Java string "true" or "false"; Android passes a
            // Boolean, so listeners that cast it to Java.Lang.Boolean behave differently.
            if (OfferChange(new Java.Lang.String((!isChecked).ToString().ToLowerInvariant()))) Checked = !isChecked;
            base.Click();
        }

        internal override string Describe() => base.Describe() + (Checked ? " [on]" : " [off]");
    }

    public class PreferenceGroup : Preference
    {
        readonly List<Preference> children = new List<Preference>();
        public PreferenceGroup(Context context) : base(context) { }
        public bool AddPreference(Preference preference) { children.Add(preference); return true; }

        /// <summary>
        /// Only the children are searched: unlike Android, a group's own key does not match.
        /// </summary>
        public Preference FindPreference(string key)
        {
            foreach (var c in children)
            {
                if (c.Key == key) return c;
                if (c is PreferenceGroup g && g.FindPreference(key) is Preference p) return p;
            }
            return null;
        }

        internal IEnumerable<(Preference pref, int depth)> Flatten(int depth)
        {
            foreach (var c in children)
            {
                yield return (c, depth);
                if (c is PreferenceGroup g) foreach (var x in g.Flatten(depth + 1)) yield return x;
            }
        }
    }

    public class PreferenceCategory : PreferenceGroup
    {
        public PreferenceCategory(Context context) : base(context) { }
        internal override string Describe() => $"category {Key} \"{Title}\"";
    }

    public class PreferenceScreen : PreferenceGroup
    {
        public PreferenceScreen(Context context) : base(context) { }
    }

    public class PreferenceActivity : Android.App.Activity
    {
        public PreferenceScreen PreferenceScreen { get; private set; }

        public void AddPreferencesFromResource(int preferencesResId)
        {
            PreferenceScreen ??= new PreferenceScreen(this);
            foreach (var e in AppResources.LoadXml("xml", preferencesResId).Root.Elements()) PreferenceScreen.AddPreference(Build(e));
        }

        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

        Preference Build(XElement e)
        {
            // Any other tag, such as CheckBoxPreference or ListPreference, becomes a plain
            // Preference here; Android inflates the named class and fails on unknown ones.
            Preference p = e.Name.LocalName switch
            {
                "PreferenceCategory" => new PreferenceCategory(this),
                "PreferenceScreen" => new PreferenceScreen(this),
                "SwitchPreference" => new SwitchPreference(this),
                _ => new Preference(this),
            };
            p.Key = (string)e.Attribute(android + "key");
            p.Title = AppResources.Text((string)e.Attribute(android + "title"));
            p.Summary = AppResources.Text((string)e.Attribute(android + "summary"));
            if ((string)e.Attribute(android + "enabled") == "false") p.Enabled = false;
            if (p is SwitchPreference s) s.Load((string)e.Attribute(android + "defaultValue") == "true");
            if (p is PreferenceGroup g) foreach (var c in e.Elements()) g.AddPreference(Build(c));
            return p;
        }

        public Preference FindPreference(string key) => PreferenceScreen?.FindPreference(key);
    }
}

namespace Android.App
{
    public static partial class DeviceHost
    {
        // Stand-in only: the preference list of a PreferenceActivity, one a line, or null.
        public static string Preferences(Activity activity)
        {
            if (activity is not Android.Preferences.PreferenceActivity pa || pa.PreferenceScreen == null) return null;
            var sb = new StringBuilder();
            foreach (var (p, depth) in pa.PreferenceScreen.Flatten(0))
                sb.Append(' ', depth * 2).Append(p.Describe()).AppendLine(p.Enabled ? "" : " [disabled]");
            return sb.ToString().TrimEnd();
        }

        // Stand-in only: the user taps the preference with that key (a switch toggles); false if
        // there is none or it is disabled.
        public static bool ClickPreference(Activity activity, string key) => Act(() =>
        {
            var p = (activity as Android.Preferences.PreferenceActivity)?.FindPreference(key);
            // Tapping a nested PreferenceScreen does nothing here, where Android opens it.
            if (p == null || !p.Enabled || p is Android.Preferences.PreferenceGroup) return false;
            p.Click();
            return true;
        });
    }
}
