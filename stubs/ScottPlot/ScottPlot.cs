// Stand-in for the ScottPlot 4 WinForms package (NuGet ScottPlot.WinForms 4.1.x), which is not
// served here. It has only the members PatientOverviewDlg calls: FormsPlot.Reset/Plot/Render and
// Plot.Title, SetAxisLimits, AddVerticalSpan, XTicks, XAxis.TickLabelStyle, XLabel, AddPoint,
// AddScatter. FormsPlot paints the plot with System.Drawing in OnPaint.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ScottPlot
{
    /// <summary>
    /// Plot collects a title, axis limits, ticks, shaded bands and point series, and FormsPlot
    /// paints them with System.Drawing from OnPaint, so Render and Reset only repaint.
    /// </summary>
    public class Axis
    {
        internal float TickFontSize = 12;

        public void TickLabelStyle(float? fontSize = null)
        {
            if (fontSize != null) TickFontSize = fontSize.Value;
        }
    }

    public class Plot
    {
        public Axis XAxis = new Axis();

        class Series
        {
            public double[] Xs, Ys;
            public Color Color;
            public float LineWidth, MarkerSize;
        }

        class Span
        {
            public double Y1, Y2;
            public Color Color;
        }

        string m_title, m_xlabel;
        /// <summary>
        /// Limits stay at -10 to 10 until SetAxisLimits changes them, and this stub never fits them
        /// to the data, unlike ScottPlot 4, which autoscales any axis left unset when it renders.
        /// </summary>
        double m_xmin = -10, m_xmax = 10, m_ymin = -10, m_ymax = 10;
        double[] m_xtick_positions;
        string[] m_xtick_labels;
        readonly List<Span> m_spans = new List<Span>();
        readonly List<Series> m_series = new List<Series>();

        public void Title(string t) { m_title = t; }

        public void XLabel(string l) { m_xlabel = l; }

        /// <summary>
        /// A null limit keeps the current one.
        /// </summary>
        public void SetAxisLimits(double? xMin = null, double? xMax = null, double? yMin = null, double? yMax = null)
        {
            m_xmin = xMin ?? m_xmin;
            m_xmax = xMax ?? m_xmax;
            m_ymin = yMin ?? m_ymin;
            m_ymax = yMax ?? m_ymax;
        }

        /// <summary>
        /// Shades the band of y values from y1 to y2 across the whole width. The label names the
        /// band in a legend, which this plot does not draw.
        /// </summary>
        public void AddVerticalSpan(double y1, double y2, Color? color = null, string label = null)
        {
            m_spans.Add(new Span { Y1 = y1, Y2 = y2, Color = color ?? Color.FromArgb(50, Color.Red) });
        }

        /// <summary>
        /// Replaces the automatic x ticks with these positions and labels.
        /// </summary>
        public void XTicks(double[] positions, string[] labels)
        {
            m_xtick_positions = positions;
            m_xtick_labels = labels;
        }

        public void AddPoint(double x, double y, Color? color = null, float size = 5)
        {
            AddScatter(new[] { x }, new[] { y }, color, 0, size);
        }

        public void AddScatter(double[] xs, double[] ys, Color? color = null, float lineWidth = 1, float markerSize = 5)
        {
            // A null color gives blue in this stub, whereas ScottPlot takes the next color of the
            // plot's palette.
            m_series.Add(new Series { Xs = xs, Ys = ys, Color = color ?? Color.Blue, LineWidth = lineWidth, MarkerSize = markerSize });
        }

        /// <summary>
        /// Steps of 1, 2 or 5 times a power of ten, about one per min_gap pixels.
        /// </summary>
        static List<double> AutoTicks(double min, double max, float pixels, float min_gap)
        {
            var ticks = new List<double>();
            double raw = (max - min) / Math.Max(1, Math.Floor(pixels / min_gap));
            if (!(raw > 0)) return ticks;
            double pow = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double step = raw <= pow ? pow : raw <= 2 * pow ? 2 * pow : raw <= 5 * pow ? 5 * pow : 10 * pow;
            for (double t = Math.Ceiling(min / step) * step; t <= max + step * 1e-9; t += step)
                ticks.Add(Math.Abs(t) < step * 1e-9 ? 0 : t);
            return ticks;
        }

        internal void Draw(Graphics g, Rectangle bounds, bool lowQuality)
        {
            g.SmoothingMode = lowQuality ? SmoothingMode.None : SmoothingMode.AntiAlias;
            g.TextRenderingHint = lowQuality ? System.Drawing.Text.TextRenderingHint.SystemDefault : System.Drawing.Text.TextRenderingHint.AntiAlias;
            g.Clear(Color.White);
            using (var title_font = new Font(FontFamily.GenericSansSerif, 16, FontStyle.Bold, GraphicsUnit.Pixel))
            using (var label_font = new Font(FontFamily.GenericSansSerif, 16, GraphicsUnit.Pixel))
            using (var xtick_font = new Font(FontFamily.GenericSansSerif, XAxis.TickFontSize, GraphicsUnit.Pixel))
            using (var ytick_font = new Font(FontFamily.GenericSansSerif, 12, GraphicsUnit.Pixel))
            using (var grid_pen = new Pen(Color.FromArgb(230, 230, 230)))
            {
                var center = new StringFormat { Alignment = StringAlignment.Center };
                var right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };

                // Room around the data area: title on top, tick labels and axis label below, y
                // tick labels to the left.
                float top = 10 + (string.IsNullOrEmpty(m_title) ? 0 : title_font.Height + 4);
                float bottom = 4 + xtick_font.Height + 4 + (string.IsNullOrEmpty(m_xlabel) ? 0 : label_font.Height + 4);
                List<double> yticks = AutoTicks(m_ymin, m_ymax, bounds.Height - top - bottom, 2.5f * ytick_font.Height);
                float left = 10;
                foreach (double y in yticks) left = Math.Max(left, g.MeasureString(y.ToString("0.###"), ytick_font).Width + 8);
                var area = new RectangleF(bounds.Left + left, bounds.Top + top, bounds.Width - left - 15, bounds.Height - top - bottom);
                if (area.Width <= 0 || area.Height <= 0) return;

                Func<double, float> px = x => area.Left + (float)((x - m_xmin) / (m_xmax - m_xmin) * area.Width);
                Func<double, float> py = y => area.Bottom - (float)((y - m_ymin) / (m_ymax - m_ymin) * area.Height);

                var xticks = new List<double>();
                var xlabels = new List<string>();
                if (m_xtick_positions != null)
                {
                    for (int i = 0; i < m_xtick_positions.Length; i++)
                    {
                        xticks.Add(m_xtick_positions[i]);
                        xlabels.Add(m_xtick_labels != null && i < m_xtick_labels.Length ? m_xtick_labels[i] : "");
                    }
                }
                else
                {
                    foreach (double x in AutoTicks(m_xmin, m_xmax, area.Width, 4f * xtick_font.Height))
                    {
                        xticks.Add(x);
                        xlabels.Add(x.ToString("0.###"));
                    }
                }

                if (!string.IsNullOrEmpty(m_title))
                    g.DrawString(m_title, title_font, Brushes.Black, area.Left + area.Width / 2, bounds.Top + 6, center);
                if (!string.IsNullOrEmpty(m_xlabel))
                    g.DrawString(m_xlabel, label_font, Brushes.Black, area.Left + area.Width / 2, area.Bottom + 4 + xtick_font.Height + 4, center);

                for (int i = 0; i < xticks.Count; i++)
                {
                    if (xticks[i] < m_xmin || xticks[i] > m_xmax) continue;
                    float x = px(xticks[i]);
                    g.DrawLine(grid_pen, x, area.Top, x, area.Bottom);
                    g.DrawLine(Pens.Black, x, area.Bottom, x, area.Bottom + 4);
                    g.DrawString(xlabels[i], xtick_font, Brushes.Black, x, area.Bottom + 4, center);
                }
                foreach (double y in yticks)
                {
                    float yy = py(y);
                    g.DrawLine(grid_pen, area.Left, yy, area.Right, yy);
                    g.DrawLine(Pens.Black, area.Left - 4, yy, area.Left, yy);
                    g.DrawString(y.ToString("0.###"), ytick_font, Brushes.Black, area.Left - 5, yy, right);
                }

                GraphicsState state = g.Save();
                g.SetClip(area);
                foreach (Span s in m_spans)
                {
                    float y1 = py(Math.Max(s.Y1, s.Y2)), y2 = py(Math.Min(s.Y1, s.Y2));
                    using (var brush = new SolidBrush(s.Color))
                        g.FillRectangle(brush, area.Left, y1, area.Width, y2 - y1);
                }
                foreach (Series s in m_series)
                {
                    int n = Math.Min(s.Xs.Length, s.Ys.Length);
                    var points = new PointF[n];
                    for (int i = 0; i < n; i++) points[i] = new PointF(px(s.Xs[i]), py(s.Ys[i]));
                    if (s.LineWidth > 0 && n > 1)
                        using (var pen = new Pen(s.Color, s.LineWidth))
                            g.DrawLines(pen, points);
                    using (var brush = new SolidBrush(s.Color))
                        foreach (PointF p in points)
                            g.FillEllipse(brush, p.X - s.MarkerSize / 2, p.Y - s.MarkerSize / 2, s.MarkerSize, s.MarkerSize);
                }
                g.Restore(state);
                g.DrawRectangle(Pens.Black, area.Left, area.Top, area.Width, area.Height);
            }
        }
    }

    public class FormsPlot : UserControl
    {
        public Plot Plot { get; private set; } = new Plot();
        bool m_low_quality;

        public FormsPlot()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.White;
        }

        public void Reset()
        {
            Plot = new Plot();
            Invalidate();
        }

        /// <summary>
        /// Paints at once. Painting never overlaps here, so skipIfCurrentlyRendering changes
        /// nothing.
        /// </summary>
        public void Render(bool lowQuality = false, bool skipIfCurrentlyRendering = false)
        {
            m_low_quality = lowQuality;
            Refresh();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Plot.Draw(e.Graphics, ClientRectangle, m_low_quality);
        }
    }
}
