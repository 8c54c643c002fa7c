// Stand-in for the Windows Forms chart control (System.Windows.Forms.DataVisualization.Charting):
// Mono's is unimplemented (it throws NotImplementedException) and no registry serves it. Only the
// members that the program and its designer files use are here. Changes that alter the picture
// call Chart.Changed(), and each chart repaints on the next idle.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point, FastPoint, Line, Spline, StepLine, FastLine, Column, Area }
    public enum ChartValueType { Auto, Double, Single, Int32, Int64, UInt32, UInt64, String, DateTime, Date, Time }
    public enum AxisType { Primary, Secondary }
    public enum ChartImageFormat { Jpeg, Png, Bmp, Tiff, Gif, Emf, EmfDual, EmfPlus }
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }
    public enum MarkerStyle { None, Square, Circle, Diamond, Triangle, Cross, Star4, Star5, Star6, Star10 }
    public enum Docking { Top, Right, Bottom, Left }

    public abstract class ChartNamedElement
    {
        public string Name { get; set; } = "";
    }

    /// <summary>A list of chart elements that can also be indexed by name.</summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        public T this[string name]
        {
            get
            {
                foreach (T t in this) if (t.Name == name) return t;
                throw new ArgumentException("No chart element named '" + name + "'.");
            }
        }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Chart.Changed(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Chart.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Chart.Changed(); }
        protected override void ClearItems() { base.ClearItems(); Chart.Changed(); }
    }

    public class Title : ChartNamedElement
    {
        private string text = "";
        public string Text { get { return text; } set { text = value ?? ""; Chart.Changed(); } }
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8f);
        public Color ForeColor { get; set; } = Color.Black;
        public Docking Docking { get; set; } = Docking.Top;
    }

    public class Legend : ChartNamedElement
    {
        public bool Enabled { get; set; } = true;
        public Docking Docking { get; set; } = Docking.Right;
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8f);
    }

    public class ChartArea : ChartNamedElement
    {
        public Axis AxisX { get; } = new Axis(true);
        public Axis AxisY { get; } = new Axis(false);
        public Axis AxisY2 { get; } = new Axis(false);
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
        public Color BackColor { get; set; } = Color.White;
    }

    public class Axis
    {
        private double minimum = double.NaN, maximum = double.NaN, interval = double.NaN;
        internal readonly bool isX;

        internal Axis(bool isX) { this.isX = isX; }

        /// <summary>NaN means automatic: the range of the data.</summary>
        public double Minimum { get { return minimum; } set { minimum = value; Chart.Changed(); } }
        public double Maximum { get { return maximum; } set { maximum = value; Chart.Changed(); } }
        /// <summary>NaN or 0 means automatic: five steps.</summary>
        public double Interval { get { return interval; } set { interval = value; Chart.Changed(); } }
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; } = new Font("Microsoft Sans Serif", 8f);
        public bool Enabled { get; set; } = true;
        public Grid MajorGrid { get; } = new Grid();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public Color LineColor { get; set; } = Color.Black;
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
    }

    public class LabelStyle
    {
        public string Format { get; set; } = "";
        public bool Enabled { get; set; } = true;
    }

    /// <summary>The zoomed view of an axis; NaN bounds mean not zoomed.</summary>
    public class AxisScaleView
    {
        internal double start = double.NaN, end = double.NaN;

        public bool IsZoomed { get { return !double.IsNaN(start); } }

        public void Zoom(double viewStart, double viewEnd)
        {
            start = Math.Min(viewStart, viewEnd); end = Math.Max(viewStart, viewEnd);
            Chart.Changed();
        }

        /// <summary>Only one zoom level is kept, so any count resets it.</summary>
        public void ZoomReset(int numberOfViews) { start = end = double.NaN; Chart.Changed(); }
        public void ZoomReset() { ZoomReset(0); }
    }

    public class Cursor
    {
        private double position = double.NaN;
        /// <summary>NaN, or a value outside the axis, shows no cursor line.</summary>
        public double Position { get { return position; } set { position = value; Chart.Changed(); } }
        public double SelectionStart { get; set; } = double.NaN;
        public double SelectionEnd { get; set; } = double.NaN;
        public bool IsUserSelectionEnabled { get; set; }
        public bool IsUserEnabled { get; set; }
        public Color LineColor { get; set; } = Color.Red;
    }

    public class CursorEventArgs : EventArgs
    {
        public CursorEventArgs(ChartArea chartArea, Axis axis, double selectionStart, double selectionEnd)
        {
            ChartArea = chartArea; Axis = axis; NewSelectionStart = selectionStart; NewSelectionEnd = selectionEnd;
        }

        public ChartArea ChartArea { get; }
        public Axis Axis { get; }
        public double NewSelectionStart { get; set; }
        public double NewSelectionEnd { get; set; }
    }

    public class Series : ChartNamedElement
    {
        public Series() { }
        public Series(string name) { Name = name; }

        public DataPointCollection Points { get; } = new DataPointCollection();
        public string ChartArea { get; set; } = "";
        public string Legend { get; set; } = "";
        public string LegendText { get; set; } = "";
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public Color Color { get; set; } = Color.Empty;
        public int BorderWidth { get; set; } = 1;
        public bool IsVisibleInLegend { get; set; } = true;
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public AxisType YAxisType { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; } = 5;
        public Color MarkerColor { get; set; } = Color.Empty;
        public string ToolTip { get; set; } = "";
        public string Label { get; set; } = "";
    }

    public class DataPoint
    {
        public DataPoint() { YValues = new double[] { 0 }; }
        public DataPoint(double xValue, double yValue) { XValue = xValue; YValues = new double[] { yValue }; }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public string ToolTip { get; set; } = "";
        public string Label { get; set; } = "";
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        /// <summary>
        /// Replaces the points with one per item: X from the xField property, Y from the
        /// comma-separated yFields, and otherFields such as "Tooltip=Name,Label=Name" set the
        /// point's tooltip or label from the named property.
        /// </summary>
        public void DataBind(IEnumerable dataSource, string xField, string yFields, string otherFields)
        {
            Clear();
            string[] ys = yFields.Split(',');
            foreach (object item in dataSource)
            {
                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(item);
                DataPoint p = new DataPoint();
                p.XValue = string.IsNullOrEmpty(xField) ? Count : Convert.ToDouble(props[xField.Trim()].GetValue(item));
                p.YValues = new double[ys.Length];
                for (int i = 0; i < ys.Length; i++) p.YValues[i] = Convert.ToDouble(props[ys[i].Trim()].GetValue(item));
                foreach (string pair in (otherFields ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] kv = pair.Split('=');
                    string value = Convert.ToString(props[kv[1].Trim()].GetValue(item));
                    if (kv[0].Trim().Equals("Tooltip", StringComparison.OrdinalIgnoreCase)) p.ToolTip = value;
                    else if (kv[0].Trim().Equals("Label", StringComparison.OrdinalIgnoreCase)) p.Label = value;
                }
                Add(p);
            }
        }

        protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); Chart.Changed(); }
        protected override void SetItem(int index, DataPoint item) { base.SetItem(index, item); Chart.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Chart.Changed(); }
        protected override void ClearItems() { base.ClearItems(); Chart.Changed(); }
    }
}
