// Stand-in only (no Android counterpart): what the device (stubs/Device) and the app tests need
// besides DeviceHost's own calls: turning the phone off (so the next start is a cold one) and
// knowing when the UI thread has had nothing to do for a while.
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

        // Stand-in only: runs the looper until it has run nothing for `quiet` while busy() is false,
        // at most for `max`; faults of the app's code print "[crash] ...". False if max ran out.
        public static bool Settle(TimeSpan quiet, TimeSpan max, Func<bool> busy = null)
        {
            long end = System.Environment.TickCount64 + (long)max.TotalMilliseconds;
            while (true)
            {
                long ran = Looper.MainLooper.Ran, left = end - System.Environment.TickCount64;
                if (left <= 0) return false;
                Safely(() => RunLooper(TimeSpan.FromMilliseconds(Math.Min(left, quiet.TotalMilliseconds))));
                if (Looper.MainLooper.Ran == ran && busy?.Invoke() != true) return true;
            }
        }

        // Runs a user's action; a fault of the app prints "[crash] Type: message at Class.Method".
        public static bool Safely(Action action)
        {
            try { action(); return true; }
            catch (Exception e)
            {
                var inner = e is System.Reflection.TargetInvocationException { InnerException: { } x } ? x : e;
                var at = new System.Diagnostics.StackTrace(inner).GetFrames().Select(f => f.GetMethod())
                    .FirstOrDefault(m => m?.DeclaringType != null && m.DeclaringType.Assembly == AppAssembly);
                Print("crash", $"{inner.GetType().Name}: {inner.Message}" + (at == null ? "" : $" at {at.DeclaringType.Name}.{at.Name}"));
                return false;
            }
        }
    }
}
