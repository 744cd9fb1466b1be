// Stand-in for System.Windows.Forms.DataVisualization.Charting (MS Chart does not run on Mono).
namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : System.Windows.Forms.Control
    {
        public System.Collections.Generic.List<ChartArea> ChartAreas = new System.Collections.Generic.List<ChartArea> { new ChartArea() };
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
}
