// Stand-in for Android.Widget.TextView and its kin (EditText, Button, CompoundButton, CheckBox,
// Switch) in Mono.Android: text, font and checked state are kept; a click on a checkable button toggles it.
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        string text = "";

        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public virtual string Text { get => text; set => text = value ?? ""; }

        public Java.Lang.ICharSequence TextFormatted
        {
            // The getter builds a plain string from the stored text, so any spans set through the
            // setter are lost in this stub, while Android gives back the styled text that was set.
            get => new Java.Lang.String(text);
            set => Text = value?.ToString();
        }

        public string Hint { get; set; }
        public Typeface Typeface { get; set; }
        public float TextSize { get; set; } = 14 * Display.Density;
        public void SetTextSize(ComplexUnitType unit, float size) { TextSize = TypedValue.ApplyDimension(unit, size, DisplayMetrics.Screen); }
        /// <summary>
        /// This stub starts from a fixed black, while Android takes the default text color from the
        /// theme.
        /// </summary>
        public Color CurrentTextColor { get; private set; } = Color.Black;
        public void SetTextColor(Color color) { CurrentTextColor = color; }
        public PaintFlags PaintFlags { get; set; }

        internal override void ApplyXml(XmlAttributeSet a)
        {
            if (a.Text("text") is string t) text = t;
            if (a.Text("hint") is string h) Hint = h;
        }

        public override string DumpState => Quote(text.Length == 0 && Hint != null ? Hint : text) + (text.Length == 0 && Hint != null ? " (hint)" : "");

        internal static string Quote(string s) => "\"" + s.Replace("\n", "\\n") + "\"";
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Button : TextView
    {
        // Buttons take touches by default.
        public Button(Context context) : base(context) { Clickable = true; }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }
    }

    public abstract class CompoundButton : Button
    {
        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }

        bool isChecked;

        protected CompoundButton(Context context) : base(context) { }
        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public virtual void Toggle() { Checked = !Checked; }

        public override bool PerformClick()
        {
            Toggle();
            base.PerformClick();
            return true;
        }

        internal override void ApplyXml(XmlAttributeSet a)
        {
            base.ApplyXml(a);
            isChecked = a.Flag("checked");
        }

        public override bool DevicePick(string value)
        {
            if (!bool.TryParse(value, out var v)) v = value == "on" || value == "1";
            Checked = v;
            return true;
        }

        public override string DumpState => base.DumpState + (Checked ? " [checked]" : " [unchecked]");
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
        public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
