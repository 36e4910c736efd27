// Stand-in for the DevExpress WinForms controls (see Editors.cs). This file: the chart, one line per
// series of its DataSource rows (series name, argument and value taken from the members it is given)
// on an XY diagram whose axis ranges the caller sets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public class ScrollingRange
    {
        public object MinValue, MaxValue;
    }

    public class AxisRange : ScrollingRange
    {
        public ScrollingRange ScrollingRange = new ScrollingRange();
    }

    public class AxisTitle { public string Text = ""; }

    public class Axis
    {
        public AxisRange Range = new AxisRange();
        public AxisTitle Title = new AxisTitle();
    }

    public class Diagram { }

    public class XYDiagram : Diagram
    {
        public Axis AxisX = new Axis(), AxisY = new Axis();
    }

    public class SeriesBase
    {
        public string ArgumentDataMember;
        public List<string> ValueDataMembers = new List<string>();
    }

    public class ChartControl : Control, ISupportInitialize
    {
        static readonly Color[] palette = { Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple, Color.Teal, Color.Brown, Color.Magenta, Color.Olive, Color.Navy, Color.Gray };
        object dataSource;
        public Diagram Diagram;
        public string SeriesDataMember;
        public SeriesBase SeriesTemplate = new SeriesBase();

        public ChartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Invalidate(); }
        }

        /// <summary>Points of each series in row order: the series name, then (argument, value) pairs.</summary>
        public Dictionary<string, List<PointF>> Series()
        {
            Dictionary<string, List<PointF>> series = new Dictionary<string, List<PointF>>();
            IList rows = ListBindingHelper.GetList(dataSource) as IList;
            if (rows == null || SeriesTemplate.ValueDataMembers.Count == 0) return series;
            foreach (object row in rows)
            {
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(row);
                string name = Convert.ToString(properties[SeriesDataMember].GetValue(row));
                if (!series.ContainsKey(name)) series[name] = new List<PointF>();
                // Only the first value member is read here; the library reads as many as the
                // series view needs, such as four for stock series.
                series[name].Add(new PointF(Convert.ToSingle(properties[SeriesTemplate.ArgumentDataMember].GetValue(row)), Convert.ToSingle(properties[SeriesTemplate.ValueDataMembers[0]].GetValue(row))));
            }
            return series;
        }

        static float Number(object value, float fallback)
        {
            return value == null ? fallback : Convert.ToSingle(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            XYDiagram diagram = Diagram as XYDiagram;
            if (diagram == null) return;
            Rectangle plot = new Rectangle(50, 10, Math.Max(1, Width - 230), Math.Max(1, Height - 40));
            // Unset ranges fall back to 0 to 100 in this stub; the library fits an unset range to
            // the data.
            float x0 = Number(diagram.AxisX.Range.MinValue, 0), x1 = Number(diagram.AxisX.Range.MaxValue, 100);
            float y0 = Number(diagram.AxisY.Range.MinValue, 0), y1 = Number(diagram.AxisY.Range.MaxValue, 100);
            Func<PointF, PointF> map = p => new PointF(plot.Left + (p.X - x0) / Math.Max(1e-3f, x1 - x0) * plot.Width, plot.Bottom - (p.Y - y0) / Math.Max(1e-3f, y1 - y0) * plot.Height);
            e.Graphics.DrawRectangle(Pens.Gray, plot);
            e.Graphics.DrawString(y1.ToString(), Font, Brushes.Black, 2, plot.Top);
            e.Graphics.DrawString(y0.ToString(), Font, Brushes.Black, 2, plot.Bottom - 12);
            e.Graphics.DrawString(diagram.AxisY.Title.Text, Font, Brushes.Black, 2, plot.Top + plot.Height / 2);
            int i = 0;
            foreach (KeyValuePair<string, List<PointF>> s in Series())
            {
                Color color = palette[i % palette.Length];
                PointF[] points = s.Value.OrderBy(p => p.X).Select(map).ToArray();
                using (Pen pen = new Pen(color, 2))
                {
                    if (points.Length > 1) e.Graphics.DrawLines(pen, points);
                    foreach (PointF p in points) e.Graphics.FillEllipse(new SolidBrush(color), p.X - 2, p.Y - 2, 4, 4);
                }
                e.Graphics.DrawString(s.Key, Font, new SolidBrush(color), plot.Right + 8, plot.Top + 14 * i++);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
