using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ISCMS.Main.ChartDialog;
using System.Windows.Forms.DataVisualization.Charting;

namespace ISCMS.Main
{
    /// <summary>
    /// A chart of one key: its period (and goods, for segregation and rate charts); Show draws the rows PlantSegregation picks.
    /// </summary>
    public class Chart : NonListBase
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

        private PlantSegment _plantSegment;
        private Charts _charts;
        private ChartBy _chartBy;
        private bool _is_Segregation;
        private DataRow[] goods;
        private Panel panel1;
        private Label label1;
        private DateTimePicker fromDate;
        private Label label2;
        private DateTimePicker toDate;
        private Label goodsLabel;
        private ComboBox goodsCombo;
        private Button showButton;

        /// <summary>
        /// The goods combo is filled only for segregation or Kagi charts. Otherwise goods stays
        /// null, the combo stays empty with SelectedIndex -1, and showButton_Click uses goods id 0
        /// without touching goods.
        /// </summary>
        public Chart(string chartName, PlantSegment plantSegment, Charts charts, ChartBy chartBy, bool is_Segregation)
        {
            this._chartName = chartName;
            this._plantSegment = plantSegment;
            this._charts = charts;
            this._chartBy = chartBy;
            this._is_Segregation = is_Segregation;
            this.InitializeComponent();
            this.P1.Text = chartName.Replace('_', ' ');
            // Pie maps to Pie, Line and Kagi map to Line, and Bar and Pareto map to Column.
            this.chart1.Series[0].ChartType = charts == Charts.Pie ? SeriesChartType.Pie
                : charts == Charts.Line || charts == Charts.Kagi ? SeriesChartType.Line : SeriesChartType.Column;
            bool choosesGoods = is_Segregation || charts == Charts.Kagi;
            this.goodsLabel.Visible = this.goodsCombo.Visible = choosesGoods;
            if (choosesGoods)
            {
                // The bool concatenates as "True" or "False", which the DataTable expression reads
                // as a boolean. Warehouse charts list non-raw goods and the other segments list
                // raw ones. Sorting by Name keeps combo index i pointing at goods[i].
                this.goods = Base.dsData.Tables["Goods"].Select("Is_Raw_Material = " + (plantSegment != PlantSegment.Warehouse), "Name");
                foreach (DataRow row in this.goods)
                    this.goodsCombo.Items.Add(row["Name"]);
                if (this.goods.Length > 0)
                    this.goodsCombo.SelectedIndex = 0;
            }
            // toDate keeps the picker's default of the current date, so the first Show covers the
            // last month.
            this.fromDate.Value = DateTime.Today.AddMonths(-1);
        }

        private void showButton_Click(object sender, EventArgs e)
        {
            this._start_Date = this.fromDate.Value.ToString("yyyy-MM-dd");
            this._end_Date = this.toDate.Value.ToString("yyyy-MM-dd");
            this._period = this._start_Date + " to " + this._end_Date;
            DataRow chosen = this.goodsCombo.SelectedIndex >= 0 ? this.goods[this.goodsCombo.SelectedIndex] : null;
            this._goods_ID = chosen == null ? 0 : Convert.ToInt32(chosen["Goods_ID"]);
            this._goods_Name = chosen == null ? "" : chosen["Name"].ToString();
            // Reset before every Show. Process and ProcessItem may overwrite it, and a point takes
            // whatever color is current after its ProcessItem call.
            this._serial_Color = Color.SteelBlue;

            PlantSegregation segregation = new PlantSegregation(this._plantSegment, this._charts, this._chartBy, this._is_Segregation, this);
            // rows must be assigned before the loop, because ProcessItem reads _chart.rows[i].
            // Process also sets the title and axis format used below.
            this.rows = segregation.Process();
            Series series = this.chart1.Series[0];
            series.Points.Clear();
            for (int i = 0; i < this.rows.Length; i++)
            {
                double value = segregation.ProcessItem(i);
                series.Points.Add(new DataPoint { YValue = value, AxisLabel = this.AxisLabel(this.rows[i]), Color = this._serial_Color });
            }
            this.chart1.Titles.Clear();
            this.chart1.Titles.Add(new Title(this._title));
            this.chart1.Invalidate();
        }

        /// <summary>
        /// The x label of a row: its date, else its goods' name.
        /// </summary>
        private string AxisLabel(DataRow row)
        {
            // Rows with a Date column are labelled by date. Otherwise the goods name is looked up,
            // and a Goods_ID missing from the Goods table makes [0] throw.
            if (row.Table.Columns.Contains("Date"))
                return row["Date"] is DateTime ? ((DateTime)row["Date"]).ToString("yyyy-MM-dd") : row["Date"].ToString();
            return Base.dsData.Tables["Goods"].Select("Goods_ID = " + row["Goods_ID"])[0]["Name"].ToString();
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.fromDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.toDate = new System.Windows.Forms.DateTimePicker();
            this.goodsLabel = new System.Windows.Forms.Label();
            this.goodsCombo = new System.Windows.Forms.ComboBox();
            this.showButton = new System.Windows.Forms.Button();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.fromDate);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.toDate);
            this.panel1.Controls.Add(this.goodsLabel);
            this.panel1.Controls.Add(this.goodsCombo);
            this.panel1.Controls.Add(this.showButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Font = new System.Drawing.Font("Verdana", 9F);
            this.panel1.Location = new System.Drawing.Point(0, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(992, 40);
            this.panel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 18);
            this.label1.Text = "From";
            // 
            // fromDate
            // 
            this.fromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.fromDate.Location = new System.Drawing.Point(56, 8);
            this.fromDate.Name = "fromDate";
            this.fromDate.Size = new System.Drawing.Size(120, 22);
            this.fromDate.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(188, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 18);
            this.label2.Text = "To";
            // 
            // toDate
            // 
            this.toDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.toDate.Location = new System.Drawing.Point(220, 8);
            this.toDate.Name = "toDate";
            this.toDate.Size = new System.Drawing.Size(120, 22);
            this.toDate.TabIndex = 1;
            // 
            // goodsLabel
            // 
            this.goodsLabel.Location = new System.Drawing.Point(352, 11);
            this.goodsLabel.Name = "goodsLabel";
            this.goodsLabel.Size = new System.Drawing.Size(52, 18);
            this.goodsLabel.Text = "Goods";
            // 
            // goodsCombo
            // 
            this.goodsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.goodsCombo.Location = new System.Drawing.Point(408, 8);
            this.goodsCombo.Name = "goodsCombo";
            this.goodsCombo.Size = new System.Drawing.Size(180, 22);
            this.goodsCombo.TabIndex = 2;
            // 
            // showButton
            // 
            this.showButton.Location = new System.Drawing.Point(600, 7);
            this.showButton.Name = "showButton";
            this.showButton.Size = new System.Drawing.Size(80, 25);
            this.showButton.TabIndex = 3;
            this.showButton.Text = "Show";
            this.showButton.Click += new System.EventHandler(this.showButton_Click);
            // 
            // chart1
            // 
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Series.Add(series1);
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart1.Font = new System.Drawing.Font("Verdana", 8F);
            this.chart1.Location = new System.Drawing.Point(0, 72);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(992, 488);
            this.chart1.TabIndex = 2;
            // 
            // Chart
            // 
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.panel1);
            this.P1.SendToBack();
            this.Name = "Chart";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
