// Stand-in for the Windows Forms chart control (System.Windows.Forms.DataVisualization.Charting):
// Mono's is unimplemented (it throws NotImplementedException) and no registry serves it. It draws
// the first chart area plainly: title, legend, frame, grid, axis labels, series and the X cursor.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        /// <summary>
        /// The version count is static and shared by every chart, so a change to any chart's
        /// elements repaints all open charts on the next idle, whereas the library control
        /// invalidates only the chart that changed.
        /// </summary>
        private static int version;
        private int paintedVersion = -1;

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            Application.Idle += Application_Idle;
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; } = new ChartNamedElementCollection<ChartArea>();
        public ChartNamedElementCollection<Series> Series { get; } = new ChartNamedElementCollection<Series>();
        public ChartNamedElementCollection<Title> Titles { get; } = new ChartNamedElementCollection<Title>();
        public ChartNamedElementCollection<Legend> Legends { get; } = new ChartNamedElementCollection<Legend>();

        public event EventHandler<CursorEventArgs> SelectionRangeChanged;

        /// <summary>Marks every chart for repainting on the next idle.</summary>
        internal static void Changed() { version++; }

        private void Application_Idle(object sender, EventArgs e)
        {
            if (paintedVersion != version && IsHandleCreated) Invalidate();
        }

        public void BeginInit() { }
        public void EndInit() { Changed(); }

        /// <summary>Emf is saved as PNG: this stand-in draws only bitmaps.</summary>
        public void SaveImage(Stream imageStream, ChartImageFormat format)
        {
            ImageFormat f = format == ChartImageFormat.Jpeg ? ImageFormat.Jpeg : format == ChartImageFormat.Bmp ? ImageFormat.Bmp
                : format == ChartImageFormat.Gif ? ImageFormat.Gif : ImageFormat.Png;
            using (Bitmap bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(bmp)) Draw(g);
                bmp.Save(imageStream, f);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            paintedVersion = version;
            Draw(e.Graphics);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Application.Idle -= Application_Idle;
            base.Dispose(disposing);
        }

        // The plot rectangle and axis ranges of the last drawing, for mouse selection.
        private Rectangle plot;
        private double[] xr = { 0, 1 }, yr = { 0, 1 }, y2r = { 0, 1 };
        private int selFrom = -1, selTo = -1;
        private static readonly Color[] Palette = { Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10), Color.FromArgb(5, 100, 146), Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105) };

        private static readonly DashStyle[] Dashes = { DashStyle.Solid, DashStyle.Dash };

        private ChartArea Area { get { return ChartAreas.Count > 0 ? ChartAreas[0] : null; } }

        private bool InArea(Series s)
        {
            return s.ChartArea == "" || s.ChartArea == Area.Name;
        }

        /// <summary>The shown range of an axis: its Minimum/Maximum, or the data range where they are NaN; a zoom wins.</summary>
        private double[] Range(Axis axis, Func<Series, bool> use, Func<DataPoint, double> value)
        {
            if (axis.ScaleView.IsZoomed) return new[] { axis.ScaleView.start, axis.ScaleView.end };
            double lo = double.PositiveInfinity, hi = double.NegativeInfinity;
            foreach (Series s in Series)
                if (InArea(s) && use(s))
                    foreach (DataPoint p in s.Points) { double v = value(p); if (!double.IsNaN(v)) { lo = Math.Min(lo, v); hi = Math.Max(hi, v); } }
            if (double.IsInfinity(lo)) { lo = 0; hi = 1; }
            if (!axis.isX) { lo = Math.Min(lo, 0); hi = Math.Max(hi, 0); }
            double min = double.IsNaN(axis.Minimum) ? lo : axis.Minimum, max = double.IsNaN(axis.Maximum) ? hi : axis.Maximum;
            if (max <= min) max = min + 1;
            double step = NiceStep(max - min);
            if (double.IsNaN(axis.Minimum)) min = Math.Floor(min / step) * step;
            if (double.IsNaN(axis.Maximum)) max = Math.Ceiling(max / step) * step;
            return new[] { min, max };
        }

        /// <summary>A step of 1, 2 or 5 times a power of ten that splits the span into about five.</summary>
        private static double NiceStep(double span)
        {
            double p = Math.Pow(10, Math.Floor(Math.Log10(span / 5)));
            return span / 5 <= p ? p : span / 5 <= 2 * p ? 2 * p : span / 5 <= 5 * p ? 5 * p : 10 * p;
        }

        private static float Map(double v, double[] r, float from, float to)
        {
            return (float)Math.Max(-1e5, Math.Min(1e5, from + (v - r[0]) / (r[1] - r[0]) * (to - from)));
        }

        private static string Label(Axis axis, double v)
        {
            return axis.LabelStyle.Format != "" ? v.ToString(axis.LabelStyle.Format) : Math.Round(v, 6).ToString();
        }

        private void Draw(Graphics g)
        {
            g.Clear(Color.White);
            ChartArea a = Area;
            int top = 4;
            // Only the first title is drawn, whereas the library draws every title in the
            // collection.
            if (Titles.Count > 0 && Titles[0].Text != "")
            {
                SizeF ts = g.MeasureString(Titles[0].Text, Titles[0].Font);
                g.DrawString(Titles[0].Text, Titles[0].Font, Brushes.Black, (Width - ts.Width) / 2, top);
                top += (int)ts.Height + 2;
            }
            if (a == null) return;
            if (Legends.Count > 0)
            {
                float x = 50;
                for (int i = 0; i < Series.Count; i++)
                {
                    if (!Series[i].IsVisibleInLegend || !InArea(Series[i])) continue;
                    string text = Series[i].Name;
                    using (Brush b = new SolidBrush(SeriesColor(i))) g.FillRectangle(b, x, top + 3, 12, 8);
                    g.DrawString(text, Font, Brushes.Black, x + 14, top);
                    x += 24 + g.MeasureString(text, Font).Width;
                }
                top += Font.Height + 2;
            }
            bool secondary = false;
            foreach (Series s in Series) secondary |= InArea(s) && s.YAxisType == AxisType.Secondary;
            xr = Range(a.AxisX, s => true, p => p.XValue);
            yr = Range(a.AxisY, s => s.YAxisType == AxisType.Primary, p => p.YValues[0]);
            y2r = Range(a.AxisY2, s => s.YAxisType == AxisType.Secondary, p => p.YValues[0]);
            int bottom = Height - 22 - (a.AxisX.Title != "" ? Font.Height : 0);
            int left = 50 + (a.AxisY.Title != "" ? Font.Height : 0), right = Width - (secondary ? 50 + (a.AxisY2.Title != "" ? Font.Height : 0) : 15);
            plot = new Rectangle(left, top + 8, Math.Max(1, right - left), Math.Max(1, bottom - top - 8));
            using (Brush b = new SolidBrush(a.BackColor)) g.FillRectangle(b, plot);

            DrawAxis(g, a.AxisX, xr, 0);
            DrawAxis(g, a.AxisY, yr, 1);
            if (secondary) DrawAxis(g, a.AxisY2, y2r, 2);
            g.DrawRectangle(Pens.Black, plot);

            g.SetClip(plot);
            for (int i = 0; i < Series.Count; i++)
            {
                Series s = Series[i];
                if (!InArea(s) || s.Points.Count == 0) continue;
                double[] r = s.YAxisType == AxisType.Secondary ? y2r : yr;
                PointF[] pts = new PointF[s.Points.Count];
                for (int j = 0; j < pts.Length; j++)
                    pts[j] = new PointF(Map(s.Points[j].XValue, xr, plot.Left, plot.Right), Map(s.Points[j].YValues[0], r, plot.Bottom, plot.Top));
                Color c = SeriesColor(i);
                bool points = s.ChartType == SeriesChartType.Point;
                if (!points && pts.Length > 1)
                    using (Pen pen = new Pen(c, s.BorderWidth)) g.DrawLines(pen, pts);
                // FastLine is drawn like Line here, with markers when MarkerStyle is set, whereas
                // the library's FastLine draws no point markers.
                if (points || s.MarkerStyle != MarkerStyle.None)
                    using (Brush b = new SolidBrush(c))
                        foreach (PointF p in pts)
                            g.FillEllipse(b, p.X - s.MarkerSize / 2f, p.Y - s.MarkerSize / 2f, s.MarkerSize, s.MarkerSize);
            }
            double cursor = a.CursorX.Position;
            if (!double.IsNaN(cursor) && cursor >= xr[0] && cursor <= xr[1])
            {
                float x = Map(cursor, xr, plot.Left, plot.Right);
                using (Pen pen = new Pen(a.CursorX.LineColor)) g.DrawLine(pen, x, plot.Top, x, plot.Bottom);
            }
            if (selFrom >= 0)
                using (Brush b = new SolidBrush(Color.FromArgb(80, Color.Gray)))
                    g.FillRectangle(b, Math.Min(selFrom, selTo), plot.Top, Math.Abs(selTo - selFrom), plot.Height);
            g.ResetClip();
        }

        private Color SeriesColor(int i)
        {
            return Series[i].Color.IsEmpty ? Palette[i % Palette.Length] : Series[i].Color;
        }

        /// <summary>Grid lines, labels and title of one axis; side 0 is X, 1 is Y (left), 2 is Y2 (right).</summary>
        private void DrawAxis(Graphics g, Axis axis, double[] r, int side)
        {
            // A set Interval that would give more than 50 steps is replaced by the automatic step,
            // whereas the library keeps the set Interval: for a range of 0 to 100 with Interval 1,
            // that is 100 steps, so NiceStep(100) is used instead (span/5 = 20, p = 10, and 20 ≤
            // 2p gives a step of 20).
            double step = axis.Interval > 0 && (r[1] - r[0]) / axis.Interval <= 50 ? axis.Interval : NiceStep(r[1] - r[0]);
            using (Pen pen = new Pen(axis.MajorGrid.LineColor))
            {
                pen.DashStyle = Dashes[(int)axis.MajorGrid.LineDashStyle];
                // A zoomed view puts its grid on multiples of the step; otherwise the grid starts at the minimum.
                double first = axis.ScaleView.IsZoomed ? Math.Ceiling(r[0] / step - 1e-9) * step : r[0];
                for (double v = first; v <= r[1] + step / 1000; v += step)
                {
                    string text = Label(axis, v);
                    SizeF ts = g.MeasureString(text, Font);
                    if (side == 0)
                    {
                        float x = Map(v, r, plot.Left, plot.Right);
                        g.DrawLine(pen, x, plot.Top, x, plot.Bottom);
                        g.DrawString(text, Font, Brushes.Black, x - ts.Width / 2, plot.Bottom + 3);
                    }
                    else
                    {
                        float y = Map(v, r, plot.Bottom, plot.Top);
                        if (side == 1) g.DrawLine(pen, plot.Left, y, plot.Right, y);
                        g.DrawString(text, Font, Brushes.Black, side == 1 ? plot.Left - ts.Width - 2 : plot.Right + 2, y - ts.Height / 2);
                    }
                }
            }
            if (axis.Title == "") return;
            SizeF t = g.MeasureString(axis.Title, Font);
            if (side == 0) { g.DrawString(axis.Title, Font, Brushes.Black, plot.Left + (plot.Width - t.Width) / 2, plot.Bottom + 4 + Font.Height); return; }
            var state = g.Save();
            g.TranslateTransform(side == 1 ? 2 : Width - 2, plot.Top + (plot.Height + (side == 1 ? t.Width : -t.Width)) / 2);
            g.RotateTransform(side == 1 ? -90 : 90);
            g.DrawString(axis.Title, Font, Brushes.Black, 0, 0);
            g.Restore(state);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && Area != null && Area.CursorX.IsUserSelectionEnabled && plot.Contains(e.Location))
                selFrom = selTo = e.X;
        }

        /// <summary>Dragging selects an X range.</summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (selFrom >= 0) { selTo = Math.Max(plot.Left, Math.Min(plot.Right, e.X)); Invalidate(); }
        }

        /// <summary>A selection zooms the X axis to it and raises SelectionRangeChanged.</summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (selFrom < 0) return;
            int from = selFrom, to = selTo;
            selFrom = selTo = -1;
            Invalidate();
            if (Math.Abs(to - from) < 3) return;
            Area.AxisX.ScaleView.Zoom(xr[0] + (Math.Min(from, to) - plot.Left) * (xr[1] - xr[0]) / plot.Width,
                xr[0] + (Math.Max(from, to) - plot.Left) * (xr[1] - xr[0]) / plot.Width);
            SelectionRangeChanged?.Invoke(this, new CursorEventArgs());
        }
    }
}
