// Stand-in for System.Windows.Forms.DataVisualization.Charting (MS Chart): its ChartAreas.Add throws
// NotImplementedException on Mono. Declares only what ISCMS.Main.Chart and PlantSegregation call: a Chart
// control with ChartAreas[0].AxisY.LabelStyle.Format, Titles and Series of Points (value, label, colour),
// which starts, as the real one does, with no chart area and no series (the form adds them), and paints
// plain columns, lines or pie slices in each point's colour, value labels in the axis format.
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Holds only three of the real enum's chart types, and their numeric values differ from the
    /// real Column, Line and Pie.
    /// </summary>
    public enum SeriesChartType { Column, Line, Pie }

    public class Chart : System.Windows.Forms.Control
    {
        public List<ChartArea> ChartAreas = new List<ChartArea>();
        public List<Series> Series = new List<Series>();
        public List<Title> Titles = new List<Title>();

        public Chart()
        {
            this.BackColor = Color.White;
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int top = 10;
            foreach (Title title in this.Titles)
            {
                g.DrawString(title.Text, title.Font, Brushes.Black, new RectangleF(0, top, this.Width, 24), new StringFormat { Alignment = StringAlignment.Center });
                top += 30;
            }
            Rectangle area = new Rectangle(60, top + 20, this.Width - 100, this.Height - top - 70);
            if (area.Width < 10 || area.Height < 10)
                return;
            string format = this.ChartAreas[0].AxisY.LabelStyle.Format;
            // Every series is painted into the one area, each over the last, whereas the real
            // control draws each series in the chart area its ChartArea property names.
            foreach (Series series in this.Series)
            {
                if (series.ChartType == SeriesChartType.Pie)
                    this.PaintPie(g, series.Points, area, format);
                else
                    this.PaintColumnsOrLine(g, series, area, format);
            }
        }

        private void PaintColumnsOrLine(Graphics g, Series series, Rectangle area, string format)
        {
            List<DataPoint> points = series.Points;
            double max = 0, min = 0;
            foreach (DataPoint point in points)
            {
                max = Math.Max(max, point.YValue);
                min = Math.Min(min, point.YValue);
            }
            double range = max - min == 0 ? 1 : max - min;
            int zero = area.Bottom - (int)(-min / range * area.Height);
            g.DrawLine(Pens.Gray, area.Left, area.Top, area.Left, area.Bottom);
            g.DrawLine(Pens.Gray, area.Left, zero, area.Right, zero);
            if (points.Count == 0)
                return;
            float slot = (float)area.Width / points.Count;
            PointF last = PointF.Empty;
            for (int i = 0; i < points.Count; i++)
            {
                DataPoint point = points[i];
                float x = area.Left + slot * i + slot / 2;
                float y = zero - (float)(point.YValue / range * area.Height);
                if (series.ChartType == SeriesChartType.Column)
                {
                    using (Brush brush = new SolidBrush(point.Color))
                        g.FillRectangle(brush, x - slot * 0.3f, Math.Min(y, zero), slot * 0.6f, Math.Abs(zero - y));
                }
                else
                {
                    using (Pen pen = new Pen(point.Color, 2))
                    {
                        if (i > 0)
                            g.DrawLine(pen, last, new PointF(x, y));
                        g.DrawEllipse(pen, x - 3, y - 3, 6, 6);
                    }
                    last = new PointF(x, y);
                }
                this.DrawCentred(g, point.YValue.ToString(format), x, y - 18);
                this.DrawCentred(g, point.AxisLabel, x, area.Bottom + 6);
            }
        }

        private void PaintPie(Graphics g, List<DataPoint> points, Rectangle area, string format)
        {
            double total = 0;
            foreach (DataPoint point in points)
                total += Math.Max(0, point.YValue);
            if (total == 0)
                return;
            int size = Math.Min(area.Width, area.Height) - 40;
            Rectangle pie = new Rectangle(area.Left + (area.Width - size) / 2, area.Top + 20, size, size);
            float start = -90;
            foreach (DataPoint point in points)
            {
                float sweep = (float)(Math.Max(0, point.YValue) / total * 360);
                using (Brush brush = new SolidBrush(point.Color))
                    g.FillPie(brush, pie, start, sweep);
                g.DrawPie(Pens.White, pie, start, sweep);
                double middle = (start + sweep / 2) * Math.PI / 180;
                this.DrawCentred(g, point.AxisLabel + ": " + point.YValue.ToString(format),
                    pie.Left + size / 2 + (float)(Math.Cos(middle) * size * 0.3), pie.Top + size / 2 + (float)(Math.Sin(middle) * size * 0.3));
                start += sweep;
            }
        }

        private void DrawCentred(Graphics g, string text, float x, float y)
        {
            SizeF size = g.MeasureString(text, this.Font);
            g.DrawString(text, this.Font, Brushes.Black, x - size.Width / 2, y);
        }
    }

    public class ChartArea
    {
        public Axis AxisY = new Axis();
    }

    public class Axis
    {
        public LabelStyle LabelStyle = new LabelStyle();
    }

    public class LabelStyle
    {
        public string Format = "";
    }

    public class Series
    {
        public SeriesChartType ChartType = SeriesChartType.Column;
        public List<DataPoint> Points = new List<DataPoint>();
    }

    public class DataPoint
    {
        public double YValue;
        public string AxisLabel;
        /// <summary>
        /// A point whose Color is never set paints here with Color.Empty, which is transparent,
        /// where the real chart gives it a palette colour.
        /// </summary>
        public Color Color;
    }

    public class Title
    {
        public string Text;
        /// <summary>
        /// The real Title's default font is not this Verdana 11 bold.
        /// </summary>
        public Font Font = new Font("Verdana", 11F, FontStyle.Bold);

        public Title(string text)
        {
            this.Text = text;
        }
    }
}
