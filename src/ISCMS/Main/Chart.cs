using System.Data;
using System.Drawing;

namespace ISCMS.Main
{
    public class Chart : BaseControl
    {
        public enum PlantSegment { Procurement, Work_In_Progress, Warehouse }

        public enum Charts { Bar, Pie, Line, Kagi, Pareto }

        public enum ChartBy { Segregated_Cost, Segregated_Quantity, Cumulative_Cost, Cumulative_Quantity, Rate }

        public bool _is_Raw_Material;
        public string _chartName;
        public Color _serial_Color;
        public DataRow[] rows;
        public string _title;
        public string _goods_Name;
        public string _period;
        public string _start_Date;
        public string _end_Date;
        public int _goods_ID;
        public System.Windows.Forms.DataVisualization.Charting.Chart chart1;

        public Chart(string chartName, PlantSegment plantSegment, Charts charts, ChartBy chartBy, bool is_Segregation)
        {
            this._chartName = chartName;
        }
    }
}
