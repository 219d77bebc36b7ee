// Stand-in only (no Android counterpart): what the device (stubs/Device) and the app tests need
// besides DeviceHost's own calls: turning the phone off (so the next start is a cold one),
// watching the UI looper's work and reporting faults of the app.
using System;
using System.Linq;
using Android.OS;

namespace Android.App
{
    public static partial class DeviceHost
    {
        // Stand-in only: the app's process ends. Activities are torn down (topmost first), services
        // stopped, dialogs, popups, receivers and location listeners dropped; the next start makes a new
        // Application. A fault in the app's teardown prints "[crash] ...".
        public static void PowerOff()
        {
            Looper.MainLooper.Attach();
            foreach (var a in Activities.Reverse())
                Safely(() => { a.IsFinishing = true; Teardown(a, false); });
            foreach (var s in Services) Safely(() => StopService(s.GetType()));
            Safely(RunUntilIdle);
            lock (stack) stack.Clear();
            lock (dialogs) dialogs.Clear();
            Android.Widget.PopupWindow.Shown.Clear();
            lock (receivers) receivers.Clear();
            lock (Android.Locations.LocationManager.Listeners) Android.Locations.LocationManager.Listeners.Clear();
            application = null;
        }

        // Stand-in only: how many pieces of posted work the UI looper has run so far.
        public static long LooperRuns => Looper.MainLooper.Ran;

        // Runs a user's action; a fault of the app is reported.
        public static bool Safely(Action action)
        {
            try { action(); return true; }
            catch (Exception e) { Report(e); return false; }
        }

        // Prints a fault of the app as "[crash] Type: message at Class.Method" (its innermost app frame).
        public static void Report(Exception e)
        {
            var inner = e is System.Reflection.TargetInvocationException { InnerException: { } x } ? x : e;
            var at = new System.Diagnostics.StackTrace(inner).GetFrames().Select(f => f.GetMethod())
                .FirstOrDefault(m => m?.DeclaringType != null && m.DeclaringType.Assembly == AppAssembly);
            Print("crash", $"{inner.GetType().Name}: {inner.Message}" + (at == null ? "" : $" at {at.DeclaringType.Name}.{at.Name}"));
        }
    }
}
