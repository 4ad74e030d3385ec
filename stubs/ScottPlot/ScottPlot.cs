// SKELETON: stand-in for ScottPlot 4 WinForms, to be implemented
using System.Drawing;
using System.Windows.Forms;

namespace ScottPlot
{
    public class Axis { public void TickLabelStyle(float? fontSize = null) { } }
    public class Plot
    {
        public Axis XAxis = new Axis();
        public void Title(string t) { }
        public void SetAxisLimits(double? xMin = null, double? xMax = null, double? yMin = null, double? yMax = null) { }
        public object AddVerticalSpan(double y1, double y2, Color? color = null, string label = null) => null;
        public void XTicks(double[] p, string[] l) { }
        public void XLabel(string l) { }
        public object AddPoint(double x, double y, Color? color = null, float size = 5) => null;
        public object AddScatter(double[] xs, double[] ys, Color? color = null, float lineWidth = 1, float markerSize = 5) => null;
    }
    public class FormsPlot : UserControl
    {
        public Plot Plot { get; private set; } = new Plot();
        public void Reset() { Plot = new Plot(); }
        public void Render(bool lowQuality = false, bool skipIfCurrentlyRendering = false) { }
    }
}
