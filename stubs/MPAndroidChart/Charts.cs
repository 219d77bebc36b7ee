// Stand-in for MPAndroidChart (MikePhil.Charting.*): nothing is drawn; a chart keeps its data
// sets, axes, legend and settings, so a screen dump can show what it would plot.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Util;
using MikePhil.Charting.Components;
using MikePhil.Charting.Data;
using MikePhil.Charting.Formatter;

namespace MikePhil.Charting.Charts
{
    public abstract class Chart : Android.Views.ViewGroup
    {
        protected Chart(Context context) : base(context) { }
        protected Chart(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public string Description { get; private set; }
        public XAxis XAxis { get; } = new XAxis();
        public YAxis AxisLeft { get; } = new YAxis();
        public YAxis AxisRight { get; } = new YAxis();
        public Legend Legend { get; } = new Legend();
        public bool TouchEnabled { get; private set; } = true;
        internal abstract ChartData ChartData { get; set; }
        public bool IsEmpty => ChartData == null || ChartData.DataSets.All(d => d.Entries.Count == 0);

        public void SetDescription(string description) { Description = description; }
        public void SetTouchEnabled(bool enabled) { TouchEnabled = enabled; }
        /// <summary>
        /// Draws no animation and ignores the duration; MPAndroidChart animates the values rising
        /// along the y axis over that time.
        /// </summary>
        public void AnimateY(int durationMillis) { }
        public void ClearValues() { ChartData?.DataSets.Clear(); }
        public void Clear() { ChartData = null; }

        // What it would plot: each data set's label and the heights of its points.
        public override string DumpState => ChartData == null ? "(no data)" : string.Join(" | ", ChartData.DataSets.Select(d =>
            (string.IsNullOrEmpty(d.Label) ? "" : d.Label + ": ") + string.Join(" ", d.Entries.Select(e => e.Y.ToString("0.#", System.Globalization.CultureInfo.InvariantCulture)))));
    }

    public class BarChart : Chart
    {
        public BarChart(Context context) : base(context) { }
        public BarChart(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public BarData Data { get; set; }
        public bool FitBars { get; private set; }
        public void SetFitBars(bool enabled) { FitBars = enabled; }
        internal override ChartData ChartData { get => Data; set => Data = (BarData)value; }
    }

    public class LineChart : Chart
    {
        public LineChart(Context context) : base(context) { }
        public LineChart(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public LineData Data { get; set; }
        public bool AutoScaleMinMaxEnabled { get; set; }
        internal override ChartData ChartData { get => Data; set => Data = (LineData)value; }
    }
}

namespace MikePhil.Charting.Components
{
    public abstract class ComponentBase : Java.Lang.Object
    {
        public bool Enabled { get; set; } = true;
        public int TextColor { get; set; }
        public float TextSize { get; set; } = 10;
        public Typeface Typeface { get; set; }
    }

    public abstract class AxisBase : ComponentBase
    {
        public int GridColor { get; set; }
        public bool DrawAxisLine { get; private set; } = true;
        public bool DrawGridLines { get; private set; } = true;
        public bool CenterAxisLabels { get; private set; }
        public int LabelCount { get; private set; } = 6;
        public float? AxisMinimum { get; private set; }
        public IAxisValueFormatter ValueFormatter { get; set; }
        public void SetDrawAxisLine(bool enabled) { DrawAxisLine = enabled; }
        public void SetDrawGridLines(bool enabled) { DrawGridLines = enabled; }
        public void SetCenterAxisLabels(bool enabled) { CenterAxisLabels = enabled; }
        /// <summary>
        /// The force flag is ignored and the count is stored as given; MPAndroidChart clamps it to
        /// between 2 and 25 and, when forced, lays out exactly that many labels.
        /// </summary>
        public void SetLabelCount(int count, bool force) { LabelCount = count; }
        public void SetAxisMinValue(float min) { AxisMinimum = min; }
    }

    public class XAxis : AxisBase
    {
        /// <summary>
        /// Only two positions; MPAndroidChart also has BOTH_SIDED, TOP_INSIDE and BOTTOM_INSIDE.
        /// </summary>
        public enum XAxisPosition { Top, Bottom }
        public XAxisPosition Position { get; set; } = XAxisPosition.Top;
        public float LabelRotationAngle { get; set; }
    }

    public class YAxis : AxisBase { }

    public class Legend : ComponentBase
    {
        public float MaxSizePercent { get; set; } = 0.95f;
        public int[] CustomColors { get; private set; }
        public string[] CustomLabels { get; private set; }
        public void SetCustom(int[] colors, string[] labels) { CustomColors = colors; CustomLabels = labels; }
    }
}

namespace MikePhil.Charting.Formatter
{
    public interface IAxisValueFormatter : Android.Runtime.IJavaObject
    {
        string GetFormattedValue(float value, AxisBase axis);
    }
}

namespace MikePhil.Charting.Data
{
    public class Entry : Java.Lang.Object
    {
        public Entry(double x, float y) { X = (float)x; Y = y; }
        public float X { get; }
        public float Y { get; }
    }

    public class BarEntry : Entry
    {
        public BarEntry(float x, float y) : base(x, y) { }
        public BarEntry(float x, float[] vals) : base(x, vals.Sum()) { YVals = vals; }
        public float[] YVals { get; }
    }

    public abstract class DataSet : Java.Lang.Object
    {
        /// <summary>
        /// The entries are copied, so later changes to the caller's list are not seen, and a null
        /// list throws; MPAndroidChart keeps the given list and treats null as empty.
        /// </summary>
        protected DataSet(IEnumerable<Entry> entries, string label) { Entries = entries.ToList(); Label = label; }
        public IList<Entry> Entries { get; }
        public string Label { get; }
        public int[] Colors { get; private set; } = { unchecked((int)0xff8ceaff) };
        public bool DrawValues { get; private set; } = true;
        public void SetColor(int color, int alpha) { Colors = new[] { (color & 0xffffff) | (alpha << 24) }; }
        public void SetColors(int[] colors) { Colors = colors; }
        public void SetDrawValues(bool enabled) { DrawValues = enabled; }
    }

    public class BarDataSet : DataSet
    {
        public BarDataSet(IList<BarEntry> entries, string label) : base(entries, label) { }
    }

    public class LineDataSet : DataSet
    {
        /// <summary>
        /// Only two modes; MPAndroidChart also has STEPPED and HORIZONTAL_BEZIER.
        /// </summary>
        public enum Mode { Linear, CubicBezier }
        public LineDataSet(IList<Entry> entries, string label) : base(entries, label) { }
        public float LineWidth { get; set; } = 1;
        public Mode DrawMode { get; private set; }
        public bool DrawCircleHole { get; private set; } = true;
        public int CircleColor { get; private set; }
        public int CircleHoleColor { get; private set; }
        public void SetMode(Mode mode) { DrawMode = mode; }
        public void SetDrawCircleHole(bool enabled) { DrawCircleHole = enabled; }
        public void SetCircleColor(int color) { CircleColor = color; }
        public void SetCircleColorHole(int color) { CircleHoleColor = color; }
    }

    public abstract class ChartData : Java.Lang.Object
    {
        public IList<DataSet> DataSets { get; } = new List<DataSet>();
    }

    public class BarData : ChartData
    {
        public float BarWidth { get; set; } = 0.85f;
        public void AddDataSet(BarDataSet set) => DataSets.Add(set);
    }

    public class LineData : ChartData
    {
        public void AddDataSet(LineDataSet set) => DataSets.Add(set);
    }
}
