/*
 * Checks the charts of Main.Chart by seeding fixed March 2024 transactions, opening a chart,
 * setting its dates and goods, and pressing its Show button. The first series' type, labels and
 * values are then compared with figures that SQL computes over the same rows. Charts with a key
 * come through MainForm.Open; the rest are constructed directly with segment, chart kind, grouping
 * and segregation flag. Both Show overloads end in Draw, and AssertPoints, Cost and Sum do the
 * comparing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace ISCMS.Tests
{
    public class ChartTests
    {
        // Raw material Steel (1) and Copper (2), finished goods Bolt (3) and Nut (4); March 2024 is the period.
        private const string Transactions =
            "insert into Goods(Name, Goods_Unit_ID, Is_Raw_Material) values('Steel', 1, 1), ('Copper', 1, 1), ('Bolt', 1, 0), ('Nut', 1, 0);" +
            "insert into [Transaction](Goods_ID, Date, Unit, Unit_Cost, Transaction_Type_ID, Transaction_Status_ID, Is_Raw_Material) values" +
            "(1, '2024-02-20 09:00:00', 9, 5, 2, 6, 1), (1, '2024-03-01 09:00:00', 100, 5, 1, 1, 1), (1, '2024-03-02 10:00:00', 10, 5, 2, 6, 1)," +
            "(1, '2024-03-03 10:00:00', 4, 5, 2, 6, 1), (1, '2024-03-03 11:00:00', 20, 5, 2, 3, 1), (2, '2024-03-01 09:00:00', 5, 8, 2, 3, 1)," +
            "(2, '2024-03-02 09:00:00', 50, 8, 1, 1, 1), (2, '2024-03-02 12:00:00', 7, 8, 2, 6, 1), (2, '2024-03-02 13:00:00', 3, 8, 1, 2, 1)," +
            "(3, '2024-03-01 09:00:00', 30, 20, 1, 1, 0), (3, '2024-03-02 09:00:00', 5, 20, 1, 2, 0), (4, '2024-03-02 10:00:00', 6, 12, 1, 2, 0)," +
            "(4, '2024-03-03 09:00:00', 2, 12, 1, 2, 0), (3, '2024-03-04 09:00:00', 10, 35, 2, 4, 0), (4, '2024-03-04 10:00:00', 1, 12, 2, 6, 0);";

        [Fact]
        public void SegregationBarShowsTheChosenGoodsWasteCostPerDayOfThePeriod()
        {
            // Steel's waste rows (status 6) in the period are 10 units on 03-02 and 4 on 03-03,
            // both at 5, giving 50 and 20. The February row is outside the period and the 20 units
            // of 03-03 have status 3, so neither counts.
            Main.Chart chart = Show("RM_Waste_By_Cost_Segregation", "2024-03-01", "2024-03-31", "Steel");

            AssertPoints(chart, SeriesChartType.Column, new[] { "2024-03-02", "2024-03-03" },
                Cost("Goods_ID = 1 and Transaction_Status_ID = 6 and date(Date) = '2024-03-02'"),
                Cost("Goods_ID = 1 and Transaction_Status_ID = 6 and date(Date) = '2024-03-03'"));
            // C0 is the standard currency format with no decimals.
            Assert.Equal("C0", chart.chart1.ChartAreas[0].AxisY.LabelStyle.Format);
            Assert.Equal("Steel Raw Material waste by cost 2024-03-01 to 2024-03-31", chart.chart1.Titles[0].Text);
            Assert.Equal(System.Drawing.Color.Red, chart.chart1.Series[0].Points[0].Color);
        }

        [Fact]
        public void AggregationBarSumsTheFinishedGoodsOfEachDay()
        {
            Main.Chart chart = Show("FG_In_Transit_By_Quantity_Aggregation_Bar", "2024-03-01", "2024-03-31");

            // Type 1, status 2 finished rows are 5 Bolt plus 6 Nut units on 03-02 and 2 Nut units
            // on 03-03, giving 11 and 2. Bolt's 30 units on 03-01 have status 1, so that day has
            // no point.
            AssertPoints(chart, SeriesChartType.Column, new[] { "2024-03-02", "2024-03-03" },
                Sum("Unit", "not Is_Raw_Material and Transaction_Type_ID = 1 and Transaction_Status_ID = 2 and date(Date) = '2024-03-02'"),
                Sum("Unit", "not Is_Raw_Material and Transaction_Type_ID = 1 and Transaction_Status_ID = 2 and date(Date) = '2024-03-03'"));
        }

        [Fact]
        public void FinishedGoodsCostPieShowsOneSlicePerGoods()
        {
            Main.Chart chart = Show("FG_In_Transit_By_Cost_Aggregation_Pie", "2024-03-01", "2024-03-31");

            // Bolt has 5 units at 20 (100); Nut has 6 and 2 units at 12 (96).
            AssertPoints(chart, SeriesChartType.Pie, new[] { "Bolt", "Nut" },
                Cost("Goods_ID = 3 and Transaction_Type_ID = 1 and Transaction_Status_ID = 2"),
                Cost("Goods_ID = 4 and Transaction_Type_ID = 1 and Transaction_Status_ID = 2"));
        }

        [Fact]
        public void WorkInProgressPieShowsTheWasteOfEachRawMaterialInThePeriod()
        {
            Main.Chart chart = Show("WIP_Waste_By_Quantity_Aggregation_Pie", "2024-03-01", "2024-03-31");

            // The expected slices are costs: Steel 10×5 + 4×5 = 70, with its February waste cut
            // off by the date bound, and Copper 7×8 = 56.
            AssertPoints(chart, SeriesChartType.Pie, new[] { "Steel", "Copper" },
                Cost("Goods_ID = 1 and Transaction_Status_ID = 6 and Date >= '2024-03-01'"),
                Cost("Goods_ID = 2 and Transaction_Status_ID = 6"));
        }

        [Fact]
        public void CumulativeLineSumsEveryRawMaterialFromTheFirstDayOfThePeriod()
        {
            Main.Chart chart = Show("RM_Cumulative_Cost_Line_Chart", "2024-03-02", "2024-03-31");

            // The status 3 raw rows are Copper's 5 units on 03-01, which is before this period,
            // and Steel's 20 units at 5 on 03-03. So the line is 0 on 03-02 and 100 on 03-03.
            AssertPoints(chart, SeriesChartType.Line, new[] { "2024-03-02", "2024-03-03" },
                Cost("Is_Raw_Material and Transaction_Status_ID = 3 and date(Date) = '2024-03-02'"),
                Cost("Is_Raw_Material and Transaction_Status_ID = 3 and date(Date) between '2024-03-02' and '2024-03-03'"));
        }

        [Fact]
        public void SegregatedLineShowsTheChosenRawMaterialsStockCostAsOfEachDay()
        {
            Main.Chart chart = Show("WIP_Segregated_Cost_Line_Chart", "2024-03-01", "2024-03-31", "Steel");

            // Dates are text with a time, so a bound below the next day's date takes in all of
            // each day.
            string steel = "Goods_ID = 1 and Date >= '2024-03-01' and Date < ";
            string stock = "case when Transaction_Type_ID = 1 then 1 else -1 end * Unit * Unit_Cost";
            // Steel's receipt of 100×5 adds and every other Steel row subtracts, so the line reads
            // 500, then 450 after 10×5, then 330 after 4×5 and 20×5.
            AssertPoints(chart, SeriesChartType.Line, new[] { "2024-03-01", "2024-03-02", "2024-03-03" },
                Sum(stock, steel + "'2024-03-02'"), Sum(stock, steel + "'2024-03-03'"), Sum(stock, steel + "'2024-03-04'"));
        }

        [Fact]
        public void FinishedGoodsCumulativeLineShowsTheWasteCostAsOfEachDay()
        {
            Main.Chart chart = Show("FG_Cumulative_Cost_Line_Chart", "2024-03-01", "2024-03-31");

            // The only finished waste is Nut's 1 unit at 12 on 03-04, so the line stays 0 until
            // then.
            AssertPoints(chart, SeriesChartType.Line, new[] { "2024-03-01", "2024-03-02", "2024-03-03", "2024-03-04" },
                0, 0, 0, Cost("not Is_Raw_Material and Transaction_Status_ID = 6"));
        }

        [Fact]
        public void APeriodWithoutTransactionsShowsAnEmptyChart()
        {
            Main.Chart chart = Show("RM_Waste_By_Cost_Aggregation_Bar", "2025-01-01", "2025-01-31");

            // No row falls in January 2025, yet the series exists and the title still carries both
            // dates.
            Assert.Empty(chart.chart1.Series[0].Points);
            Assert.Equal("Raw Material Waste by cost 2025-01-01 to 2025-01-31", chart.chart1.Titles[0].Text);
        }

        [Fact]
        public void FinishedGoodsNetProfitSegregationChartsShowTheChosenGoodsSales()
        {
            Main.Chart bar = Show("FG_Net_Profit_Segregation", Main.Chart.PlantSegment.Warehouse, Main.Chart.Charts.Bar, Main.Chart.ChartBy.Segregated_Cost, true, "Bolt");
            Main.Chart line = Show("FG_Net_Profit_Segregation_Line", Main.Chart.PlantSegment.Warehouse, Main.Chart.Charts.Line, Main.Chart.ChartBy.Segregated_Cost, true, "Bolt");

            AssertPoints(bar, SeriesChartType.Column, new[] { "2024-03-04" }, Cost("Goods_ID = 3 and Transaction_Type_ID = 2 and Transaction_Status_ID = 4"));
            // The bar is Bolt's sale of 10 units at 35, which is 350. The line expects 350 less 10
            // units at Bolt's receipt cost of 20, which is 150, and 0 on Bolt's earlier days.
            AssertPoints(line, SeriesChartType.Line, new[] { "2024-03-01", "2024-03-02", "2024-03-04" },
                0, 0, Cost("Goods_ID = 3 and Transaction_Type_ID = 2 and Transaction_Status_ID = 4") - 10 * 20);
        }

        [Fact]
        public void FinishedGoodsSalesQuantityChartsShowTheSoldAndReturnedFigures()
        {
            // A Nut row of type 1 and status 4, 3 units at 12, added only to the returned and
            // pareto charts.
            const string nutReturned = "insert into [Transaction](Goods_ID, Date, Unit, Unit_Cost, Transaction_Type_ID, Transaction_Status_ID, Is_Raw_Material) values(4, '2024-03-04 11:00:00', 3, 12, 1, 4, 0);";
            Main.Chart sold = Show("FG_Sales_By_Quantity_Segregation_Line", Main.Chart.PlantSegment.Warehouse, Main.Chart.Charts.Line, Main.Chart.ChartBy.Segregated_Quantity, true, "Bolt");
            Main.Chart returned = Show("FG_Sales_Return_By_Quantity_Aggregation_Line", Main.Chart.PlantSegment.Warehouse, Main.Chart.Charts.Line, Main.Chart.ChartBy.Cumulative_Quantity, false, sql: nutReturned);
            Main.Chart pie = Show("FG_Sales_By_Quantity_Aggregation_Pie", Main.Chart.PlantSegment.Warehouse, Main.Chart.Charts.Pie, Main.Chart.ChartBy.Cumulative_Quantity, false);
            Main.Chart pareto = Show("FG_Sales_Return_By_Quantity_Aggregation_Pareto", Main.Chart.PlantSegment.Warehouse, Main.Chart.Charts.Pareto, Main.Chart.ChartBy.Cumulative_Quantity, false, sql: nutReturned);

            // Bolt sold 10 units on 03-04, and the returned line reaches Nut's 3 units then. The
            // pie, seeded without nutReturned, expects Bolt's 350 and 0 for Nut; the pareto
            // expects 0 for Bolt and 3×12 = 36 for Nut.
            AssertPoints(sold, SeriesChartType.Line, new[] { "2024-03-01", "2024-03-02", "2024-03-04" }, 0, 0, 10);
            AssertPoints(returned, SeriesChartType.Line, new[] { "2024-03-01", "2024-03-02", "2024-03-03", "2024-03-04" }, 0, 0, 0, 3);
            AssertPoints(pie, SeriesChartType.Pie, new[] { "Bolt", "Nut" }, Cost("Goods_ID = 3 and Transaction_Type_ID = 2 and Transaction_Status_ID = 4"), 0);
            AssertPoints(pareto, SeriesChartType.Column, new[] { "Bolt", "Nut" }, 0, 3 * 12);
        }

        [Fact]
        public void FinishedGoodsSalesRatesShowTheChosenGoodsSales()
        {
            Main.Chart chart = Show("FG_Sales_Rates", Main.Chart.PlantSegment.Warehouse, Main.Chart.Charts.Kagi, Main.Chart.ChartBy.Rate, false, "Bolt");

            // A Kagi request is expected as a Line series holding one point, 0, on Bolt's sale
            // day.
            AssertPoints(chart, SeriesChartType.Line, new[] { "2024-03-04" }, 0);
        }

        [Fact]
        public void CurrentCostAggregationLinesShowTheStockOfAllGoodsAsOfEachDay()
        {
            Main.Chart raw = Show("RM_Current_By_Cost_Aggregation_Line", Main.Chart.PlantSegment.Procurement, Main.Chart.Charts.Line, Main.Chart.ChartBy.Cumulative_Cost, false);
            Main.Chart finished = Show("FG_Current_By_Cost_Aggregation_Line", Main.Chart.PlantSegment.Warehouse, Main.Chart.Charts.Line, Main.Chart.ChartBy.Cumulative_Cost, false);

            // Receipts of status 1 add, type 2 rows with status 3 or 6 subtract, and any other row
            // counts 0.
            string stock = "case when Transaction_Type_ID = 1 and Transaction_Status_ID = 1 then 1 when Transaction_Type_ID = 2 and Transaction_Status_ID in (3, 6) then -1 else 0 end * Unit * Unit_Cost";
            string rawFrom = "Is_Raw_Material and Date >= '2024-03-01' and Date < ", finishedFrom = "not Is_Raw_Material and Date >= '2024-03-01' and Date < ";
            // Raw stock is 500 − 40 = 460 on 03-01, then 460 + 400 − 50 − 56 = 754, then 754 − 20
            // − 100 = 634. Copper's type 1, status 2 row counts 0.
            AssertPoints(raw, SeriesChartType.Line, new[] { "2024-03-01", "2024-03-02", "2024-03-03" },
                Sum(stock, rawFrom + "'2024-03-02'"), Sum(stock, rawFrom + "'2024-03-03'"), Sum(stock, rawFrom + "'2024-03-04'"));
            // Finished stock is Bolt's 600 for three days, then 588 after Nut's 12 of waste on
            // 03-04. Bolt's status 4 sale counts 0.
            AssertPoints(finished, SeriesChartType.Line, new[] { "2024-03-01", "2024-03-02", "2024-03-03", "2024-03-04" },
                Sum(stock, finishedFrom + "'2024-03-02'"), Sum(stock, finishedFrom + "'2024-03-03'"), Sum(stock, finishedFrom + "'2024-03-04'"), Sum(stock, finishedFrom + "'2024-03-05'"));
        }

        [Fact]
        public void CurrentMinusReservedBarsSubtractEachDaysReservedFromItsCurrent()
        {
            const string reserved = "insert into [Transaction](Goods_ID, Date, Unit, Unit_Cost, Transaction_Type_ID, Transaction_Status_ID, Is_Raw_Material) values" +
                "(1, '2024-03-01 15:00:00', 2, 5, 2, 2, 1), (1, '2024-03-03 15:00:00', 6, 5, 2, 2, 1), (3, '2024-03-02 15:00:00', 4, 20, 2, 2, 0);";
            Main.Chart raw = Show("RM_Current_Minus_Reserved_By_Cost_Segregation", Main.Chart.PlantSegment.Procurement, Main.Chart.Charts.Bar, Main.Chart.ChartBy.Segregated_Cost, true, "Steel", reserved);
            Main.Chart finished = Show("FG_Current_Minus_Reserved_By_Quantity_Aggregation_Bar", Main.Chart.PlantSegment.Warehouse, Main.Chart.Charts.Bar, Main.Chart.ChartBy.Cumulative_Quantity, false, sql: reserved);

            // Each row is its own point rather than a daily total: Steel's receipt of 500 and its
            // reservation of −2×5 both fall on 03-01, then −6×5 on 03-03. Steel's waste and status
            // 3 rows give no point.
            AssertPoints(raw, SeriesChartType.Column, new[] { "2024-03-01", "2024-03-01", "2024-03-03" }, 100 * 5, -2 * 5, -6 * 5);
            // These are quantities: Bolt's 30 received on 03-01, and its 4 reserved on 03-02 as
            // −4.
            AssertPoints(finished, SeriesChartType.Column, new[] { "2024-03-01", "2024-03-02" }, 30, -4);
        }

        /// <summary>
        /// Opens the key's chart through the main window, sets its period (and goods) and presses Show.
        /// </summary>
        private static Main.Chart Show(string key, string from, string to, string goods = null)
        {
            Database.Fresh(Transactions);
            MainForm form = new MainForm();
            // The form must be shown first, because Button.PerformClick raises Click only when the
            // button can be selected, which needs it visible.
            form.Show();
            form.Open(key, false);
            // The cast throws InvalidCastException if the key opens a screen that is not a chart.
            return Draw(form, (Main.Chart)form.FormBase, from, to, goods);
        }

        /// <summary>
        /// Shows in the main window a chart name that Base.BaseFactory does not route, made as it makes its siblings,
        /// over the transactions (and sql's) of March 2024.
        /// </summary>
        private static Main.Chart Show(string name, Main.Chart.PlantSegment segment, Main.Chart.Charts charts, Main.Chart.ChartBy chartBy, bool isSegregation, string goods = null, string sql = "")
        {
            Database.Fresh(Transactions + sql);
            MainForm form = new MainForm();
            form.Show();
            Main.Chart chart = new Main.Chart(name, segment, charts, chartBy, isSegregation);
            // Adding the chart to the shown form makes its Show button visible for PerformClick.
            form.mainPanel.Controls.Add(chart);
            return Draw(form, chart, "2024-03-01", "2024-03-31", goods);
        }

        /// <summary>
        /// Controls are found by name at any depth, and a missing name makes the [0] index throw.
        /// </summary>
        private static Main.Chart Draw(MainForm form, Main.Chart chart, string from, string to, string goods)
        {
            ((DateTimePicker)chart.Controls.Find("fromDate", true)[0]).Value = DateTime.Parse(from);
            ((DateTimePicker)chart.Controls.Find("toDate", true)[0]).Value = DateTime.Parse(to);
            if (goods != null)
                ((ComboBox)chart.Controls.Find("goodsCombo", true)[0]).SelectedItem = goods;
            ((Button)chart.Controls.Find("showButton", true)[0]).PerformClick();
            // The assertions run after Close, and they read the series lists kept on the returned
            // chart.
            form.Close();
            return chart;
        }

        private static void AssertPoints(Main.Chart chart, SeriesChartType type, string[] labels, params double[] values)
        {
            Assert.Equal(type, chart.chart1.Series[0].ChartType);
            Assert.Equal(labels, chart.chart1.Series[0].Points.Select(p => p.AxisLabel));
            // Sequences must match in count and order, and doubles must match exactly, which holds
            // because every figure comes from whole numbers.
            Assert.Equal(values, chart.chart1.Series[0].Points.Select(p => p.YValue));
        }

        private static double Cost(string where)
        {
            return Sum("Unit * Unit_Cost", where);
        }

        private static double Sum(string value, string where)
        {
            return Convert.ToDouble(Database.Scalar("select total(" + value + ") from [Transaction] where " + where));
        }
    }
}
