// Stand-in only (no Android counterpart): the phone's system side. It finds the app through its
// [assembly: ResourceDesigner] attribute, keeps the activity stack, the running services and the
// registered receivers, and runs the one UI looper for the device and the tests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.OS;

namespace Android.App
{
    public static partial class DeviceHost
    {
        static readonly List<Activity> stack = new List<Activity>();
        static readonly Dictionary<Type, Service> services = new Dictionary<Type, Service>();
        static readonly List<(Context context, BroadcastReceiver receiver, IntentFilter filter)> receivers = new List<(Context, BroadcastReceiver, IntentFilter)>();
        static readonly Dictionary<string, Intent> sticky = new Dictionary<string, Intent>
        {
            [Intent.ActionBatteryChanged] = new Intent(Intent.ActionBatteryChanged).PutExtra("level", 100).PutExtra("scale", 100),
        };
        static Assembly appAssembly;
        static Application application;
        static int pendingLaunches, startId;

        // The app's assembly: the loaded one whose [assembly: ResourceDesigner(..., IsApplication = true)]
        // names its Resource class.
        public static Assembly AppAssembly => appAssembly ??= AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a =>
            a.GetCustomAttributes<Android.Runtime.ResourceDesignerAttribute>().Any(r => r.IsApplication));

        // Properties/AndroidManifest.xml, copied beside the app's assembly.
        static XElement Manifest
        {
            get
            {
                if (manifest != null || AppAssembly == null) return manifest;
                var file = Path.Combine(Path.GetDirectoryName(AppAssembly.Location), "Properties", "AndroidManifest.xml");
                return manifest = File.Exists(file) ? XDocument.Load(file).Root : new XElement("manifest");
            }
        }
        static XElement manifest;
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        public static string PackageName => (string)Manifest?.Attribute("package") ?? AppAssembly?.GetName().Name ?? "app";
        internal static string VersionName => (string)Manifest?.Attribute(android + "versionName") ?? "1.0";

        // The activity marked [Activity(MainLauncher = true)].
        public static Type MainLauncher => AppAssembly?.GetTypes().FirstOrDefault(t =>
            typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);

        // Where the app's files, databases and settings live: the Personal folder (under $HOME). It is
        // created on first use, since .NET reports a missing Personal folder as "".
        public static string DataFolder
        {
            get
            {
                var dir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal, System.Environment.SpecialFolderOption.DoNotVerify);
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        public static Application Application
        {
            get
            {
                if (application != null) return application;
                var type = AppAssembly?.GetTypes().FirstOrDefault(t => typeof(Application).IsAssignableFrom(t) && !t.IsAbstract) ?? typeof(Application);
                application = (Application)Activator.CreateInstance(type, true);
                application.OnCreate();
                return application;
            }
        }

        static readonly List<Dialog> dialogs = new List<Dialog>();

        // Stand-in only: the dialogs on screen, the topmost last; the current one is the topmost
        // one of the current activity (a dialog of an activity below is hidden behind it).
        public static IReadOnlyList<Dialog> Dialogs { get { lock (dialogs) return dialogs.ToList(); } }
        public static Dialog CurrentDialog { get { var top = CurrentActivity; lock (dialogs) return dialogs.LastOrDefault(d => d.Context is not Activity a || a == top); } }
        internal static void DialogShown(Dialog d) { lock (dialogs) dialogs.Add(d); }
        internal static void DialogGone(Dialog d) { lock (dialogs) dialogs.Remove(d); }

        // What an alert dialog shows: title, message, buttons (by DialogButtonType) and list items.
        public static string DialogTitle(Dialog d) => d.TitleText;
        public static string DialogMessage(Dialog d) => (d as AlertDialog)?.Alert.Message;
        public static IReadOnlyDictionary<DialogButtonType, string> DialogButtons(Dialog d) =>
            (d as AlertDialog)?.Alert.Buttons.ToDictionary(b => b.Key, b => b.Value.text) ?? new Dictionary<DialogButtonType, string>();
        public static IReadOnlyList<string> DialogItems(Dialog d) => (d as AlertDialog)?.Alert.Items ?? Array.Empty<string>();
        // The dialog's own views (a custom view, or a content view set on a plain dialog).
        public static Android.Views.View DialogContent(Dialog d) => d.ContentView;

        // Presses a button or list item of the current dialog, then runs the looper; false if it has none.
        public static bool PressDialogButton(DialogButtonType which) => Act(() => CurrentDialog is AlertDialog a && a.Press(which));
        public static bool PressDialogItem(int n) => Act(() => CurrentDialog is AlertDialog a && a.PressItem(n));

        static bool Act(Func<bool> action)
        {
            Looper.MainLooper.Attach();
            bool done = action();
            RunUntilIdle();
            return done;
        }

        public static IReadOnlyList<Activity> Activities { get { lock (stack) return stack.ToList(); } }
        public static Activity CurrentActivity { get { lock (stack) return stack.LastOrDefault(); } }
        public static IReadOnlyList<Service> Services { get { lock (services) return services.Values.ToList(); } }

        // Starts an activity as the launcher does (on the calling thread, which becomes the UI
        // thread), then runs the looper until nothing is due.
        public static Activity Start(Type activityType, Intent intent = null)
        {
            _ = DataFolder;
            Looper.MainLooper.Attach();
            intent ??= new Intent();
            intent.Component = new ComponentName(Application, activityType);
            var activity = Launch(intent, null, -1, null);
            RunUntilIdle();
            return activity;
        }

        public static Activity Start(Type activityType, Bundle extras) => Start(activityType, new Intent().PutExtras(extras));

        // Presses Back: cancels the current dialog if it can be cancelled, else calls the current
        // activity's OnBackPressed (which finishes it unless overridden).
        public static void Back() => Act(() =>
        {
            var d = CurrentDialog;
            if (d == null) CurrentActivity?.OnBackPressed();
            else if (d.Cancelable) d.Cancel();
            return true;
        });

        // Runs the UI looper on the calling thread for that long in real time.
        public static void RunLooper(TimeSpan duration) => Looper.MainLooper.Run(duration, false);

        // Runs the UI looper on the calling thread until no posted work is due.
        public static void RunUntilIdle() => Looper.MainLooper.Run(TimeSpan.Zero, true);

        internal static void StartActivity(Intent intent, Activity caller, int requestCode, Action<int, Result, Intent> resultSink = null)
        {
            intent = new Intent(intent);
            if (intent.Component == null)
            {
                if (OutsideApp(intent) == null) throw new ActivityNotFoundException("No Activity found to handle " + intent);
                OpenOutside(intent);
                if (caller != null && requestCode >= 0)
                {
                    var result = intent.Action == Android.Bluetooth.BluetoothAdapter.ActionRequestEnable ? Result.Ok : Result.Canceled;
                    Looper.MainLooper.Post(() => (resultSink ?? caller.DeliverResult)(requestCode, result, null));
                }
                return;
            }
            lock (stack) pendingLaunches++;
            Looper.MainLooper.Post(() =>
            {
                lock (stack) pendingLaunches--;
                Launch(intent, caller, requestCode, resultSink);
            });
        }

        // The other apps of the stand-in phone: a browser (http/https pages), the settings screens,
        // a calendar, an e-mail app (mailto:) and the system's Bluetooth prompt. There is no store.
        internal static ComponentName OutsideApp(Intent intent)
        {
            string data = intent.Data?.ToString() ?? "", action = intent.Action ?? "";
            string app =
                intent.Package != null ? null :
                action == Intent.ActionView && (data.StartsWith("http://") || data.StartsWith("https://")) ? "browser" :
                action.StartsWith("android.settings.") ? "settings" :
                data.StartsWith("content://com.android.calendar/") ? "calendar" :
                action == Intent.ActionSendto && data.StartsWith("mailto:") ? "mail" :
                action == Android.Bluetooth.BluetoothAdapter.ActionRequestEnable ? "bluetooth" : null;
            return app == null ? null : new ComponentName("android." + app, app);
        }

        // Web pages print "[web] URL", mails "[mail] to ADDRESSES: SUBJECT", other outside apps "[intent] action data".
        static void OpenOutside(Intent intent)
        {
            string data = intent.Data?.ToString();
            if (intent.Action == Intent.ActionView && data != null && (data.StartsWith("http://") || data.StartsWith("https://")))
                Print("web", data);
            else if (intent.Action == Intent.ActionSendto)
                Print("mail", $"to {string.Join(",", intent.Extras?.Values.GetValueOrDefault(Intent.ExtraEmail) as string[] ?? new string[0])}: {intent.GetStringExtra(Intent.ExtraSubject)}");
            else
                Print("intent", string.Join(" ", new[] { intent.Action, data, intent.GetStringExtra(Intent.ExtraText) }.Where(s => s != null)));
        }

        static Activity Launch(Intent intent, Activity caller, int requestCode, Action<int, Result, Intent> resultSink)
        {
            var type = intent.Component.Type;
            var top = CurrentActivity;
            bool singleTop = intent.Flags.HasFlag(ActivityFlags.SingleTop) || type.GetCustomAttribute<ActivityAttribute>()?.LaunchMode == Android.Content.PM.LaunchMode.SingleTop;
            if (top != null && top.GetType() == type && singleTop && !top.IsFinishing)
            {
                top.PerformNewIntent(intent);
                return top;
            }
            if (intent.Flags.HasFlag(ActivityFlags.ClearTask))
                foreach (var a in Activities) { a.IsFinishing = true; Teardown(a, false); }
            else if (intent.Flags.HasFlag(ActivityFlags.ClearTop) && Activities.Any(a => a.GetType() == type))
            {
                var list = Activities.ToList();
                int i = list.FindLastIndex(a => a.GetType() == type);
                for (int j = list.Count - 1; j >= i; j--) { list[j].IsFinishing = true; Teardown(list[j], false); }
            }
            var prev = CurrentActivity;
            prev?.PerformPause();
            var activity = (Activity)Activator.CreateInstance(type, true);
            activity.Intent = intent;
            if (requestCode >= 0) { activity.ResultTo = caller; activity.RequestCode = requestCode; activity.ResultSink = resultSink; }
            lock (stack) stack.Add(activity);
            activity.PerformCreate();
            if (!activity.IsFinishing) activity.PerformStart();
            if (!activity.IsFinishing) activity.PerformResume();
            if (prev != null && !activity.IsFinishing) prev.PerformStop();
            return activity;
        }

        internal static void Finish(Activity activity)
        {
            if (activity.IsFinishing) return;
            activity.IsFinishing = true;
            Looper.MainLooper.Post(() => Teardown(activity, true));
        }

        internal static void FinishAffinity(Activity activity)
        {
            var list = Activities.ToList();
            for (int i = list.IndexOf(activity); i >= 0; i--) Finish(list[i]);
        }

        // Android's order: the finishing activity pauses, the one below comes back (with the result
        // it asked for), then the finishing one stops and is destroyed.
        static void Teardown(Activity activity, bool resumeBelow)
        {
            if (activity.Destroyed) return;
            activity.PerformPause();
            lock (stack) stack.Remove(activity);
            if (activity.ResultTo != null)
            {
                var to = activity.ResultTo; int code = activity.RequestCode; var rc = activity.ResultCode; var data = activity.ResultData;
                var sink = activity.ResultSink ?? to.DeliverResult;
                if (to.Resumed) sink(code, rc, data); else to.PendingResults.Add(() => sink(code, rc, data));
            }
            int launches;
            lock (stack) launches = pendingLaunches;
            var below = CurrentActivity;
            if (resumeBelow && launches == 0 && below != null && !below.IsFinishing)
            {
                below.PerformStart();
                below.PerformResume();
            }
            activity.PerformStop();
            activity.PerformDestroy();
            lock (dialogs) dialogs.RemoveAll(d => d.Context == activity);
        }

        internal static ComponentName StartService(Intent intent)
        {
            intent = new Intent(intent);
            Looper.MainLooper.Post(() =>
            {
                var type = intent.Component.Type;
                Service service;
                bool created = false;
                lock (services)
                    if (!services.TryGetValue(type, out service))
                    {
                        services[type] = service = (Service)Activator.CreateInstance(type, true);
                        created = true;
                    }
                if (created) service.OnCreate();
                service.OnStartCommand(intent, 0, ++startId);
            });
            return intent.Component;
        }

        internal static bool StopService(Intent intent)
        {
            bool running;
            lock (services) running = services.ContainsKey(intent.Component.Type);
            StopService(intent.Component.Type);
            return running;
        }

        internal static void StopService(Type type) => Looper.MainLooper.Post(() =>
        {
            Service service;
            lock (services) if (services.TryGetValue(type, out service)) services.Remove(type);
            service?.OnDestroy();
        });

        internal static void SendBroadcast(Intent intent)
        {
            intent = new Intent(intent);
            Looper.MainLooper.Post(() =>
            {
                List<(Context context, BroadcastReceiver receiver, IntentFilter filter)> list;
                lock (receivers) list = receivers.Where(r => r.filter.HasAction(intent.Action)).ToList();
                foreach (var r in list)
                {
                    bool still;
                    lock (receivers) still = receivers.Contains(r);
                    if (still) r.receiver.OnReceive(r.context, intent);
                }
            });
        }

        internal static Intent RegisterReceiver(Context context, BroadcastReceiver receiver, IntentFilter filter)
        {
            if (receiver != null) lock (receivers) receivers.Add((context, receiver, filter));
            lock (sticky) return sticky.Where(s => filter.HasAction(s.Key)).Select(s => new Intent(s.Value)).FirstOrDefault();
        }

        internal static void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (receivers)
                if (receivers.RemoveAll(r => r.receiver == receiver) == 0)
                    throw new Java.Lang.IllegalArgumentException("Receiver not registered: " + receiver);
        }
    }
}
