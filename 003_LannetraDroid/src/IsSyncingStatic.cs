/*
 * Holds process-wide sync status in static fields and notifies listeners when a value is set. The
 * setters of IsSyncing, State, Done, Total and Progress store the value and then raise
 * ChangeEvent, so a handler reads the getters to see the new state. Reload raises ReloadEvent
 * instead. Events fire on every assignment, even when the value is unchanged, and run on whichever
 * thread made the assignment.
 */
namespace LanneTra.Droid
{
    /// <summary>
    /// Represents a static value that will determine whether to synchonize process is
    ///  running. 
    /// </summary>
    public static class IsSyncingStatic
    {
        private static bool isSyncing = false;
        private static global::LanneTra.Droid.SyncState state;
        private static int done = 0;
        private static int total = 0;
        private static float progress;
        private static bool reload = false;

        public static bool IsSyncing
        {
            get { return isSyncing; }
            set
            {
                isSyncing = value;
                // With no subscriber the event is skipped. If a handler throws, the exception
                // leaves the setter after the new value is already stored.
                if (ChangeEvent != null)
                {
                    ChangeEvent();
                }
            }
        }

        public static global::LanneTra.Droid.SyncState State
        {
            get { return state; }
            set
            {
                state = value;
                if (ChangeEvent != null)
                {
                    ChangeEvent();
                }
            }
        }

        public static int Done
        {
            get { return done; }
            set
            {
                done = value;
                if (ChangeEvent != null)
                {
                    ChangeEvent();
                }
            }
        }
        public static int Total
        {
            get { return total; }
            set
            {
                total = value;
                if (ChangeEvent != null)
                {
                    ChangeEvent();
                }
            }
        }

        public static float Progress
        {
            get { return progress; }
            set
            {
                progress = value;
                if (ChangeEvent != null)
                {
                    ChangeEvent();
                }
            }
        }

        public static bool Reload
        {
            get { return reload; }
            set
            {
                reload = value;
                if (ReloadEvent != null)
                {
                    ReloadEvent();
                }
            }
        }

        /// <summary>
        /// Subscribers to a static event stay referenced until they unsubscribe.
        /// </summary>
        public static event SyncEventHandler ChangeEvent;
        public static event ReloadEventHandler ReloadEvent;
        public delegate void SyncEventHandler();
        public delegate void ReloadEventHandler();
    }
}
