// The phone stand-in: turns the Android stand-in on with a data folder, opens the app's launcher
// activity and carries out the device's commands (see README). The console (Program.cs) and the
// app tests drive the app through it alike.
using System;
using System.Collections.Generic;
using DiagnosticListener = System.Diagnostics.DiagnosticListener;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Views;
using LanneTra.Api;

namespace LanneTra.Device
{
    public sealed class Phone
    {
        /// <summary>After a command the looper runs in windows of Quiet (a Glance if the command did nothing) until the app is idle (see Settle), at most for MaxSettle.</summary>
        public static TimeSpan Quiet = TimeSpan.FromMilliseconds(600), Glance = TimeSpan.FromMilliseconds(300), MaxSettle = TimeSpan.FromSeconds(20);

        static readonly StringBuilder printed = new StringBuilder();
        static readonly Assembly app = Assembly.Load("LanneTra.Droid");
        static Microsoft.AspNetCore.Builder.WebApplication backend;
        static int openCalls, webCalls;
        const string GoogleFit = "com.google.android.apps.fitness";
        readonly TextWriter live;
        Activity shownActivity;
        Dialog shownDialog;

        static Phone()
        {
            DeviceHost.Printed += line => { lock (printed) printed.AppendLine(line); };
            DiagnosticListener.AllListeners.Subscribe(new WebCalls());
        }

        /// <summary>
        /// Turns the phone on: HOME becomes dataFolder, the backend replacement starts unless
        /// LANNETRA_API_URL is set (its state file: LANNETRA_API_STATE, else dataFolder/backend.json),
        /// and the launcher activity opens. Lines printed meanwhile go to live, if given.
        /// </summary>
        public Phone(string dataFolder, TextWriter live = null)
        {
            this.live = live;
            DataFolder = Path.GetFullPath(dataFolder);
            Keeping(TurnOn);
        }

        void TurnOn()
        {
            Directory.CreateDirectory(DataFolder);
            Environment.SetEnvironmentVariable("HOME", DataFolder);
            if (Environment.GetEnvironmentVariable("LANNETRA_API_URL") == null)
            {
                backend = ApiServer.Start("http://127.0.0.1:0", Environment.GetEnvironmentVariable("LANNETRA_API_STATE") ?? Path.Combine(DataFolder, "backend.json"));
                Environment.SetEnvironmentVariable("LANNETRA_API_URL", ApiServer.Address(backend));
            }
            DeviceHost.PowerOff();
            Plugin.BLE.CrossBluetoothLE.Current.Adapter.ConnectedDevices.Clear(); // the app's process ended: its belt connections closed
            lock (printed) printed.Clear();
            Act(() => DeviceHost.Start(DeviceHost.MainLauncher));
            Output(Take());
            Settle(true);
            Output(Take());
        }

        public string DataFolder { get; }
        public static IEnumerable<Type> ActivityTypes => app.GetTypes().Where(t => typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttribute<ActivityAttribute>() != null);
        public Activity Current => DeviceHost.CurrentActivity;

        /// <summary>The view with that id name (or "a/b", "list[2]/b") in the open dialog, else on the current activity's screen.</summary>
        public View Find(string id)
        {
            var content = DeviceHost.CurrentDialog == null ? null : DeviceHost.DialogContent(DeviceHost.CurrentDialog);
            return (content == null ? null : ScreenDump.Find(content, id)) ?? (Current == null ? null : ScreenDump.Find(Current, id));
        }

        /// <summary>The current activity's name and views, then the open dialog.</summary>
        public string Screen() => Describe(true);

        static string Describe(bool report)
        {
            var sb = new StringBuilder("== ").AppendLine(DeviceHost.CurrentActivity?.GetType().Name ?? "(no activity)");
            try
            {
                if (DeviceHost.CurrentActivity != null) sb.AppendLine(ScreenDump.Describe(DeviceHost.CurrentActivity));
                var prefs = DeviceHost.Preferences(DeviceHost.CurrentActivity);
                if (prefs != null) sb.AppendLine("preferences:").AppendLine("  " + prefs.Replace("\n", "\n  "));
            }
            catch (Exception) when (!report) { sb.AppendLine("(fault)"); }
            catch (Exception e) { DeviceHost.Report(e); }
            var d = DeviceHost.CurrentDialog;
            if (d != null)
            {
                sb.AppendLine("dialog: " + DeviceHost.DialogTitle(d));
                if (DeviceHost.DialogMessage(d) != null) sb.AppendLine("  message: " + DeviceHost.DialogMessage(d));
                foreach (var b in DeviceHost.DialogButtons(d)) sb.AppendLine($"  {b.Key.ToString().ToLowerInvariant()}: {b.Value}");
                var items = DeviceHost.DialogItems(d);
                for (int i = 0; i < items.Count; i++) sb.AppendLine($"  item {i}: {items[i]}");
                if (DeviceHost.DialogContent(d) != null) sb.AppendLine("  " + ScreenDump.Describe(DeviceHost.DialogContent(d)).Replace("\n", "\n  "));
            }
            return sb.ToString();
        }

        /// <summary>Carries out one command line and lets the app settle; answers what was printed meanwhile and the command's own answer.</summary>
        public string Run(string line) => Keeping(() =>
        {
            var words = Words(line);
            long runs = DeviceHost.LooperRuns;
            int calls = Volatile.Read(ref webCalls);
            string before = Landmarks() + Describe(false);
            string answer = words.Length == 0 ? null : Do(words[0].ToLowerInvariant(), words.Skip(1).ToArray(), line.Trim());
            Settle(DeviceHost.LooperRuns != runs || Volatile.Read(ref webCalls) != calls || Landmarks() + Describe(false) != before);
            if (words.Length > 0 && words[0] == "screen") answer = Screen() + Take();
            var text = Take() + (answer == null ? "" : answer.TrimEnd() + Environment.NewLine);
            Output(text);
            return text;
        });

        // The looper makes the calling thread its UI thread; the caller gets its own
        // SynchronizationContext back, so a test's awaits do not wait for the looper.
        static T Keeping<T>(Func<T> work)
        {
            var own = SynchronizationContext.Current;
            try { return work(); }
            finally { SynchronizationContext.SetSynchronizationContext(own); }
        }
        static void Keeping(Action work) => Keeping(() => { work(); return 0; });

        string Do(string cmd, string[] a, string line)
        {
            View v = null;
            string Done(bool ok) => ok ? null : $"! {cmd} {string.Join(" ", a)}: nothing took it";
            if (cmd is "tap" or "longtap" or "type" or "item" or "pick" or "pull" or "drag")
            {
                if (a.Length == 0) return "! usage: " + cmd + " ID ...";
                // tap KEY on a preference screen clicks that preference
                if ((v = Find(a[0])) == null) return cmd == "tap" && DeviceHost.Preferences(Current) != null ? Done(DeviceHost.ClickPreference(Current, a[0])) : $"! no view #{a[0]} on screen";
            }
            switch (cmd)
            {
                case "screen": return null;
                case "tap": return Done(Act(() => ScreenDump.Tap(v)));
                case "longtap": return Done(Act(() => ScreenDump.LongTap(v)));
                case "type": return Done(Act(() => ScreenDump.Type(v, Rest(line, 2))));
                case "item": return Done(a.Length > 1 && int.TryParse(a[1], out int n) && Act(() => ScreenDump.Item(v, n)));
                case "pick": return Done(a.Length > 1 && Act(() => ScreenDump.Pick(v, Rest(line, 2))));
                case "pull": return Done(a.Length > 1 && Act(() => ScreenDump.Pull(v, a[1])));
                case "drag": return Done(a.Length > 2 && int.TryParse(a[1], out int from) && int.TryParse(a[2], out int to) && Act(() => ScreenDump.Drag(v, from, to)));
                case "menu": return Done(a.Length > 0 && Current != null && Act(() => ScreenDump.Menu(Current, Rest(line, 1))));
                case "back": return Done(Act(() => { DeviceHost.Back(); return true; }));
                case "dialog":
                    if (a.Length == 0) return "! usage: dialog positive|negative|neutral|item N";
                    if (a[0] == "item") return Done(a.Length > 1 && int.TryParse(a[1], out int i) && Act(() => DeviceHost.PressDialogItem(i)));
                    return Done(Enum.TryParse(a[0], true, out DialogButtonType b) && Act(() => DeviceHost.PressDialogButton(b)));
                case "gps":
                    if (a.Length < 2 || !Num(a[0], out double lat) || !Num(a[1], out double lon)) return "! usage: gps LAT LON [ACCURACY]";
                    var fix = new Android.Locations.Location(Android.Locations.LocationManager.GpsProvider)
                    {
                        Latitude = lat, Longitude = lon, Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                        Accuracy = a.Length > 2 && Num(a[2], out double acc) ? (float)acc : 5f,
                    };
                    return Done(Act(() => { DeviceHost.DeliverLocation(fix); Android.Gms.Location.FusedLocationProviderClient.Deliver(fix); return true; }));
                case "hr": return Done(a.Length > 0 && int.TryParse(a[0], out int bpm) && Act(() => { Plugin.BLE.SimulatedHeartRateMonitor.Notify(bpm); return true; }));
                case "wait":
                    if (a.Length == 0 || !Num(a[0], out double s)) return "! usage: wait SECONDS";
                    DeviceHost.Safely(() => DeviceHost.RunLooper(TimeSpan.FromSeconds(s)));
                    return null;
                case "start": return Start(a);
                case "facebook": Xamarin.Facebook.Login.LoginManager.FacebookAccount = a.FirstOrDefault(); return null;
                case "photo": Plugin.Media.CrossMedia.PhotoPath = a.Length == 0 ? null : Path.GetFullPath(Rest(line, 1)); return null;
                case "steps":
                    // The steps come from the Google Fit app: naming a count installs it, none removes it.
                    var fit = Android.Gms.Fitness.FitnessClass.StepCount = a.Length > 0 && int.TryParse(a[0], out int steps) ? steps : null;
                    _ = fit == null ? Android.Content.PM.PackageManager.Installed.Remove(GoogleFit) : Android.Content.PM.PackageManager.Installed.Add(GoogleFit);
                    return null;
                case "notification": return Done(Act(Android.App.NotificationManager.TapNewest));
                // web ID call FUNCTION ARGS: the page in WebView ID calls a bridge the app added to it, as its script would
                case "web":
                    if (a.Length < 3 || a[1] != "call" || Find(a[0]) is not Android.Webkit.WebView web) return "! usage: web ID call FUNCTION [ARGS] (ID: a WebView on screen)";
                    return Done(Act(() => web.CallJavascriptInterface(a[2], a.Skip(3).ToArray())));
                default: return "! unknown command: " + cmd;
            }
        }

        // start ACTIVITY [key=value ...]: the value's look gives its type (true/false, int, long,
        // number with a dot, else string); key:type=value says it (int, long, float, double, bool, string).
        string Start(string[] a)
        {
            var type = a.Length == 0 ? null : ActivityTypes.FirstOrDefault(t => t.Name.Equals(a[0], StringComparison.OrdinalIgnoreCase) || t.FullName == a[0]);
            if (type == null) return "! no activity " + a.FirstOrDefault() + "; the app has: " + string.Join(" ", ActivityTypes.Select(t => t.Name).OrderBy(n => n));
            var intent = new Intent();
            foreach (var pair in a.Skip(1))
            {
                int eq = pair.IndexOf('=');
                if (eq <= 0) return "! extra without '=': " + pair;
                string key = pair.Substring(0, eq), value = pair.Substring(eq + 1), kind = null;
                int colon = key.IndexOf(':');
                if (colon > 0) { kind = key.Substring(colon + 1); key = key.Substring(0, colon); }
                var c = CultureInfo.InvariantCulture;
                switch (kind)
                {
                    case null when bool.TryParse(value, out bool b): case "bool": intent.PutExtra(key, bool.Parse(value)); break;
                    case null when int.TryParse(value, NumberStyles.Integer, c, out int i): case "int": intent.PutExtra(key, int.Parse(value, c)); break;
                    case null when long.TryParse(value, NumberStyles.Integer, c, out long l): case "long": intent.PutExtra(key, long.Parse(value, c)); break;
                    case null when value.Contains('.') && double.TryParse(value, NumberStyles.Float, c, out double d): case "double": intent.PutExtra(key, double.Parse(value, c)); break;
                    case "float": intent.PutExtra(key, float.Parse(value, c)); break;
                    case null: case "string": intent.PutExtra(key, value); break;
                    default: return "! unknown extra type: " + kind;
                }
            }
            Act(() => DeviceHost.Start(type, intent));
            return null;
        }

        // Runs a user's action on the UI thread; a fault of the app prints "[crash] ...".
        static bool Act(Func<bool> action)
        {
            bool ok = false;
            DeviceHost.Safely(DeviceHost.RunUntilIdle);
            return DeviceHost.Safely(() => ok = action()) && ok;
        }
        static void Act(Action action) => Act(() => { action(); return true; });

        // Runs the looper in windows until one passes with no web call made or open and nothing
        // run (two such, after a web call: its answer may start more after a pause), or until work
        // alone (a poller, a ticking clock) has run for two windows (three if it changed the
        // screen) with no new screen, dialog or printed line. The windows are Quiet long once
        // anything happened; a command that did nothing gets a Glance.
        static void Settle(bool acted)
        {
            long end = Environment.TickCount64 + (long)MaxSettle.TotalMilliseconds;
            var (seenMain, seenViews) = (Landmarks(), Describe(false));
            int calls = Volatile.Read(ref webCalls), still = 0, idle = 0, idleNeeded = 1;
            var window = acted ? Quiet : Glance;
            for (long left; (left = end - Environment.TickCount64) > 0; window = Quiet)
            {
                long runs = DeviceHost.LooperRuns;
                DeviceHost.Safely(() => DeviceHost.RunLooper(TimeSpan.FromMilliseconds(Math.Min(left, window.TotalMilliseconds))));
                bool ran = DeviceHost.LooperRuns != runs;
                int now = Volatile.Read(ref webCalls);
                if (now != calls || Volatile.Read(ref openCalls) > 0) { calls = now; still = idle = 0; idleNeeded = 2; continue; }
                if (!ran) { if (++idle >= idleNeeded) return; continue; }
                idle = 0;
                var (main, views) = (Landmarks(), Describe(false));
                if (main != seenMain) { seenMain = main; still = 0; continue; }
                if (++still >= (views != seenViews ? 3 : 2)) return;
                seenViews = views;
            }
        }

        static string Landmarks()
        {
            int n;
            lock (DeviceHost.Log) n = DeviceHost.Log.Count;
            return $"{n} {DeviceHost.CurrentActivity?.GetHashCode()} {DeviceHost.CurrentDialog?.GetHashCode()}";
        }

        // What was printed since the last call, and a line for a new activity or dialog on screen.
        string Take()
        {
            var sb = new StringBuilder();
            lock (printed) { sb.Append(printed); printed.Clear(); }
            if (Current != shownActivity && (shownActivity = Current) != null) sb.AppendLine("[screen] " + Current.GetType().Name);
            var d = DeviceHost.CurrentDialog;
            if (d != shownDialog && (shownDialog = d) != null)
                sb.AppendLine("[dialog] " + new[] { DeviceHost.DialogTitle(d), DeviceHost.DialogMessage(d), d.GetType().Name }.First(t => !string.IsNullOrEmpty(t)));
            return sb.ToString();
        }

        void Output(string text) { if (live != null && text.Length > 0) { live.Write(text); live.Flush(); } }

        static bool Num(string s, out double d) => double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        static string[] Words(string line) => line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        // The line after its first n words, as typed.
        static string Rest(string line, int n)
        {
            var rest = line.TrimStart();
            for (int i = 0; i < n; i++)
            {
                int sp = rest.IndexOfAny(new[] { ' ', '\t' });
                rest = sp < 0 ? "" : rest.Substring(sp).TrimStart();
            }
            return rest;
        }

        // Counts the app's web calls in flight (HttpClient's diagnostic events).
        sealed class WebCalls : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
        {
            public void OnNext(DiagnosticListener l) { if (l.Name == "HttpHandlerDiagnosticListener") l.Subscribe(this); }
            public void OnNext(KeyValuePair<string, object> e)
            {
                if (e.Key == "System.Net.Http.HttpRequestOut.Start") { Interlocked.Increment(ref openCalls); Interlocked.Increment(ref webCalls); }
                else if (e.Key == "System.Net.Http.HttpRequestOut.Stop") Interlocked.Decrement(ref openCalls);
            }
            public void OnCompleted() { }
            public void OnError(Exception error) { }
        }
    }
}
