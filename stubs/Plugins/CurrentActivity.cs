// Stand-in for Plugin.CurrentActivity: the activity in front, as the phone stand-in knows it,
// unless the app sets one itself.
using Android.App;

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; set; }
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new Tracker();

        class Tracker : ICurrentActivity
        {
            Activity set;
            public Activity Activity { get => set ?? DeviceHost.CurrentActivity; set => set = value; }
        }
    }
}
