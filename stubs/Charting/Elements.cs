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
    public enum SeriesChartType { Line, Point, FastLine }
    public enum ChartValueType { Double }
    public enum AxisType { Primary, Secondary }
    public enum ChartImageFormat { Jpeg, Png, Bmp, Gif, Emf }
    public enum ChartDashStyle { Solid, Dash }
    public enum MarkerStyle { None, Circle }
    public enum Docking { Top }

    public abstract class ChartNamedElement
    {
        public string Name { get; set; } = "";
    }

    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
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
    }

    /// <summary>Drawn in a row above the chart area, wherever it is docked.</summary>
    public class Legend : ChartNamedElement
    {
        public Docking Docking { get; set; }
    }

    public class ChartArea : ChartNamedElement
    {
        public Axis AxisX { get; } = new Axis(true);
        public Axis AxisY { get; } = new Axis(false);
        public Axis AxisY2 { get; } = new Axis(false);
        public Cursor CursorX { get; } = new Cursor();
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
        public Grid MajorGrid { get; } = new Grid();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
    }

    public class Grid
    {
        public Color LineColor { get; set; } = Color.Black;
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class LabelStyle
    {
        public string Format { get; set; } = "";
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
        public bool IsUserSelectionEnabled { get; set; }
        public Color LineColor { get; set; } = Color.Red;
    }

    /// <summary>The handlers read nothing from it.</summary>
    public class CursorEventArgs : EventArgs { }

    public class Series : ChartNamedElement
    {
        public DataPointCollection Points { get; } = new DataPointCollection();
        public string ChartArea { get; set; } = "";
        public string Legend { get; set; } = "";
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; } = Color.Empty;
        public int BorderWidth { get; set; } = 1;
        public bool IsVisibleInLegend { get; set; } = true;
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public AxisType YAxisType { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; } = 5;
    }

    public class DataPoint
    {
        public DataPoint() { YValues = new double[] { 0 }; }
        public DataPoint(double xValue, double yValue) { XValue = xValue; YValues = new double[] { yValue }; }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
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
        /// comma-separated yFields. otherFields (the tooltips) is not used: no tooltips are shown.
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
                Add(p);
            }
        }

        protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); Chart.Changed(); }
        protected override void SetItem(int index, DataPoint item) { base.SetItem(index, item); Chart.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Chart.Changed(); }
        protected override void ClearItems() { base.ClearItems(); Chart.Changed(); }
    }
}
