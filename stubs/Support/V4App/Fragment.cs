// Stand-in for Android.Support.V4.App fragments (support library): a FragmentActivity's
// FragmentManager adds fragments to container views and takes them through their lifecycle
// (OnCreate ... OnResume and back) following the activity's own state.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.Support.V4.App
{
    using View = Android.Views.View;

    public class Fragment : Java.Lang.Object
    {
        // 0 none, 1 created, 2 view created, 3 started, 4 resumed
        internal int State;
        internal FragmentManager Manager;
        internal ViewGroup Container;
        FragmentManager child;

        public Fragment() { }
        public Fragment(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public FragmentActivity Activity => Manager?.Host;
        public Context Context => Activity;
        public Bundle Arguments { get; set; }
        public View View { get; private set; }
        public Android.Content.Res.Resources Resources => (Activity ?? (Context)Android.App.DeviceHost.Application).Resources;
        public LayoutInflater LayoutInflater => LayoutInflater.From(Activity);
        public FragmentManager FragmentManager => Manager;
        public FragmentManager ChildFragmentManager => child ??= new FragmentManager(Manager.Host, this);
        public int Id { get; internal set; }
        public bool IsResumed => State == 4;
        public virtual bool UserVisibleHint { get; set; } = true;
        public bool HasOptionsMenu { get; set; }

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data) { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        public void StartActivity(Intent intent) => Activity.StartActivity(intent);
        public void StartActivityForResult(Intent intent, int requestCode) =>
            Android.App.DeviceHost.StartActivity(intent, Activity, requestCode, (c, r, d) => OnActivityResult(c, r, d));

        // Moves this fragment (and its children) up or down to the given state, in lifecycle order.
        internal void MoveTo(int target)
        {
            while (State < target)
            {
                switch (State)
                {
                    // The bundle is always null here because nothing is saved or restored, while
                    // Android passes the saved state when it recreates a fragment.
                    case 0: OnCreate(null); break;
                    case 1:
                        View = OnCreateView(LayoutInflater, Container, null);
                        if (View != null)
                        {
                            Container?.AddView(View);
                            OnViewCreated(View, null);
                        }
                        break;
                    case 2: OnStart(); break;
                    case 3: OnResume(); break;
                }
                State++;
                child?.MoveAll(State);
            }
            while (State > target)
            {
                child?.MoveAll(State - 1);
                switch (State)
                {
                    case 4: OnPause(); break;
                    case 3: OnStop(); break;
                    case 2:
                        OnDestroyView();
                        if (View != null) Container?.RemoveView(View);
                        View = null;
                        break;
                    case 1: OnDestroy(); break;
                }
                State--;
            }
        }
    }

    public class DialogFragment : Fragment { }

    public class FragmentManager : Java.Lang.Object
    {
        readonly List<Fragment> added = new List<Fragment>();
        readonly Fragment parent;
        internal readonly FragmentActivity Host;

        internal FragmentManager(FragmentActivity host, Fragment parent) { Host = host; this.parent = parent; }

        public IList<Fragment> Fragments => added.ToList();
        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);
        public Fragment FindFragmentById(int id) => added.LastOrDefault(f => f.Id == id);

        // The state the fragments here follow: the parent fragment's, else the activity's.
        int HostState => parent?.State ?? Host.FragmentState;

        ViewGroup ContainerOf(int id) => id == 0 ? null : (parent != null ? parent.View?.FindViewById(id) : Host.FindViewById(id)) as ViewGroup;

        internal void Add(Fragment f, int containerId, ViewGroup container = null)
        {
            // A fragment that already has a manager is skipped silently in this stub, while
            // Android throws an IllegalStateException when a fragment is added twice.
            if (f.Manager != null) return;
            f.Manager = this; f.Id = containerId;
            f.Container = container ?? ContainerOf(containerId);
            added.Add(f);
            f.MoveTo(HostState);
            if (f.HasOptionsMenu) Host.InvalidateOptionsMenu();
        }

        internal void AddFromLayout(Fragment f, int id)
        {
            f.Manager = this; f.Id = id;
            added.Add(f);
            f.MoveTo(Math.Max(2, HostState));
        }

        internal void Remove(Fragment f)
        {
            if (!added.Remove(f)) return;
            f.MoveTo(0);
            f.Manager = null; f.Container = null;
        }

        internal void MoveAll(int state) { foreach (var f in added.ToArray()) f.MoveTo(state); }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<Action> ops = new List<Action>();
        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        public FragmentTransaction Add(int containerViewId, Fragment fragment) { ops.Add(() => manager.Add(fragment, containerViewId)); return this; }
        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            ops.Add(() =>
            {
                foreach (var f in manager.Fragments.Where(f => f.Id == containerViewId)) manager.Remove(f);
                manager.Add(fragment, containerViewId);
            });
            return this;
        }
        public FragmentTransaction Remove(Fragment fragment) { ops.Add(() => manager.Remove(fragment)); return this; }

        // Like Android, the transaction runs later on the UI thread.
        public int Commit()
        {
            new Handler(Looper.MainLooper).Post(() => { foreach (var op in ops) op(); });
            // This stub always returns 0, while Android returns a negative number for a
            // transaction that was not put on the back stack.
            return 0;
        }
    }
}
