// Stand-in for Android.Widget.NumberPicker and DatePicker (Mono.Android): values are kept within
// their bounds; a value the device picks raises the change event, as a user's scroll would.
using System;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class NumberPicker : LinearLayout
    {
        // The wheel's divider and text paint, which apps reach by reflection to style them.
        Android.Graphics.Drawables.Drawable mSelectionDivider;
        Android.Graphics.Paint mSelectorWheelPaint = new Android.Graphics.Paint();

        public class ValueChangeEventArgs : EventArgs
        {
            public ValueChangeEventArgs(int oldVal, int newVal) { OldVal = oldVal; NewVal = newVal; }
            public int OldVal { get; }
            public int NewVal { get; }
        }

        int value, min, max;
        string[] displayed;

        public NumberPicker(Context context) : base(context) { }
        public NumberPicker(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ValueChangeEventArgs> ValueChanged;

        /// <summary>
        /// Negative bounds are accepted here, whereas Android's NumberPicker throws
        /// IllegalArgumentException for a MinValue or MaxValue below 0.
        /// </summary>
        public int MinValue { get => min; set { min = value; if (max < min) max = min; Value = this.value; } }
        public int MaxValue { get => max; set { max = value; if (min > max) min = max; Value = this.value; } }
        public int Value { get => value; set => this.value = Math.Clamp(value, min, max); }
        public void SetDisplayedValues(string[] displayedValues) { displayed = displayedValues; }

        public override string DumpState
        {
            get
            {
                int i = value - min;
                var shown = displayed != null && i >= 0 && i < displayed.Length ? $" \"{displayed[i]}\"" : "";
                return $"{value}{shown} ({min}..{max})";
            }
        }

        public override bool DevicePick(string v)
        {
            int n;
            if (displayed != null && Array.IndexOf(displayed, v) is int at && at >= 0) n = min + at;
            else if (!int.TryParse(v, out n)) return false;
            int old = value;
            Value = n;
            if (value != old) ValueChanged?.Invoke(this, new ValueChangeEventArgs(old, value));
            return true;
        }
    }

    public class DatePicker : FrameLayout
    {
        DateTime date = DateTime.Today;

        public DatePicker(Context context) : base(context) { }
        public DatePicker(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>Bounds in milliseconds since 1970 (java.util.Date time, local midnight).</summary>
        public long MinDate { get; set; } = new DateTimeOffset(1900, 1, 1, 0, 0, 0, TimeSpan.Zero).ToUnixTimeMilliseconds();
        public long MaxDate { get; set; } = new DateTimeOffset(2100, 12, 31, 0, 0, 0, TimeSpan.Zero).ToUnixTimeMilliseconds();

        public DateTime DateTime => date;

        static DateTime Day(long millis) => DateTimeOffset.FromUnixTimeMilliseconds(millis).LocalDateTime.Date;

        public void UpdateDate(int year, int month, int dayOfMonth) => Set(new DateTime(year, month + 1, dayOfMonth));

        // The date is kept within MinDate..MaxDate.
        void Set(DateTime d)
        {
            var min = Day(MinDate);
            var max = Day(MaxDate);
            date = d < min ? min : d > max ? max : d;
        }

        public override string DumpState => date.ToString("yyyy-MM-dd");

        public override bool DevicePick(string value)
        {
            if (!DateTime.TryParseExact(value, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var d)) return false;
            Set(d);
            return true;
        }
    }
}
