// Stand-in for the view members of Android.App.Activity (Mono.Android): the content view, its
// inflaters, window and options menu (and the view services of Context). The content sits in a
// FrameLayout that stands for the window.
using Android.Views;
using Android.Widget;

// The support-library views (stubs/Support) build on the view internals (parent links, item realization).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Xamarin.Android.Support")]

namespace Android.App
{
    public partial class Activity
    {
        FrameLayout decor;
        Window window;
        Menu optionsMenu;

        internal FrameLayout Decor => decor ??= new FrameLayout(this);
        public Window Window => window ??= new Window(Decor);
        public IWindowManager WindowManager => PhoneWindowManager.Instance;
        public LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public virtual MenuInflater MenuInflater => new MenuInflater(this);

        public virtual void SetContentView(int layoutResID)
        {
            Decor.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, Decor, true);
            ScreenDump.ScheduleLayout(this);
        }

        public virtual void SetContentView(View view)
        {
            Decor.RemoveAllViews();
            Decor.AddView(view);
            ScreenDump.ScheduleLayout(this);
        }

        public T FindViewById<T>(int id) where T : View => Decor.FindViewById<T>(id);
        public View FindViewById(int id) => Decor.FindViewById(id);

        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void InvalidateOptionsMenu() { optionsMenu = null; }

        /// <summary>The menu of the toolbar set as action bar (SetSupportActionBar), which then holds the options menu.</summary>
        internal Menu ActionBarMenu { get; set; }

        /// <summary>Stand-in: the options menu, built through OnCreateOptionsMenu the first time it is asked for.</summary>
        public Menu OptionsMenu
        {
            get
            {
                if (optionsMenu != null) return optionsMenu;
                var m = ActionBarMenu ?? new Menu();
                m.Clear();
                optionsMenu = m;
                if (!(OnCreateOptionsMenu(m) | FragmentMenus(m))) m.Clear();
                return m;
            }
        }

        // The menus of the activity's fragments, added after its own (FragmentActivity); an item the activity leaves goes to them.
        internal virtual bool FragmentMenus(Menu menu) => false;
        internal virtual bool FragmentItemSelected(IMenuItem item) => false;
    }
}

namespace Android.Content
{
    public abstract partial class Context
    {
        static partial void ViewService(Context context, string name, ref Java.Lang.Object service)
        {
            if (name == WindowService) service = PhoneWindowManager.Instance;
            else if (name == LayoutInflaterService) service = LayoutInflater.From(context);
        }
    }
}
