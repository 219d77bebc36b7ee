// Stand-in for Android.App.Dialog, AlertDialog (+Builder) and ProgressDialog, with the
// Android.Content dialog interfaces. A shown dialog is kept by the device (DeviceHost.Dialogs), which
// can read its title, message, buttons and items and press them as the user would.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Views;

[assembly: InternalsVisibleTo("Xamarin.Android.Support")]

namespace Android.Content
{
    public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

    public interface IDialogInterface : Android.Runtime.IJavaObject
    {
        void Cancel();
        void Dismiss();
    }

    public interface IDialogInterfaceOnClickListener : Android.Runtime.IJavaObject
    {
        void OnClick(IDialogInterface dialog, int which);
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }
}

namespace Android.App
{
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        internal string TitleText;
        internal bool Cancelable = true;

        public Dialog(Context context) { Context = context; }
        /// <summary>
        /// The theme id is dropped here; on Android it picks the theme the dialog is drawn with.
        /// </summary>
        public Dialog(Context context, int themeResId) : this(context) { }

        public Context Context { get; }
        public bool IsShowing { get; private set; }
        internal View ContentView { get; set; }
        public event EventHandler DismissEvent;
        public event EventHandler CancelEvent;

        public virtual void SetTitle(string title) => TitleText = title;
        public void SetCancelable(bool flag) => Cancelable = flag;
        public virtual void SetContentView(View view) => ContentView = view;
        public virtual void SetContentView(int layoutResID) => ContentView = LayoutInflater.From(Context).Inflate(layoutResID, null);

        public virtual void Show()
        {
            if (IsShowing) return;
            IsShowing = true;
            DeviceHost.DialogShown(this);
        }

        /// <summary>
        /// Hide dismisses here, so DismissEvent fires and the device drops the dialog; on Android
        /// hide() only makes the window invisible, the dialog is not dismissed and a later Show
        /// brings it back.
        /// </summary>
        public void Hide() => Dismiss();

        public void Dismiss()
        {
            if (!IsShowing) return;
            IsShowing = false;
            DeviceHost.DialogGone(this);
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        public void Cancel()
        {
            if (!IsShowing) return;
            CancelEvent?.Invoke(this, EventArgs.Empty);
            Dismiss();
        }
    }

    public class AlertDialog : Dialog
    {
        // What a builder puts into an alert dialog (shared with the support library's builder).
        internal sealed class Spec
        {
            public string Title, Message;
            public int Icon;
            public View View;
            public bool Cancelable = true;
            public string[] Items;
            public Action<IDialogInterface, int> ItemClick;
            public readonly Dictionary<DialogButtonType, (string text, Action<IDialogInterface, int> click)> Buttons = new Dictionary<DialogButtonType, (string, Action<IDialogInterface, int>)>();

            public static Action<IDialogInterface, int> Of(EventHandler<DialogClickEventArgs> h) => h == null ? null : (d, w) => h(d, new DialogClickEventArgs(w));
            public static Action<IDialogInterface, int> Of(IDialogInterfaceOnClickListener l) => l == null ? null : l.OnClick;
        }

        internal Spec Alert = new Spec();

        protected AlertDialog(Context context) : base(context) { }
        protected AlertDialog(Context context, int themeResId) : base(context, themeResId) { }
        internal AlertDialog(Context context, Spec spec) : base(context) { Use(spec); }

        internal void Use(Spec spec)
        {
            Alert = spec;
            TitleText = spec.Title;
            Cancelable = spec.Cancelable;
            ContentView = spec.View;
        }

        public override void SetTitle(string title) { base.SetTitle(title); Alert.Title = title; }
        public void SetMessage(string message) => Alert.Message = message;

        // The device presses a button or an item: its listener runs, then the dialog closes.
        internal bool Press(DialogButtonType which)
        {
            if (!Alert.Buttons.TryGetValue(which, out var b)) return false;
            b.click?.Invoke(this, (int)which);
            Dismiss();
            return true;
        }

        internal bool PressItem(int n)
        {
            if (Alert.Items == null || n < 0 || n >= Alert.Items.Length) return false;
            Alert.ItemClick?.Invoke(this, n);
            Dismiss();
            return true;
        }

        public class Builder : Java.Lang.Object
        {
            readonly Context context;
            readonly Spec spec = new Spec();
            public Builder(Context context) { this.context = context; }
            public Builder(Context context, int themeResId) : this(context) { }

            public Builder SetTitle(string title) { spec.Title = title; return this; }
            public Builder SetMessage(string message) { spec.Message = message; return this; }
            public Builder SetIcon(int iconId) { spec.Icon = iconId; return this; }
            public Builder SetView(View view) { spec.View = view; return this; }
            public Builder SetCancelable(bool cancelable) { spec.Cancelable = cancelable; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(DialogButtonType.Positive, text, Spec.Of(handler));
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(DialogButtonType.Negative, text, Spec.Of(handler));
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(DialogButtonType.Neutral, text, Spec.Of(handler));
            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler) { spec.Items = items; spec.ItemClick = Spec.Of(handler); return this; }
            Builder Button(DialogButtonType which, string text, Action<IDialogInterface, int> click) { spec.Buttons[which] = (text, click); return this; }

            /// <summary>
            /// Each dialog made by one builder gets that builder's single Spec, not a copy, so
            /// builder calls after Create, or SetTitle and SetMessage on one dialog, change the
            /// Spec the others read as well; on Android create() copies the settings into each new
            /// dialog.
            /// </summary>
            public AlertDialog Create() => new AlertDialog(context, spec);
            public AlertDialog Show() { var d = Create(); d.Show(); return d; }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
        public ProgressDialog(Context context, int theme) : base(context, theme) { }
        public bool Indeterminate { get; set; }
    }
}
