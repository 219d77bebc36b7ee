// Stand-in for Android.Support.V7.App (AppCompatActivity, ActionBar, AlertDialog): the app-compat
// alert dialog is built like the platform one and shown to the device the same way.
using System;
using Android.Content;
using Android.Views;

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        ActionBar actionBar;
        public AppCompatActivity() { }
        public AppCompatActivity(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public ActionBar SupportActionBar => actionBar;
        // The toolbar's menu becomes the options menu.
        public void SetSupportActionBar(Android.Support.V7.Widget.Toolbar toolbar)
        {
            actionBar = toolbar == null ? null : new ActionBar(toolbar);
            ActionBarMenu = toolbar?.Menu as Android.Views.Menu;
            InvalidateOptionsMenu();
        }
    }

    // The action bar that a toolbar stands for: its title is the toolbar's.
    public class ActionBar : Java.Lang.Object
    {
        readonly Android.Support.V7.Widget.Toolbar toolbar;
        internal ActionBar(Android.Support.V7.Widget.Toolbar toolbar) { this.toolbar = toolbar; }
        /// <summary>
        /// Title is the only member here, while AppCompat's ActionBar also has display options such
        /// as the home-as-up button.
        /// </summary>
        public string Title { get => toolbar.Title; set => toolbar.Title = value; }
    }

    public class AlertDialog : Android.App.AlertDialog
    {
        internal AlertDialog(Context context, Spec spec) : base(context) { Use(spec); }

        public new class Builder : Java.Lang.Object
        {
            readonly Context context;
            readonly Spec spec = new Spec();
            public Builder(Context context) { this.context = context; }
            /// <summary>
            /// The theme resource id is dropped, so the dialog is the same as with the one-argument
            /// constructor, where AppCompat applies the given theme.
            /// </summary>
            public Builder(Context context, int themeResId) : this(context) { }

            public Builder SetTitle(string title) { spec.Title = title; return this; }
            public Builder SetMessage(string message) { spec.Message = message; return this; }
            public Builder SetIcon(int iconId) { spec.Icon = iconId; return this; }
            public Builder SetView(Android.Views.View view) { spec.View = view; return this; }
            public Builder SetCancelable(bool cancelable) { spec.Cancelable = cancelable; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(DialogButtonType.Positive, text, Spec.Of(handler));
            public Builder SetPositiveButton(string text, IDialogInterfaceOnClickListener listener) => Button(DialogButtonType.Positive, text, Spec.Of(listener));
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(DialogButtonType.Negative, text, Spec.Of(handler));
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(DialogButtonType.Neutral, text, Spec.Of(handler));
            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler) { spec.Items = items; spec.ItemClick = Spec.Of(handler); return this; }
            Builder Button(DialogButtonType which, string text, Action<IDialogInterface, int> click) { spec.Buttons[which] = (text, click); return this; }

            public AlertDialog Create() => new AlertDialog(context, spec);
            public AlertDialog Show() { var d = Create(); d.Show(); return d; }
        }
    }
}
