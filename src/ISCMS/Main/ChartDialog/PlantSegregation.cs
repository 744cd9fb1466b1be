/*
 * Turns a chart request into the rows to plot, and then into one integer per row, for three plant
 * segments: raw-material procurement, work in progress and the finished-goods warehouse. Process
 * picks the segment and creates the data access object it needs. It then branches on chart type
 * and on cost versus quantity into a fetch method. That method switches on the Chart's _chartName
 * string, writes the title (and often the series colour and Y-axis label format) onto the shared
 * Chart, and returns DataRows. ProcessItem follows the same segment, type and measure branches to
 * a matching Item method, which reads one row of _chart.rows by index, may set
 * _chart._serial_Color, and returns a column value or a difference of columns. The Chart object is
 * the only shared state: ProcessItem reads _chart.rows rather than anything Process returned, so
 * those rows must already be on the Chart, and the chart name must match a case string in both the
 * fetch and the Item method.
 */
using System;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Hasan;

namespace ISCMS.Main.ChartDialog
{
    /// <summary>
    /// Holds only the request settings fixed at construction. Everything that varies per chart
    /// (name, dates, period text, goods id and name, the rows being plotted) is read from the Chart
    /// passed in, and results flow back into that same Chart, so the instance must not outlive or
    /// be shared between Chart objects.
    /// </summary>
    class PlantSegregation
    {
        /// <summary>
        /// Selects the procurement, work-in-progress or warehouse branch in both Process and
        /// ProcessItem; a value outside those three gives an empty row array from Process and 0
        /// from ProcessItem.
        /// </summary>
        Chart.PlantSegment _plantSegment;
        /// <summary>
        /// Chart type. Procurement and warehouse handle Bar, Kagi, Line, Pie and Pareto. The
        /// work-in-progress branch has no Pareto case, so a Pareto request there falls to the
        /// defaults: an empty array and an item value of 0.
        /// </summary>
        Chart.Charts _charts;
        /// <summary>
        /// Only Cumulative_Cost and Segregated_Cost route to the cost methods; every other value
        /// routes to the quantity methods. The segregated/aggregated split is not taken from this
        /// field but from _is_Segregation.
        /// </summary>
        Chart.ChartBy _chartBy;
        /// <summary>
        /// True selects per-goods queries keyed by _chart._goods_ID and the chart names ending in
        /// _Segregation or _Segregation_Line; false selects all-goods queries and the _Aggregation
        /// names. The Pie and Pareto methods act only when it is false.
        /// </summary>
        bool _is_Segregation;
        /// <summary>
        /// The shared Chart form. This class reads _chartName, _start_Date, _end_Date, _period,
        /// _goods_ID, _goods_Name and rows from it, and writes _title, _serial_Color,
        /// _is_Raw_Material and chart1's Y-axis label format back into it.
        /// </summary>
        Chart _chart;

        /// <summary>
        /// Procurement data access, created afresh at the start of every Process call. The
        /// raw-material and the work-in-progress fetch methods all query through it.
        /// </summary>
        ISCMS.DataAccess.Procurement pr;
        ISCMS.DataAccess.Manufacturing man;
        /// <summary>
        /// Warehouse data access, assigned only when Process takes the warehouse branch. Every
        /// finished-goods fetch method calls it, so those methods must only be reached through that
        /// branch.
        /// </summary>
        ISCMS.DataAccess.Warehouse war;
        /// <summary>
        /// Only stores the settings. No data access object is created and nothing is queried until
        /// Process runs, so constructing the object has no side effects on the Chart.
        /// </summary>
        public PlantSegregation(Chart.PlantSegment plantSegment, Chart.Charts charts, Chart.ChartBy chartBy, bool is_Segregation,Chart chart)
        {
            _plantSegment = plantSegment;
            _charts = charts;
            _chartBy = chartBy;
            _is_Segregation = is_Segregation;
            _chart = chart;
        }
        /// <summary>
        /// Entry point for fetching rows. Each call runs a new database query through the data
        /// access object, so calling it twice runs the query twice. The result is returned to the
        /// caller and is not stored in _chart.rows here.
        /// </summary>
        public DataRow [] Process()
        {
            // Created before the switch, so every branch has a live procurement object, including
            // the work-in-progress branch whose fetch methods query through pr.
            pr = new ISCMS.DataAccess.Procurement();
            // Dispatch on segment. Each case sets up what its fetch methods need before
            // delegating, so the case order does not matter, but a new segment needs both a case
            // here and one in ProcessItem.
            switch (_plantSegment)
            {
                case Chart.PlantSegment.Procurement:
                    pr = new ISCMS.DataAccess.Procurement();
                    // Marks the Chart as showing raw material before dispatching. The other
                    // branches never reset this flag, so it keeps whatever value it already had on
                    // the Chart.
                    _chart._is_Raw_Material = true;
                    return Procurement();
                case Chart.PlantSegment.Work_In_Progress:
                    man = new ISCMS.DataAccess.Manufacturing();
                    return WIP();
                case Chart.PlantSegment.Warehouse:
                    // The finished-goods fetch methods dereference war, which exists only after
                    // this assignment.
                    war = new ISCMS.DataAccess.Warehouse();
                    return Warehouse();
                // Unknown segment: an empty array rather than null, so callers can loop over the
                // result without a null check.
                default:
                    return new DataRow[0];
            }
        }
        /// <summary>
        /// Returns the value to plot for the row at index in _chart.rows, routed by the same
        /// segment, chart type and measure as Process. It never queries the database. Many Item
        /// methods also set _chart._serial_Color as a side effect, so after a loop over all rows
        /// the colour is the one left by the last index requested.
        /// </summary>
        public int ProcessItem(int index)
        {
            // The segment switch here must mirror the one in Process so that each Item method
            // reads the columns its fetch method returned.
            switch (_plantSegment)
            {
                case Chart.PlantSegment.Procurement:
                    return ProcurementItem(index);
                case Chart.PlantSegment.Work_In_Progress:
                    return WIPItem(index);
                case Chart.PlantSegment.Warehouse:
                    return WarehouseItem(index);
                // Unknown segment yields 0 without reading _chart.rows, so an index out of range
                // is not detected on this path.
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Chooses among nine raw-material fetch methods by chart type and measure. Kagi has no
        /// cost/quantity split.
        /// </summary>
        private DataRow [] Procurement()
        {
            switch(_charts)
            {
                case Chart.Charts.Bar:
                    // Segregated_Cost and Cumulative_Cost both pick the cost method. Inside
                    // RM_BarCost the branch is then chosen by _is_Segregation, so _chartBy and
                    // _is_Segregation are two independent settings that must agree with the chart
                    // name.
                    if (Chart.ChartBy.Segregated_Cost == _chartBy || Chart.ChartBy.Cumulative_Cost == _chartBy)
                    {
                        return RM_BarCost();
                    }
                    else
                    {
                        return RM_BarQuantity();
                    }
                // Kagi ignores _chartBy; RM_Kagi always formats the axis as currency.
                case Chart.Charts.Kagi:
                    return RM_Kagi();
                case Chart.Charts.Line:
                    if (Chart.ChartBy.Cumulative_Cost == _chartBy || Chart.ChartBy.Segregated_Cost == _chartBy)
                    {
                        return RM_LineCost();
                    }
                    else
                    {
                        return RM_LineQuantity();
                    }
                // Pie and Pareto return rows only for aggregated names; with _is_Segregation true
                // their fetch methods return an empty array.
                case Chart.Charts.Pie:
                    if (Chart.ChartBy.Cumulative_Cost == _chartBy || Chart.ChartBy.Segregated_Cost == _chartBy)
                    {
                        return RM_PieCost();
                    }
                    else
                    {
                        return RM_PieQuantity();
                    }
                case Chart.Charts.Pareto:
                    if (Chart.ChartBy.Cumulative_Cost == _chartBy || Chart.ChartBy.Segregated_Cost == _chartBy)
                    {
                        return RM_ParetoCost();
                    }
                    else
                    {
                        return RM_ParetoQuantity();
                    }
                // Any other chart type gives an empty array for raw material.
                default:
                    return new DataRow[0];
            }
        }
        /// <summary>
        /// Mirrors Procurement branch for branch so that each fetch method has an Item method
        /// reading the columns it returned. If one side's routing changes and the other's does not,
        /// the Item method may ask for a column the rows lack, and a DataRow indexer with an
        /// unknown column name throws ArgumentException.
        /// </summary>
        private int ProcurementItem(int index)
        {
            switch (_charts)
            {
                case Chart.Charts.Bar:
                    if (Chart.ChartBy.Cumulative_Cost == _chartBy || Chart.ChartBy.Segregated_Cost == _chartBy)
                    {
                        return RM_BarCostItem(index);
                    }
                    else
                    {
                        return RM_BarQuantityItem(index);
                    }
                // Routed here for the Kagi chart type; the value comes from RM_KagiItem, not from
                // a row column.
                case Chart.Charts.Kagi:
                    return RM_KagiItem(index);
                case Chart.Charts.Line:
                    if (Chart.ChartBy.Cumulative_Cost == _chartBy || Chart.ChartBy.Segregated_Cost == _chartBy)
                    {
                        return RM_LineCostItem(index);
                    }
                    else
                    {
                        return RM_LineQuantityItem(index);
                    }
                case Chart.Charts.Pie:
                    if (Chart.ChartBy.Cumulative_Cost == _chartBy || Chart.ChartBy.Segregated_Cost == _chartBy)
                    {
                        return RM_PieCostItem(index);
                    }
                    else
                    {
                        return RM_PieQuantityItem(index);
                    }
                case Chart.Charts.Pareto:
                    if (Chart.ChartBy.Cumulative_Cost == _chartBy || Chart.ChartBy.Segregated_Cost == _chartBy)
                    {
                        return RM_ParetoCostItem(index);
                    }
                    else
                    {
                        return RM_ParetoQuantityItem(index);
                    }
                // Chart types without a raw-material item method return 0.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Per-row value for raw-material bar charts by cost. Every branch reads the row's Cost
        /// column through Convert.ToInt32, which rounds a fractional amount to the nearest integer
        /// with ties to even (12.5 becomes 12, 13.5 becomes 14) and throws InvalidCastException on
        /// DBNull. The branches differ only in the colour they set, except the
        /// current-minus-reserved case.
        /// </summary>
        private int RM_BarCostItem(int index)
        {
            if (_is_Segregation)
            {
                // Segregated names here end in _Segregation with no chart-type suffix; they must
                // equal the names RM_BarCost used to fetch the rows, or this switch falls through
                // to 0.
                switch (_chart._chartName)
                {
                    case "RM_Waste_By_Cost_Segregation":
                        // Each category has a fixed colour, shared with the line and pie methods:
                        // red waste, yellow WIP, black consumed, orange in transit, green current,
                        // green-yellow current minus reserved, dark blue reserved.
                        _chart._serial_Color = Color.Red;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                    case "RM_WIP_By_Cost_Segregation":
                        _chart._serial_Color = Color.Yellow;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                    case "RM_Consumed_By_Cost_Segregation":
                        _chart._serial_Color = Color.Black;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                    case "RM_In_Transit_By_Cost_Segregation":
                        _chart._serial_Color = Color.Orange;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                    case "RM_Current_By_Cost_Segregation":
                        _chart._serial_Color = Color.Green;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                    case "RM_Current_Minus_Reserved_By_Cost_Segregation":
                        _chart._serial_Color = Color.GreenYellow;
                        // The rows for this chart mix received stock (Transaction_Type_ID 1) and
                        // reservations (type 2), so reservations come back negated. A receipt
                        // costing 500 returns 500 and a reservation costing 120 returns -120,
                        // which net to 380 when the points are added together.
                        return Convert.ToInt32(_chart.rows[index]["Cost"]) * (Convert.ToInt32(_chart.rows[index]["Transaction_Type_ID"]) == 2 ? -1 : 1);
                    case "RM_Reserved_By_Cost_Segregation":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                }
            }
            else
            {
                // Aggregated bar names carry the _Aggregation_Bar suffix; the rows came from the
                // all-goods query, but the Cost column and the colours are the same as in the
                // segregated branch.
                switch (_chart._chartName)
                {
                    case "RM_Waste_By_Cost_Aggregation_Bar":
                        _chart._serial_Color = Color.Red;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                    case "RM_WIP_By_Cost_Aggregation_Bar":
                        _chart._serial_Color = Color.Yellow;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                    case "RM_Consumed_By_Cost_Aggregation_Bar":
                        _chart._serial_Color = Color.Black;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                    case "RM_In_Transit_By_Cost_Aggregation_Bar":
                        _chart._serial_Color = Color.Orange;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                    case "RM_Current_By_Cost_Aggregation_Bar":
                        _chart._serial_Color = Color.Green;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                    case "RM_Current_Minus_Reserved_By_Cost_Aggregation_Bar":
                        _chart._serial_Color = Color.GreenYellow;
                        // Same sign rule as the segregated case: a type 2 row with Cost 75 returns
                        // -75, a type 1 row with Cost 75 returns 75.
                        return Convert.ToInt32(_chart.rows[index]["Cost"]) * (Convert.ToInt32(_chart.rows[index]["Transaction_Type_ID"]) == 2 ? -1 : 1);
                    case "RM_Reserved_By_Cost_Aggregation_Bar":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                }
            }
            // Reached when _chartName matches no case in the active branch; the series colour is
            // left as it was.
            return 0;
        }
        /// <summary>
        /// Quantity counterpart of RM_BarCostItem. It reads the Unit column instead of Cost, with
        /// the same colour per category, so rows from RM_BarQuantity must carry a Unit column.
        /// </summary>
        private int RM_BarQuantityItem(int index)
        {
            if (_is_Segregation)
            {
                // Segregated quantity names end in _Quantity_Segregation and must match
                // RM_BarQuantity's case strings exactly.
                switch (_chart._chartName)
                {
                    case "RM_Waste_By_Quantity_Segregation":
                        _chart._serial_Color = Color.Red;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                    case "RM_WIP_By_Quantity_Segregation":
                        _chart._serial_Color = Color.Yellow;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                    case "RM_Consumed_By_Quantity_Segregation":
                        _chart._serial_Color = Color.Black;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                    case "RM_In_Transit_By_Quantity_Segregation":
                        _chart._serial_Color = Color.Orange;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                    case "RM_Current_By_Quantity_Segregation":
                        _chart._serial_Color = Color.Green;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                    case "RM_Current_Minus_Reserved_By_Quantity_Segregation":
                        _chart._serial_Color = Color.GreenYellow;
                        // Reserved units subtract: a type 1 row with Unit 30 gives 30, a type 2
                        // row with Unit 8 gives -8, so the two together net to 22.
                        return Convert.ToInt32(_chart.rows[index]["Unit"]) * (Convert.ToInt32(_chart.rows[index]["Transaction_Type_ID"]) == 2 ? -1 : 1);
                    case "RM_Reserved_By_Quantity_Segregation":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                }
            }
            else
            {
                // Aggregated quantity names end in _Quantity_Aggregation_Bar.
                switch (_chart._chartName)
                {
                    case "RM_Waste_By_Quantity_Aggregation_Bar":
                        _chart._serial_Color = Color.Red;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                    case "RM_WIP_By_Quantity_Aggregation_Bar":
                        _chart._serial_Color = Color.Yellow;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                    case "RM_Consumed_By_Quantity_Aggregation_Bar":
                        _chart._serial_Color = Color.Black;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                    case "RM_In_Transit_By_Quantity_Aggregation_Bar":
                        _chart._serial_Color = Color.Orange;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                    case "RM_Current_By_Quantity_Aggregation_Bar":
                        _chart._serial_Color = Color.Green;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                    case "RM_Current_Minus_Reserved_By_Quantity_Aggregation_Bar":
                        _chart._serial_Color = Color.GreenYellow;
                        // The same sign flip applies to all-goods quantity rows.
                        return Convert.ToInt32(_chart.rows[index]["Unit"]) * (Convert.ToInt32(_chart.rows[index]["Transaction_Type_ID"]) == 2 ? -1 : 1);
                    case "RM_Reserved_By_Quantity_Aggregation_Bar":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                }
            }
            // Unmatched name: 0, colour unchanged.
            return 0;
        }
        /// <summary>
        /// Line charts fetch one status-by-date row set for every category, so this method works
        /// out the category from columns instead of from a row filter. The chart name picks which
        /// columns to read or combine, and each row is one point on the line.
        /// </summary>
        private int RM_LineCostItem(int index)
        {
            if(_is_Segregation)
            {
                // Segregated line names end in _Segregation_Line; every one of them also sets the
                // category colour, so the colour follows the item even if RM_LineCost set another.
                switch (_chart._chartName)
                {
                    case "RM_Waste_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.Red;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]);
                    case "RM_WIP_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.Yellow;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "RM_Consumed_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.Black;
                        // Segregated consumed cost is Outgoing_Finished minus Outgoing_InProcess:
                        // 400 finished and 150 in process give 250. The subtraction is plain int
                        // arithmetic and is unchecked by default, so it wraps rather than throws
                        // on overflow.
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Finished"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "RM_In_Transit_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.Orange;
                        // In-transit cost reads Incomming_Expected; the column names keep their
                        // spelling and must match the query's columns character for character.
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Expected"]);
                    case "RM_Current_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.Green;
                        // Current stock is incoming current less waste and work in process:
                        // Incomming_Current 1000, Outgoing_Waste 50 and Outgoing_InProcess 200
                        // give 750.
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "RM_Current_Minus_Reserved_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.GreenYellow;
                        // Subtracts the reserved amount (Outgoing_Expected) as well: with 100
                        // reserved the example above drops from 750 to 650. A negative result is
                        // returned as is.
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                    case "RM_Reserved_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                }
            }
            else
            {
                // The aggregated branch sets a colour only for the cumulative chart, so for the
                // other names the colour assigned by RM_LineCost when the rows were fetched stays
                // in effect.
                switch (_chart._chartName)
                {
                    case "RM_Cumulative_Cost_Line_Chart":
                        _chart._serial_Color = Color.Red;
                        // The cumulative cost line plots Outgoing_InProcess and sets red,
                        // replacing the green RM_LineCost assigned when fetching.
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "RM_Waste_By_Cost_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]);
                    case "RM_WIP_By_Cost_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "RM_Consumed_By_Cost_Aggregation_Line":
                        // Aggregated consumed cost reads Outgoing_Finished directly; only the
                        // segregated case subtracts Outgoing_InProcess.
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Finished"]);
                    case "RM_In_Transit_By_Cost_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Expected"]);
                    case "RM_Current_By_Cost_Aggregation_Line":
                        // Same current-stock derivation as the segregated branch, applied to
                        // all-goods rows.
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "RM_Current_Minus_Reserved_By_Cost_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                    case "RM_Reserved_By_Cost_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                }
            }
            // Unmatched name gives 0.
            return 0;
        }
        /// <summary>
        /// Same column derivations as RM_LineCostItem, applied to the quantity rows from
        /// RM_LineQuantity; the names carry Quantity instead of Cost.
        /// </summary>
        private int RM_LineQuantityItem(int index)
        {
            if (_is_Segregation)
            {
                switch (_chart._chartName)
                {
                    case "RM_Waste_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.Red;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]);
                    case "RM_WIP_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.Yellow;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "RM_Consumed_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.Black;
                        // Segregated consumed quantity reads Outgoing_Finished directly, whereas
                        // the segregated cost version subtracts Outgoing_InProcess.
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Finished"]);
                    case "RM_In_Transit_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.Orange;
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Expected"]);
                    case "RM_Current_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.Green;
                        // Current units: Incomming_Current 80, Outgoing_Waste 5 and
                        // Outgoing_InProcess 20 give 55.
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "RM_Current_Minus_Reserved_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.GreenYellow;
                        // With Outgoing_Expected 10 reserved, the 55 from the current case becomes
                        // 45.
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                    case "RM_Reserved_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                    // Falls out of the switch to the shared return 0 below.
                    default:
                        break;
                }
            }
            else
            {
                // As in the cost version, aggregated quantity names set no colour except the
                // cumulative chart.
                switch (_chart._chartName)
                {
                    case "RM_Cumulative_Quantity_Line_Chart":
                        _chart._serial_Color = Color.Red;
                        // The cumulative quantity line plots Outgoing_Waste in red, while the
                        // cumulative cost line plots Outgoing_InProcess.
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]);
                    case "RM_Waste_By_Quantity_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]);
                    case "RM_WIP_By_Quantity_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "RM_Consumed_By_Quantity_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Finished"]);
                    case "RM_In_Transit_By_Quantity_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Expected"]);
                    case "RM_Current_By_Quantity_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "RM_Current_Minus_Reserved_By_Quantity_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                    case "RM_Reserved_By_Quantity_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);

                }
            }
            // Unmatched name gives 0.
            return 0;
        }
        /// <summary>
        /// For pie charts label for only current and reserved material is mandetory.
        /// </summary>
        private int RM_PieCostItem(int index)
        {
            // Pie items exist only in the aggregated view. With _is_Segregation true the method
            // never reads a row and returns the fallback for every index.
            if (!_is_Segregation)
            {
                switch (_chart._chartName)
                {
                    // The waste, WIP, consumed and in-transit slices set no colour, so they keep
                    // whatever colour was assigned last.
                    case "RM_Waste_By_Cost_Aggregation_Pie":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]);
                    case "RM_WIP_By_Cost_Aggregation_Pie":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "RM_Consumed_By_Cost_Aggregation_Pie":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Finished"]);
                    case "RM_In_Transit_By_Cost_Aggregation_Pie":
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Expected"]);
                    case "RM_Current_By_Cost_Aggregation_Pie":
                        _chart._serial_Color = Color.Green;
                        // Current slice: Incomming_Current 1000, Outgoing_Waste 50 and
                        // Outgoing_InProcess 200 give 750, drawn green.
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "RM_Current_Minus_Reserved_By_Cost_Aggregation_Pie":
                        _chart._serial_Color = Color.GreenYellow;
                        // Current minus reserved: the 750 above less Outgoing_Expected 100 gives
                        // 650.
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);

                    case "RM_Reserved_By_Cost_Aggregation_Pie":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                }
            }
            // The fallback for segregation or an unmatched name is the fixed value 40 rather than
            // 0; the quantity version uses 100.
            return 40;
        }
        /// <summary>
        /// Quantity pie values come from the same columns as the cost version, and the same three
        /// slices set colours.
        /// </summary>
        private int RM_PieQuantityItem(int index)
        {
            if (!_is_Segregation)
            {
                // Aggregated quantity pie names end in _Quantity_Aggregation_Pie.
                switch (_chart._chartName)
                {
                    case "RM_Waste_By_Quantity_Aggregation_Pie":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]);
                    case "RM_WIP_By_Quantity_Aggregation_Pie":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "RM_Consumed_By_Quantity_Aggregation_Pie":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Finished"]);
                    case "RM_In_Transit_By_Quantity_Aggregation_Pie":
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Expected"]);
                    case "RM_Current_By_Quantity_Aggregation_Pie":
                        _chart._serial_Color = Color.Green;
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "RM_Current_Minus_Reserved_By_Quantity_Aggregation_Pie":
                        _chart._serial_Color = Color.GreenYellow;
                        // Units: 80 − 5 − 20 − 10 = 45 for current, waste, in process and
                        // reserved.
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                    case "RM_Reserved_By_Quantity_Aggregation_Pie":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                }
            }
            // Fallback 100, also returned for every index when segregation is on.
            return 100;
        }
        /// <summary>
        /// Pareto cost values use the column mapping of RM_PieCostItem, with the same colours and
        /// the same fallback of 40, so a change to one derivation needs the same change in the
        /// other to keep pie and Pareto consistent.
        /// </summary>
        private int RM_ParetoCostItem(int index)
        {
            if (!_is_Segregation)
            {
                // Names end in _Cost_Aggregation_Pareto and must match RM_ParetoCost.
                switch (_chart._chartName)
                {
                    case "RM_Waste_By_Cost_Aggregation_Pareto":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]);
                    case "RM_WIP_By_Cost_Aggregation_Pareto":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "RM_Consumed_By_Cost_Aggregation_Pareto":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Finished"]);
                    case "RM_In_Transit_By_Cost_Aggregation_Pareto":
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Expected"]);
                    case "RM_Current_By_Cost_Aggregation_Pareto":
                        _chart._serial_Color = Color.Green;
                        // Current: 1000 − 50 − 200 = 750 for the usual incoming, waste and
                        // in-process values.
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "RM_Current_Minus_Reserved_By_Cost_Aggregation_Pareto":
                        _chart._serial_Color =Color.GreenYellow;
                        // Current minus reserved: 750 − 100 = 650.
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                    case "RM_Reserved_By_Cost_Aggregation_Pareto":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                }
            }
            // Fallback 40 for segregation or an unmatched name.
            return 40;
        }
        /// <summary>
        /// Quantity mapping as in RM_PieQuantityItem, fallback 100.
        /// </summary>
        private int RM_ParetoQuantityItem(int index)
        {
            if (!_is_Segregation)
            {
                switch (_chart._chartName)
                {
                    case "RM_Waste_By_Quantity_Aggregation_Pareto":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]);
                    case "RM_WIP_By_Quantity_Aggregation_Pareto":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "RM_Consumed_By_Quantity_Aggregation_Pareto":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Finished"]);
                    case "RM_In_Transit_By_Quantity_Aggregation_Pareto":
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Expected"]);
                    case "RM_Current_By_Quantity_Aggregation_Pareto":
                        _chart._serial_Color = Color.Green;
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "RM_Current_Minus_Reserved_By_Quantity_Aggregation_Pareto":
                        _chart._serial_Color = Color.GreenYellow;
                        // Units: 80 − 5 − 20 − 10 = 45.
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                    case "RM_Reserved_By_Quantity_Aggregation_Pareto":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                }
            }
            // Fallback 100.
            return 100;
        }
        private int RM_KagiItem(int index)
        {
            switch (_chart._chartName)
            {
                case "RM_Waste_Rates":
                    return 0;
                case "RM_WIP_Rates":
                    return 0;
                case "RM_Current_Rates":
                    return 0;
                default:
                    break;
            }
            return 0;
        }
        /// <summary>
        /// Fetches day-level transaction rows for raw-material bar charts by cost and narrows them
        /// in memory with a DataTable.Select filter on transaction type, status and the
        /// Is_Raw_Material flag. Segregated names query TransactionCostQuantityByDayGoods with
        /// _goods_ID; aggregated names query TransactionCostQuatityByDay across all goods. The
        /// whole first table is loaded before filtering, and each case runs its own query.
        /// </summary>
        private DataRow [] RM_BarCost()
        {
            // C0 formats Y-axis labels as currency with no decimals in the current culture. The
            // format stays on chart1 until another method overwrites it, so chart kinds that set
            // no format (pie, Pareto, work in progress) keep the last one used.
            _chart.chart1.ChartAreas[0].AxisY.LabelStyle.Format = "C0";
            if (_is_Segregation)
            {
                // Segregated names here have no suffix; RM_BarCostItem uses the same strings to
                // pick the Cost column and colour.
                switch (_chart._chartName)
                {
                    case "RM_Waste_By_Cost_Segregation":
                        // Title is goods name, a description and the Chart's period text.
                        _chart._title = _chart._goods_Name + " Raw Material waste by cost " + _chart._period;
                        // Keeps rows with type 2, status 6 and Is_Raw_Material true; a bare
                        // boolean column in a Select filter is tested for true. Tables[0] requires
                        // the DataSet to hold at least one table, and a filter that matches
                        // nothing gives an empty array, not null.
                        return pr.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 6 and Is_Raw_Material ");
                    case "RM_WIP_By_Cost_Segregation":
                        _chart._title = _chart._goods_Name + " Raw Material in Manufacturing Phase by cost " + _chart._period;
                        // WIP: type 2 with status 3.
                        return pr.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 3 and Is_Raw_Material ");
                    case "RM_Consumed_By_Cost_Segregation":
                        // This title inserts _start_Date and _end_Date directly rather than
                        // _period.
                        _chart._title = _chart._goods_Name + " a consumed Raw Material to produce goods by cost b/w " + _chart._start_Date + " to " + _chart._end_Date;
                        // Consumed: type 2 with status 5.
                        return pr.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 5 and Is_Raw_Material ");
                    case "RM_In_Transit_By_Cost_Segregation":
                        _chart._title = _chart._goods_Name + " Raw Material In-Transit by cost b/w " + _chart._period;
                        // In transit is the only incoming (type 1) pair besides current stock:
                        // status 2.
                        return pr.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 2 and Is_Raw_Material ");
                    case "RM_Current_By_Cost_Segregation":
                        _chart._title = _chart._goods_Name + " Raw Material current stock by cost " + _chart._period;
                        // Current stock: type 1 with status 1.
                        return pr.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 1 and Is_Raw_Material ");
                    case "RM_Current_Minus_Reserved_By_Cost_Segregation":
                        _chart._title = _chart._goods_Name + " Raw Material current - Reserve by cost " + _chart._period;
                        // Rows that are either received stock (type 1, status 1) or reserved (type
                        // 2, status 2), which RM_BarCostItem then signs positive or negative. The
                        // parentheses group the two alternatives so the Is_Raw_Material test
                        // applies to both.
                        return pr.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" (Transaction_Type_ID = 1 and Transaction_Status_ID = 1 or Transaction_Type_ID = 2 and Transaction_Status_ID = 2) and Is_Raw_Material ");
                    case "RM_Reserved_By_Cost_Segregation":
                        _chart._title = _chart._goods_Name + " Raw Material Reserve by cost " + _chart._period;
                        // Reserved: type 2 with status 2.
                        return pr.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 2 and Is_Raw_Material ");
                }
            }
            else
            {
                // Aggregated names end in _Aggregation_Bar and use the same type and status pairs
                // as the segregated branch.
                switch (_chart._chartName)
                {
                    case "RM_Waste_By_Cost_Aggregation_Bar":
                        _chart._title = "Raw Material Waste by cost " + _chart._period;
                        // All-goods day query; the filter still keeps only raw-material rows.
                        return pr.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 6 and Is_Raw_Material ");
                    case "RM_WIP_By_Cost_Aggregation_Bar":
                        _chart._title = "Raw Material in Manufacturing phase by cost " + _chart._period;
                        return pr.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 3 and Is_Raw_Material ");
                    case "RM_Consumed_By_Cost_Aggregation_Bar":
                        _chart._title = "Raw Material Consumed to produce goods by cost " + _chart._period;
                        return pr.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 5 and Is_Raw_Material ");
                    case "RM_In_Transit_By_Cost_Aggregation_Bar":
                        _chart._title = "Raw Material In-Transit by cost " + _chart._period;
                        return pr.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 2 and Is_Raw_Material ");
                    case "RM_Current_By_Cost_Aggregation_Bar":
                        _chart._title = "Raw Material Current by cost " + _chart._period;
                        return pr.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 1 and Is_Raw_Material ");
                    case "RM_Current_Minus_Reserved_By_Cost_Aggregation_Bar":
                        _chart._title = "Raw Material Current - Reserve  by cost " + _chart._period;
                        // Same receipts-or-reservations filter as the segregated case, for the
                        // signed values.
                        return pr.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" (Transaction_Type_ID = 1 and Transaction_Status_ID = 1 or Transaction_Type_ID = 2 and Transaction_Status_ID = 2) and Is_Raw_Material ");
                    case "RM_Reserved_By_Cost_Aggregation_Bar":
                        _chart._title = "Raw Material Reserve by cost " + _chart._period;
                        return pr.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 2 and Is_Raw_Material ");
                }
            }
            // An unmatched name shows a modal message box naming the chart before returning an
            // empty array, so the dialog waits until the user dismisses it.
            MessageBox.Show("not done " + _chart._chartName);
            return new DataRow[0];
        }
        /// <summary>
        /// Quantity bar counterpart of RM_BarCost: the same queries and filters with N0 axis
        /// labels; RM_BarQuantityItem then reads Unit instead of Cost.
        /// </summary>
        private DataRow [] RM_BarQuantity()
        {
            // N0 shows plain numbers with group separators and no decimals, for example 1234567 as
            // 1,234,567 in an English culture.
            _chart.chart1.ChartAreas[0].AxisY.LabelStyle.Format = "N0";
            if (_is_Segregation)
            {
                // Segregated quantity names; the per-goods query is the same one the cost chart
                // uses, since one result set carries both Cost and Unit.
                switch (_chart._chartName)
                {
                    case "RM_Waste_By_Quantity_Segregation":
                        _chart._title = _chart._goods_Name + " Raw Material waste by Quantity " + _chart._period;
                        return pr.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 6 and Is_Raw_Material ");
                    case "RM_WIP_By_Quantity_Segregation":
                        _chart._title = _chart._goods_Name + " Raw Material in Manufacturing Phase by Quantity " + _chart._period;
                        return pr.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 3 and Is_Raw_Material ");
                    case "RM_Consumed_By_Quantity_Segregation":
                        _chart._title = _chart._goods_Name + " Raw Material Consumed during Manufacturing Phase by Quantity " + _chart._period;
                        return pr.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 5 and Is_Raw_Material ");
                    case "RM_In_Transit_By_Quantity_Segregation":
                        _chart._title = _chart._goods_Name + " Raw Material In-Transit by Quantity " + _chart._period;
                        return pr.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 2 and Is_Raw_Material ");
                    case "RM_Current_By_Quantity_Segregation":
                        _chart._title = _chart._goods_Name + " Raw Material current stock by Quantity " + _chart._period;
                        return pr.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 1 and Is_Raw_Material ");
                    case "RM_Current_Minus_Reserved_By_Quantity_Segregation":
                        _chart._title = _chart._goods_Name + " Raw Material current - Reserve by Quantity " + _chart._period;
                        // Receipts or reservations again, for the signed unit values.
                        return pr.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" (Transaction_Type_ID = 1 and Transaction_Status_ID = 1 or Transaction_Type_ID = 2 and Transaction_Status_ID = 2) and Is_Raw_Material ");
                    case "RM_Reserved_By_Quantity_Segregation":
                        _chart._title = _chart._goods_Name + " Raw Material Reserve by Quantity " + _chart._period;
                        return pr.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 2 and Is_Raw_Material ");
                }
            }
            else
            {
                // Aggregated quantity names, filtered exactly as the aggregated cost bars.
                switch (_chart._chartName)
                {
                    case "RM_Waste_By_Quantity_Aggregation_Bar":
                        _chart._title = "Raw Material Waste by Quantity " + _chart._period;
                        return pr.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 6 and Is_Raw_Material ");
                    case "RM_WIP_By_Quantity_Aggregation_Bar":
                        _chart._title = "Raw Material in Manufacturing Phase by Quantity " + _chart._period;
                        return pr.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 3 and Is_Raw_Material ");
                    case "RM_Consumed_By_Quantity_Aggregation_Bar":
                        _chart._title = "Raw Material Consumed to produce goods by Quantity " + _chart._period;
                        return pr.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 5 and Is_Raw_Material ");
                    case "RM_In_Transit_By_Quantity_Aggregation_Bar":
                        _chart._title = "Raw Material In Transit by Quantity " + _chart._period;
                        return pr.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 2 and Is_Raw_Material ");
                    case "RM_Current_By_Quantity_Aggregation_Bar":
                        _chart._title = "Raw Material Current by Quantity " + _chart._period;
                        return pr.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 1 and Is_Raw_Material ");
                    case "RM_Current_Minus_Reserved_By_Quantity_Aggregation_Bar":
                        _chart._title = "Raw Material Current - Reserve  by Quantity " + _chart._period;
                        return pr.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" (Transaction_Type_ID = 1 and Transaction_Status_ID = 1 or Transaction_Type_ID = 2 and Transaction_Status_ID = 2) and Is_Raw_Material ");
                    case "RM_Reserved_By_Quantity_Aggregation_Bar":
                        _chart._title = "Raw Material Reserve by Quantity " + _chart._period;
                        return pr.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 2 and Is_Raw_Material ");
                }
            }
            // Unmatched name: the same modal message and an empty array.
            MessageBox.Show("not done " + _chart._chartName);
            return new DataRow[0];
        }

        /// <summary>
        /// Line charts by cost. Every name in a branch returns the same unfiltered row set (Select
        /// with no filter returns all rows) and sets only the title and series colour; which
        /// columns are plotted is decided later by RM_LineCostItem.
        /// </summary>
        private DataRow[] RM_LineCost()
        {
            _chart.chart1.ChartAreas[0].AxisY.LabelStyle.Format = "C0";
            if (_is_Segregation)
            {
                // Every segregated line name runs the same per-goods query, so switching between
                // these charts changes only the title, colour and the column read per row.
                switch (_chart._chartName)
                {
                    case "RM_Waste_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.Red;
                        _chart._title = _chart._goods_Name + " Raw Material Waste cost " + _chart._period;
                        // Per-goods cost status by date for _goods_ID.
                        return pr.RawMaterialStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "RM_WIP_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.Yellow;
                        _chart._title = _chart._goods_Name + " Raw Material In Process cost " + _chart._period;
                        return pr.RawMaterialStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "RM_Consumed_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.Black;
                        _chart._title = _chart._goods_Name + " Raw Material Consumed cost " + _chart._period;
                        return pr.RawMaterialStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "RM_In_Transit_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.Orange;
                        _chart._title = _chart._goods_Name + " Raw Material In-Transit cost " + _chart._period;
                        return pr.RawMaterialStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "RM_Current_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.Green;
                        _chart._title = _chart._goods_Name + " Raw Material Current cost " + _chart._period;
                        return pr.RawMaterialStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "RM_Current_Minus_Reserved_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.GreenYellow;
                        _chart._title = _chart._goods_Name + " Raw Material current - Reserved cost " + _chart._period;
                        return pr.RawMaterialStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "RM_Reserved_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        _chart._title = _chart._goods_Name + " Raw Material Reserve cost " + _chart._period;
                        return pr.RawMaterialStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                }
            }
            else
            {
                // The aggregated line names all query the all-goods cost status rows by date.
                switch (_chart._chartName)
                {
                    // The cumulative chart sets green here, but RM_LineCostItem sets red when
                    // items are read, so the final colour depends on whether items are requested
                    // after this call.
                    case "RM_Cumulative_Cost_Line_Chart":
                         _chart._serial_Color = Color.Green;
                        _chart._title = "Raw Material inventory cost " + _chart._period;
                        // All-goods cost status rows by date, shared by every aggregated cost
                        // line.
                        return pr.RawMaterialStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_Waste_By_Cost_Aggregation_Line":
                        _chart._serial_Color = Color.Red;
                        _chart._title = _chart._goods_Name + " Raw Material Waste cost " + _chart._period;
                        return pr.RawMaterialStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_WIP_By_Cost_Aggregation_Line":
                        _chart._serial_Color = Color.Yellow;
                        _chart._title = _chart._goods_Name + " Raw Material In Process cost " + _chart._period;
                        return pr.RawMaterialStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_Consumed_By_Cost_Aggregation_Line":
                        _chart._serial_Color = Color.Black;
                        _chart._title = _chart._goods_Name + " Raw Material Consumed cost " + _chart._period;
                        return pr.RawMaterialStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_In_Transit_By_Cost_Aggregation_Line":
                        _chart._serial_Color = Color.Orange;
                        _chart._title = _chart._goods_Name + " Raw Material In-Transit cost " + _chart._period;
                        return pr.RawMaterialStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_Current_By_Cost_Aggregation_Line":
                        _chart._serial_Color = Color.Green;
                        _chart._title = _chart._goods_Name + " Raw Material Current cost " + _chart._period;
                        return pr.RawMaterialStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_Current_Minus_Reserved_By_Cost_Aggregation_Line":
                        _chart._serial_Color = Color.GreenYellow;
                        _chart._title = _chart._goods_Name + " Raw Material current - Reserved cost " + _chart._period;
                        return pr.RawMaterialStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_Reserved_By_Cost_Aggregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        _chart._title = _chart._goods_Name + " Raw Material Reserve cost " + _chart._period;
                        return pr.RawMaterialStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                }
            }
            // Unmatched names return an empty array without a message, unlike the bar methods.
            return new DataRow[0];
        }
        /// <summary>
        /// Quantity lines mirror RM_LineCost with N0 labels, fetching status-by-date rows for one
        /// raw material (segregated) or for all of them (aggregated).
        /// </summary>
        private DataRow[] RM_LineQuantity()
        {
            _chart.chart1.ChartAreas[0].AxisY.LabelStyle.Format = "N0";
            if (_is_Segregation)
            {
                // Segregated quantity line names; all return the same per-material rows.
                switch (_chart._chartName)
                {
                    case "RM_Waste_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.Red;
                        _chart._title = _chart._goods_Name + " Raw Material Waste Quantity " + _chart._period;
                        // RawMaterialStatusOnDateByRM takes the goods id, so segregated quantity
                        // lines cover a single raw material.
                        return pr.RawMaterialStatusOnDateByRM(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "RM_WIP_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.Yellow;
                        _chart._title = _chart._goods_Name + " Raw Material In Process Quantity " + _chart._period;
                        return pr.RawMaterialStatusOnDateByRM(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "RM_Consumed_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.Black;
                        _chart._title = _chart._goods_Name + " Raw Material Consumed Quantity " + _chart._period;
                        return pr.RawMaterialStatusOnDateByRM(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "RM_In_Transit_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.Orange;
                        _chart._title = _chart._goods_Name + " Raw Material In-Transit Quantity " + _chart._period;
                        return pr.RawMaterialStatusOnDateByRM(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "RM_Current_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.Green;
                        _chart._title = _chart._goods_Name + " Raw Material Current Quantity " + _chart._period;
                        return pr.RawMaterialStatusOnDateByRM(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "RM_Current_Minus_Reserved_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.GreenYellow;
                        _chart._title = _chart._goods_Name + " Raw Material current - Reserved Quantity " + _chart._period;
                        return pr.RawMaterialStatusOnDateByRM(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "RM_Reserved_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        _chart._title = _chart._goods_Name + " Raw Material Reserve Quantity " + _chart._period;
                        return pr.RawMaterialStatusOnDateByRM(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                }
            }
            else
            {
                // Aggregated quantity names, all served by the same all-materials query.
                switch (_chart._chartName)
                {
                    case "RM_Cumulative_Quantity_Line_Chart":
                        _chart._serial_Color = Color.Green;
                        _chart._title = "Raw Material inventory Quantity " + _chart._period;
                        // All raw materials for the date range; every aggregated quantity line
                        // reads from these same rows.
                        return pr.RawMaterialStatusOnDateQuantitytAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_Waste_By_Quantity_Aggregation_Line":
                        _chart._serial_Color = Color.Red;
                        _chart._title = _chart._goods_Name + " Raw Material Waste Quantity " + _chart._period;
                        return pr.RawMaterialStatusOnDateQuantitytAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_WIP_By_Quantity_Aggregation_Line":
                        _chart._serial_Color = Color.Yellow;
                        _chart._title = _chart._goods_Name + " Raw Material In Process Quantity " + _chart._period;
                        return pr.RawMaterialStatusOnDateQuantitytAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_Consumed_By_Quantity_Aggregation_Line":
                        _chart._serial_Color = Color.Black;
                        _chart._title = _chart._goods_Name + " Raw Material Consumed Quantity " + _chart._period;
                        return pr.RawMaterialStatusOnDateQuantitytAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_In_Transit_By_Quantity_Aggregation_Line":
                        _chart._serial_Color = Color.Orange;
                        _chart._title = _chart._goods_Name + " Raw Material In-Transit Quantity " + _chart._period;
                        return pr.RawMaterialStatusOnDateQuantitytAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_Current_By_Quantity_Aggregation_Line":
                        _chart._serial_Color = Color.Green;
                        _chart._title = _chart._goods_Name + " Raw Material Current Quantity " + _chart._period;
                        return pr.RawMaterialStatusOnDateQuantitytAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_Current_Minus_Reserved_By_Quantity_Aggregation_Line":
                        _chart._serial_Color = Color.GreenYellow;
                        _chart._title = _chart._goods_Name + " Raw Material current - Reserved Quantity " + _chart._period;
                        return pr.RawMaterialStatusOnDateQuantitytAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_Reserved_By_Quantity_Aggregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        _chart._title = _chart._goods_Name + " Raw Material Reserve Quantity " + _chart._period;
                        return pr.RawMaterialStatusOnDateQuantitytAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                }
            }
            // Unmatched name: empty array.
            return new DataRow[0];
        }

        /// <summary>
        /// Pie charts by cost act only in the aggregated view. Each name returns all rows of
        /// RMAggCostOnDate for the date range, and the slice value is chosen later by
        /// RM_PieCostItem. No axis format is set here.
        /// </summary>
        private DataRow[] RM_PieCost()
        {
            if (!_is_Segregation)
            {
                // Only the title differs between these cases; the query and the returned rows are
                // identical.
                switch (_chart._chartName)
                {
                    case "RM_Waste_By_Cost_Aggregation_Pie":
                        _chart._title = " Raw Material waste by cost " + _chart._period;
                        // One aggregate query over _start_Date to _end_Date; its rows must carry
                        // every column RM_PieCostItem may read.
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_WIP_By_Cost_Aggregation_Pie":
                        _chart._title = " Raw Material in Manufacturing Phae by cost " + _chart._period;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_Consumed_By_Cost_Aggregation_Pie":
                        _chart._title = " Raw Material Consumed to produce goods by cost " + _chart._period;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_In_Transit_By_Cost_Aggregation_Pie":
                        _chart._title = " Raw Material In-Transit by cost " + _chart._period;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_Current_By_Cost_Aggregation_Pie":
                        _chart._title = " Raw Material Current by cost " + _chart._period;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_Current_Minus_Reserved_By_Cost_Aggregation_Pie":
                        _chart._title = " Raw Material current - Reserved by cost " + _chart._period;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_Reserved_By_Cost_Aggregation_Pie":
                        _chart._title = " Raw Material Reserve by cost " + _chart._period;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                }
            }
            // Segregated requests or unmatched names get an empty array.
            return new DataRow[0];
        }
        /// <summary>
        /// Quantity pies fetch the same RMAggCostOnDate rows as the cost pies; only the title and
        /// the Item method used differ.
        /// </summary>
        private DataRow[] RM_PieQuantity()
        {
            if (!_is_Segregation)
            {
                // Aggregated quantity pie names, matched by RM_PieQuantityItem.
                switch (_chart._chartName)
                {
                    case "RM_Waste_By_Quantity_Aggregation_Pie":
                        _chart._title = " Raw Material waste by Quantity " + _chart._period;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_WIP_By_Quantity_Aggregation_Pie":
                        _chart._title = " Raw Material in Manufacturing Phae by Quantity " + _chart._period;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_Consumed_By_Quantity_Aggregation_Pie":
                        _chart._title = " Raw Material Consumed to produce goods by Quantity " + _chart._period;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_In_Transit_By_Quantity_Aggregation_Pie":
                        _chart._title = " Raw Material In-Transit by Quantity " + _chart._period;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_Current_By_Quantity_Aggregation_Pie":
                        _chart._title = " Raw Material Current by cost " + _chart._period;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_Current_Minus_Reserved_By_Quantity_Aggregation_Pie":
                        _chart._title = " Raw Material current - Reserved by cost " + _chart._period;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_Reserved_By_Quantity_Aggregation_Pie":
                        _chart._title = " Raw Material Reserve by cost " + _chart._period;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                }
            }
            // Empty array for segregation or an unmatched name.
            return new DataRow[0];
        }

        /// <summary>
        /// Pareto by cost uses the same aggregated rows and titles as the cost pie; only aggregated
        /// names are recognised.
        /// </summary>
        private DataRow[] RM_ParetoCost()
        {
            if (!_is_Segregation)
            {
                // Every Pareto name returns the full RMAggCostOnDate row set.
                switch (_chart._chartName)
                {
                    case "RM_Waste_By_Cost_Aggregation_Pareto":
                        _chart._title = " Raw Material waste by cost " + _chart._period;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_WIP_By_Cost_Aggregation_Pareto":
                        _chart._title = " Raw Material in Manufacturing Phae by cost " + _chart._period;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_Consumed_By_Cost_Aggregation_Pareto":
                        _chart._title = " Raw Material Consumed to produce goods by cost " + _chart._period;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_In_Transit_By_Cost_Aggregation_Pareto":
                        _chart._title = " Raw Material In-Transit by cost " + _chart._period;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_Current_By_Cost_Aggregation_Pareto":
                        _chart._title = " Raw Material Current by cost " + _chart._period;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_Current_Minus_Reserved_By_Cost_Aggregation_Pareto":
                        _chart._title = " Raw Material current - Reserved by cost " + _chart._period;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_Reserved_By_Cost_Aggregation_Pareto":
                        _chart._title = " Raw Material Reserve by cost " + _chart._period;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                }
            }
            // Empty array for segregation or an unmatched name.
            return new DataRow[0];
        }
        /// <summary>
        /// Pareto by quantity: the same aggregate rows, with quantity titles for the first four
        /// names.
        /// </summary>
        private DataRow[] RM_ParetoQuantity()
        {
            if (!_is_Segregation)
            {
                switch (_chart._chartName)
                {
                    case "RM_Waste_By_Quantity_Aggregation_Pareto":
                        _chart._title = " Raw Material waste by Quantity " + _chart._period;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_WIP_By_Quantity_Aggregation_Pareto":
                        _chart._title = " Raw Material in Manufacturing Phae by Quantity " + _chart._period;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_Consumed_By_Quantity_Aggregation_Pareto":
                        _chart._title = " Raw Material Consumed to produce goods by Quantity " + _chart._period;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_In_Transit_By_Quantity_Aggregation_Pareto":
                        _chart._title = " Raw Material In-Transit by Quantity " + _chart._period;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_Current_By_Quantity_Aggregation_Pareto":
                        _chart._title = " Raw Material Current by cost " + _chart._period;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_Current_Minus_Reserved_By_Quantity_Aggregation_Pareto":
                        _chart._title = " Raw Material current - Reserved by cost " + _chart._period;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "RM_Reserved_By_Quantity_Aggregation_Pareto":
                        _chart._title = " Raw Material Reserve by cost " + _chart._period;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                }
            }
            // Empty array for segregation or an unmatched name.
            return new DataRow[0];
        }

        /// <summary>
        /// Kagi rows come from GetKagiList for one goods id and do not depend on the date range.
        /// Each name keeps one status/type pair, the titles carry no period text, and the axis is
        /// formatted as currency.
        /// </summary>
        private DataRow[] RM_Kagi()
        {
            _chart.chart1.ChartAreas[0].AxisY.LabelStyle.Format = "C0";
            switch (_chart._chartName)
            {
                case "RM_Waste_Rates":
                    _chart._title = _chart._goods_Name + " Raw Material Waste cost ";
                    // Status 6 with type 2, the pair the bar filters use for waste.
                    return pr.GetKagiList(_chart._goods_ID).Tables[0].Select(" Transaction_Status_ID = 6 and Transaction_Type_ID = 2 ");
                case "RM_WIP_Rates":
                    _chart._title = _chart._goods_Name + " Raw Material WIP cost ";
                    // Status 3 with type 2, the raw-material WIP pair.
                    return pr.GetKagiList(_chart._goods_ID).Tables[0].Select(" Transaction_Status_ID = 3 and Transaction_Type_ID = 2 ");
                case "RM_Current_Rates":
                    _chart._title = _chart._goods_Name + " Raw Material Received cost ";
                    // Status 1 with type 1, the pair the bar filters use for current stock.
                    return pr.GetKagiList(_chart._goods_ID).Tables[0].Select(" Transaction_Status_ID = 1 and Transaction_Type_ID = 1 ");
            }
            // Unmatched name: empty array.
            return new DataRow[0];
        }

        /// <summary>
        /// Work-in-progress rows, routed like Procurement but without a Pareto case, so Pareto
        /// falls to the default empty array. All WIP fetch methods query through pr.
        /// </summary>
        private DataRow[] WIP()
        {
            switch (_charts)
            {
                case Chart.Charts.Bar:
                    if (Chart.ChartBy.Cumulative_Cost == _chartBy || Chart.ChartBy.Segregated_Cost == _chartBy)
                    {
                        return WIP_BarCost();
                    }
                    else
                    {
                        return WIP_BarQuantity();
                    }
                // Kagi again ignores _chartBy.
                case Chart.Charts.Kagi:
                    return WIP_Kagi();
                case Chart.Charts.Line:
                    if (Chart.ChartBy.Cumulative_Cost == _chartBy || Chart.ChartBy.Segregated_Cost == _chartBy)
                    {
                        return WIP_LineCost();
                    }
                    else
                    {
                        return WIP_LineQuantity();
                    }
                case Chart.Charts.Pie:
                    if (Chart.ChartBy.Cumulative_Cost == _chartBy || Chart.ChartBy.Segregated_Cost == _chartBy)
                    {
                        return WIP_PieCost();
                    }
                    else
                    {
                        return WIP_PieQuantity();
                    }
                // Pareto and other types give an empty array here.
                default:
                    return new DataRow[0];
            }
        }
        /// <summary>
        /// Item routing for work in progress, matching WIP branch for branch; Pareto and unknown
        /// types give 0.
        /// </summary>
        private int WIPItem(int index)
        {
            switch (_charts)
            {
                case Chart.Charts.Bar:
                    if (Chart.ChartBy.Cumulative_Cost == _chartBy || Chart.ChartBy.Segregated_Cost == _chartBy)
                    {
                        return WIP_BarCostItem(index);
                    }
                    else
                    {
                        return WIP_BarQuantityItem(index);
                    }
                case Chart.Charts.Kagi:
                    // Routed here for Kagi in the work-in-progress segment.
                    return WIP_KagiItem(index);
                case Chart.Charts.Line:
                    if (Chart.ChartBy.Cumulative_Cost == _chartBy || Chart.ChartBy.Segregated_Cost == _chartBy)
                    {
                        return WIP_LineCostItem(index);
                    }
                    else
                    {
                        return WIP_LineQuantityItem(index);
                    }
                case Chart.Charts.Pie:
                    if (Chart.ChartBy.Cumulative_Cost == _chartBy || Chart.ChartBy.Segregated_Cost == _chartBy)
                    {
                        return WIP_PieCostItem(index);
                    }
                    else
                    {
                        return WIP_PieQuantityItem(index); ;
                    }
                default:
                    return 0;
            }
        }

        /// <summary>
        /// WIP bars read status columns from the status-by-date rows WIP_BarCost fetched, not a
        /// Cost column: Outgoing_Waste, Outgoing_InProcess, Outgoing_Finished and
        /// Incomming_Expected, each with its own colour. Only these four categories exist for WIP.
        /// </summary>
        private int WIP_BarCostItem(int index)
        {
            if (_is_Segregation)
            {
                // Segregated WIP names; the same strings must appear in WIP_BarCost.
                switch (_chart._chartName)
                {
                    case "WIP_Waste_By_Cost_Segregation":
                        _chart._serial_Color = Color.Red;
                        // Convert.ToInt32 throws InvalidCastException if the column holds DBNull,
                        // so every returned row needs a value in the column read.
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]);
                    case "WIP_WIP_By_Cost_Segregation":
                        _chart._serial_Color = Color.Yellow;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "WIP_Consumed_By_Cost_Segregation":
                        _chart._serial_Color = Color.Black;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Finished"]);
                    case "WIP_In_Transit_By_Cost_Segregation":
                        _chart._serial_Color = Color.Orange;
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Expected"]);
                }
            }
            else
            {
                // Aggregated WIP bar names read the same four columns from all-goods rows.
                switch (_chart._chartName)
                {
                    case "WIP_Waste_By_Cost_Aggregation_Bar":
                        _chart._serial_Color = Color.Red;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]);
                    case "WIP_WIP_By_Cost_Aggregation_Bar":
                        _chart._serial_Color = Color.Yellow;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "WIP_Consumed_By_Cost_Aggregation_Bar":
                        _chart._serial_Color = Color.Black;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Finished"]);
                    case "WIP_In_Transit_By_Cost_Aggregation_Bar":
                        _chart._serial_Color = Color.Orange;
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Expected"]);
                }
            }
            // Unmatched name: 0.
            return 0;
        }
        /// <summary>
        /// Same four columns and colours as WIP_BarCostItem; only the chart names differ, and the
        /// rows also come from the cost status query.
        /// </summary>
        private int WIP_BarQuantityItem(int index)
        {
            if (_is_Segregation)
            {
                // Segregated quantity names for WIP bars.
                switch (_chart._chartName)
                {
                    case "WIP_Waste_By_Quantity_Segregation":
                        _chart._serial_Color = Color.Red;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]);
                    case "WIP_WIP_By_Quantity_Segregation":
                        _chart._serial_Color = Color.Yellow;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "WIP_Consumed_By_Quantity_Segregation":
                        _chart._serial_Color = Color.Black;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Finished"]);
                    case "WIP_In_Transit_By_Quantity_Segregation":
                        _chart._serial_Color = Color.Orange;
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Expected"]);
                }
            }
            else
            {
                // Aggregated quantity names for WIP bars.
                switch (_chart._chartName)
                {
                    case "WIP_Waste_By_Quantity_Aggregation_Bar":
                        _chart._serial_Color = Color.Red;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]);
                    case "WIP_WIP_By_Quantity_Aggregation_Bar":
                        _chart._serial_Color = Color.Yellow;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "WIP_Consumed_By_Quantity_Aggregation_Bar":
                        _chart._serial_Color = Color.Black;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Finished"]);
                    case "WIP_In_Transit_By_Quantity_Aggregation_Bar":
                        _chart._serial_Color = Color.Orange;
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Expected"]);
                }
            }
            // Unmatched name: 0.
            return 0;
        }

        /// <summary>
        /// One line name per view. The value is current work in process as Incomming_Current −
        /// Outgoing_Waste − Outgoing_InProcess, for example 600 − 40 − 100 = 460, drawn red.
        /// </summary>
        private int WIP_LineCostItem(int index)
        {
            if (_is_Segregation)
            {
                // Only WIP_Segregated_Cost_Line_Chart is recognised in the segregated view.
                switch (_chart._chartName)
                {
                    case "WIP_Segregated_Cost_Line_Chart":
                        _chart._serial_Color = Color.Red;
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);

                }
            }
            else
            {
                // The aggregated cumulative line applies the same derivation to the all-goods
                // rows.
                switch (_chart._chartName)
                {
                    case "WIP_Cumulative_Cost_Line_Chart":
                        _chart._serial_Color = Color.Red;
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);

                }
            }
            // Any other name: 0.
            return 0;
        }
        private int WIP_LineQuantityItem(int index)
        {
            return 0;
        }

        /// <summary>
        /// WIP pie slices in the aggregated view only. Unlike the raw-material pie, every case sets
        /// a colour and the fallback is 0 rather than 40.
        /// </summary>
        private int WIP_PieCostItem(int index)
        {
            if (!_is_Segregation)
            {
                // Four aggregated pie names reading the same columns as the WIP bars.
                switch (_chart._chartName)
                {
                    case "WIP_Waste_By_Cost_Aggregation_Pie":
                        _chart._serial_Color = Color.Red;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]);
                    case "WIP_WIP_By_Cost_Aggregation_Pie":
                        _chart._serial_Color = Color.Yellow;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "WIP_Consumed_By_Cost_Aggregation_Pie":
                        _chart._serial_Color = Color.Black;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Finished"]);
                    case "WIP_In_Transit_By_Cost_Aggregation_Pie":
                        _chart._serial_Color = Color.Orange;
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Expected"]);
                }
            }
            // Segregation or an unmatched name: 0.
            return 0;
        }
        /// <summary>
        /// Quantity version with identical columns, colours and fallback.
        /// </summary>
        private int WIP_PieQuantityItem(int index)
        {
            if (!_is_Segregation)
            {
                switch (_chart._chartName)
                {
                    case "WIP_Waste_By_Quantity_Aggregation_Pie":
                        _chart._serial_Color = Color.Red;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]);
                    case "WIP_WIP_By_Quantity_Aggregation_Pie":
                        _chart._serial_Color = Color.Yellow;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "WIP_Consumed_By_Quantity_Aggregation_Pie":
                        _chart._serial_Color = Color.Black;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Finished"]);
                    case "WIP_In_Transit_By_Quantity_Aggregation_Pie":
                        _chart._serial_Color = Color.Orange;
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Expected"]);
                }
            }
            // Segregation or an unmatched name: 0.
            return 0;
        }

        private int WIP_KagiItem(int index)
        {
            return 0;
        }

        /// <summary>
        /// Work-in-progress bars by cost return all rows of the raw-material status-by-date query,
        /// per goods or for all goods; the column chosen in WIP_BarCostItem supplies the category.
        /// No axis format is set here.
        /// </summary>
        private DataRow[] WIP_BarCost()
        {
            if (_is_Segregation)
            {
                // Segregated names; every case fetches the same per-goods rows.
                switch (_chart._chartName)
                {
                    case "WIP_Waste_By_Cost_Segregation":
                        // WIP titles spell out _start_Date and _end_Date rather than using
                        // _period.
                        _chart._title = _chart._goods_Name + " Raw Material waste by cost b/w " + _chart._start_Date + " to " + _chart._end_Date;
                        return pr.RawMaterialStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date,_chart._goods_ID).Tables[0].Select();
                    case "WIP_WIP_By_Cost_Segregation":
                        _chart._title = _chart._goods_Name + " Raw Material in Manufacturing Phase by cost b/w " + _chart._start_Date + " to " + _chart._end_Date;
                        return pr.RawMaterialStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "WIP_Consumed_By_Cost_Segregation":
                        _chart._title = _chart._goods_Name + " a consumed Raw Material to produce goods by cost b/w " + _chart._start_Date + " to " + _chart._end_Date;
                        return pr.RawMaterialStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "WIP_In_Transit_By_Cost_Segregation":
                        _chart._title = _chart._goods_Name + " Raw Material In-Transit by cost b/w " + _chart._start_Date + " to " + _chart._end_Date;
                        return pr.RawMaterialStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                }
            }
            else
            {
                // Aggregated names; every case fetches the same all-goods rows.
                switch (_chart._chartName)
                {
                    case "WIP_Waste_By_Cost_Aggregation_Bar":
                        _chart._title = "Raw Material Waste by cost b/w " + _chart._start_Date + " to " + _chart._end_Date;
                        return pr.RawMaterialStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "WIP_WIP_By_Cost_Aggregation_Bar":
                        _chart._title = "Raw Material in Manufacturing phase by cost b/w " + _chart._start_Date + " to " + _chart._end_Date; ;
                        return pr.RawMaterialStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "WIP_Consumed_By_Cost_Aggregation_Bar":
                        _chart._title = "Raw Material Consumed to produce goods by cost b/w " + _chart._start_Date + " to " + _chart._end_Date; ;
                        return pr.RawMaterialStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "WIP_In_Transit_By_Cost_Aggregation_Bar":
                        _chart._title = "Raw Material In-Transit by cost b/w " + _chart._start_Date + " to " + _chart._end_Date; ;
                        return pr.RawMaterialStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                }
            }
            // Unmatched name: empty array.
            return new DataRow[0];
        }
        /// <summary>
        /// Quantity bars use the same cost status queries as WIP_BarCost; only the titles change.
        /// </summary>
        private DataRow[] WIP_BarQuantity()
        {
            if (_is_Segregation)
            {
                // Segregated quantity names, all returning the per-goods cost status rows.
                switch (_chart._chartName)
                {
                    case "WIP_Waste_By_Quantity_Segregation":
                        _chart._title = _chart._goods_Name + " Raw Material waste by Quantity b/w " + _chart._start_Date + " to " + _chart._end_Date;
                        return pr.RawMaterialStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "WIP_WIP_By_Quantity_Segregation":
                        _chart._title = _chart._goods_Name + " Raw Material in Manufacturing Phase by Quantity b/w " + _chart._start_Date + " to " + _chart._end_Date;
                        return pr.RawMaterialStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "WIP_Consumed_By_Quantity_Segregation":
                        _chart._title = _chart._goods_Name + " Raw Material Consumed during Manufacturing Phase by Quantity b/w " + _chart._start_Date + " to " + _chart._end_Date;
                        return pr.RawMaterialStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "WIP_In_Transit_By_Quantity_Segregation":
                        _chart._title = _chart._goods_Name + " Raw Material In-Transit by Quantity b/w " + _chart._start_Date + " to " + _chart._end_Date;
                        return pr.RawMaterialStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                }
            }
            else
            {
                // Aggregated quantity names, all returning the all-goods cost status rows.
                switch (_chart._chartName)
                {
                    case "WIP_Waste_By_Quantity_Aggregation_Bar":
                        _chart._title = "Raw Material Waste by Quantity b/w " + _chart._start_Date + " to " + _chart._end_Date;
                        return pr.RawMaterialStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "WIP_WIP_By_Quantity_Aggregation_Bar":
                        _chart._title = "Raw Material in Manufacturing Phase by Quantity b/w " + _chart._start_Date + " to " + _chart._end_Date; ;
                        return pr.RawMaterialStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "WIP_Consumed_By_Quantity_Aggregation_Bar":
                        _chart._title = "Raw Material Consumed to produce goods by Quantity b/w " + _chart._start_Date + " to " + _chart._end_Date; ;
                        return pr.RawMaterialStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "WIP_In_Transit_By_Quantity_Aggregation_Bar":
                        _chart._title = "Raw Material In Transit by Quantity b/w " + _chart._start_Date + " to " + _chart._end_Date; ;
                        return pr.RawMaterialStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                }
            }
            // Unmatched name: empty array.
            return new DataRow[0];
        }

        /// <summary>
        /// A single chart name per view. The green set here is replaced by red when
        /// WIP_LineCostItem runs.
        /// </summary>
        private DataRow[] WIP_LineCost()
        {
            if (_is_Segregation)
            {
                // Segregated view: per-goods cost status rows.
                switch (_chart._chartName)
                {
                    case "WIP_Segregated_Cost_Line_Chart":
                        _chart._serial_Color = Color.Green;
                        _chart._title = _chart._goods_Name + " Raw Material inventory cost b/w " + _chart._start_Date + " to " + _chart._end_Date;
                        return pr.RawMaterialStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                }
            }
            else
            {
                // Aggregated view: all-goods cost status rows.
                switch (_chart._chartName)
                {
                    case "WIP_Cumulative_Cost_Line_Chart":
                        _chart._serial_Color = Color.Green;
                        _chart._title = "Raw Material inventory cost b/w " + _chart._start_Date + " to " + _chart._end_Date;
                        return pr.RawMaterialStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                }
            }
            // Unmatched name: empty array.
            return new DataRow[0];
        }
        /// <summary>
        /// Responds to the same cost chart names as WIP_LineCost and returns the same rows, so a
        /// quantity request yields rows only when its name is one of those two cost names.
        /// </summary>
        private DataRow[] WIP_LineQuantity()
        {
            if (_is_Segregation)
            {
                switch (_chart._chartName)
                {
                    case "WIP_Segregated_Cost_Line_Chart":
                        _chart._serial_Color = Color.Green;
                        _chart._title = _chart._goods_Name + " Raw Material inventory cost b/w " + _chart._start_Date + " to " + _chart._end_Date;
                        return pr.RawMaterialStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                }
            }
            else
            {
                switch (_chart._chartName)
                {
                    case "WIP_Cumulative_Cost_Line_Chart":
                        _chart._serial_Color = Color.Green;
                        _chart._title = "Raw Material inventory cost b/w " + _chart._start_Date + " to " + _chart._end_Date;
                        return pr.RawMaterialStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                }
            }
            // Unmatched name: empty array.
            return new DataRow[0];
        }

        /// <summary>
        /// Aggregated WIP pies use RMAggCostOnDate over the range; the titles name only the start
        /// date although the query spans both dates.
        /// </summary>
        private DataRow[] WIP_PieCost()
        {
            if (!_is_Segregation)
            {
                // Four names, one query; only the title differs.
                switch (_chart._chartName)
                {
                    case "WIP_Waste_By_Cost_Aggregation_Pie":
                        _chart._title = " Raw Material waste by cost at " + _chart._start_Date;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "WIP_WIP_By_Cost_Aggregation_Pie":
                        _chart._title = " Raw Material in Manufacturing Phae by cost at " + _chart._start_Date;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "WIP_Consumed_By_Cost_Aggregation_Pie":
                        _chart._title = " Raw Material Consumed to produce goods by cost at " + _chart._start_Date;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "WIP_In_Transit_By_Cost_Aggregation_Pie":
                        _chart._title = " Raw Material In-Transit by cost at " + _chart._start_Date;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                }
            }
            // Segregation or an unmatched name: empty array.
            return new DataRow[0];
        }
        /// <summary>
        /// Quantity pies use the same aggregate rows as the cost pies.
        /// </summary>
        private DataRow[] WIP_PieQuantity()
        {
            if (!_is_Segregation)
            {
                switch (_chart._chartName)
                {
                    case "WIP_Waste_By_Quantity_Aggregation_Pie":
                        _chart._title = " Raw Material waste by Quantity at " + _chart._start_Date;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "WIP_WIP_By_Quantity_Aggregation_Pie":
                        _chart._title = " Raw Material in Manufacturing Phae by Quantity at " + _chart._start_Date;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "WIP_Consumed_By_Quantity_Aggregation_Pie":
                        _chart._title = " Raw Material Consumed to produce goods by Quantity at " + _chart._start_Date;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "WIP_In_Transit_By_Quantity_Aggregation_Pie":
                        _chart._title = " Raw Material In-Transit by Quantity at " + _chart._start_Date;
                        return pr.RMAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();

                }
            }
            // Segregation or an unmatched name: empty array.
            return new DataRow[0];
        }

        /// <summary>
        /// Returns the Kagi list for the goods id without a status filter and without setting an
        /// axis format, unlike the raw-material and warehouse Kagi methods.
        /// </summary>
        private DataRow[] WIP_Kagi()
        {
            switch (_chart._chartName)
            {
                case "WIP_Rates":
                    _chart._title = _chart._goods_Name + " Raw Material inventory cost b/w " + _chart._start_Date + " to " + _chart._end_Date;
                    return pr.GetKagiList(_chart._goods_ID).Tables[0].Select();
            }
            // Unmatched name: empty array.
            return new DataRow[0];
        }

        /// <summary>
        /// Finished-goods rows through war, covering all five chart types with the same
        /// cost/quantity rule as the other segments.
        /// </summary>
        private DataRow[] Warehouse()
        {
            switch (_charts)
            {
                case Chart.Charts.Bar:
                    if (Chart.ChartBy.Segregated_Cost == _chartBy || Chart.ChartBy.Cumulative_Cost == _chartBy)
                    {
                        return FG_BarCost();
                    }
                    else
                    {
                        return FG_BarQuantity();
                    }
                // Kagi ignores _chartBy here too.
                case Chart.Charts.Kagi:
                    return FG_Kagi();
                case Chart.Charts.Line:
                    if (Chart.ChartBy.Cumulative_Cost == _chartBy || Chart.ChartBy.Segregated_Cost == _chartBy)
                    {
                        return FG_LineCost();
                    }
                    else
                    {
                        return FG_LineQuantity();
                    }
                case Chart.Charts.Pie:
                    if (Chart.ChartBy.Cumulative_Cost == _chartBy || Chart.ChartBy.Segregated_Cost == _chartBy)
                    {
                        return FG_PieCost();
                    }
                    else
                    {
                        return FG_PieQuantity();
                    }
                // Only this segment and procurement have a Pareto branch.
                case Chart.Charts.Pareto:
                    if (Chart.ChartBy.Cumulative_Cost == _chartBy || Chart.ChartBy.Segregated_Cost == _chartBy)
                    {
                        return FG_ParetoCost();
                    }
                    else
                    {
                        return FG_ParetoQuantity();
                    }
                // Other chart types: empty array.
                default:
                    return new DataRow[0];
            }
        }
        /// <summary>
        /// Item routing that mirrors Warehouse branch for branch.
        /// </summary>
        private int WarehouseItem(int index)
        {
            switch (_charts)
            {
                case Chart.Charts.Bar:
                    if (Chart.ChartBy.Cumulative_Cost == _chartBy || Chart.ChartBy.Segregated_Cost == _chartBy)
                    {
                        return FG_BarCostItem(index);
                    }
                    else
                    {
                        return FG_BarQuantityItem(index);
                    }
                case Chart.Charts.Kagi:
                    return FG_KagiItem(index);
                case Chart.Charts.Line:
                    if (Chart.ChartBy.Cumulative_Cost == _chartBy || Chart.ChartBy.Segregated_Cost == _chartBy)
                    {
                        return FG_LineCostItem(index);
                    }
                    else
                    {
                        return FG_LineQuantityItem(index);
                    }
                case Chart.Charts.Pie:
                    if (Chart.ChartBy.Cumulative_Cost == _chartBy || Chart.ChartBy.Segregated_Cost == _chartBy)
                    {
                        return FG_PieCostItem(index);
                    }
                    else
                    {
                        return FG_PieQuantityItem(index);
                    }
                case Chart.Charts.Pareto:
                    if (Chart.ChartBy.Cumulative_Cost == _chartBy || Chart.ChartBy.Segregated_Cost == _chartBy)
                    {
                        return FG_ParetoCostItem(index);
                    }
                    else
                    {
                        return FG_ParetoQuantityItem(index);
                    }
                // Other chart types: 0.
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Finished-goods bar values from the Cost column, extending the raw-material categories
        /// with sales return, sales, gross profit and net profit. Those four share dark blue with
        /// the reserved category, so they are not told apart by colour.
        /// </summary>
        private int FG_BarCostItem(int index)
        {
            if (_is_Segregation)
            {
                // Segregated finished-goods bar names, matched against FG_BarCost.
                switch (_chart._chartName)
                {
                    case "FG_Waste_By_Cost_Segregation":
                        _chart._serial_Color = Color.Red;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                    case "FG_WIP_By_Cost_Segregation":
                        _chart._serial_Color = Color.Yellow;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                    case "FG_Consumed_By_Cost_Segregation":
                        _chart._serial_Color = Color.Black;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                    case "FG_In_Transit_By_Cost_Segregation":
                        _chart._serial_Color = Color.Orange;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                    case "FG_Current_By_Cost_Segregation":
                        _chart._serial_Color = Color.Green;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                    case "FG_Current_Minus_Reserved_By_Cost_Segregation":
                        _chart._serial_Color = Color.GreenYellow;
                        // Reservation rows (type 2) are negated as for raw material: a receipt of
                        // 300 and a reservation of 90 give 300 and −90.
                        return Convert.ToInt32(_chart.rows[index]["Cost"]) * (Convert.ToInt32(_chart.rows[index]["Transaction_Type_ID"]) == 2 ? -1 : 1);
                    case "FG_Reserved_By_Cost_Segregation":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                    case "FG_Sales_Return_By_Cost_Segregation":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                    case "FG_Sales_By_Cost_Segregation":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                    case "FG_Gross_Profit_Segregation":
                        _chart._serial_Color = Color.DarkBlue;
                        // Segregated gross and net profit plot the Cost column unchanged.
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                    case "FG_Net_Profit_Segregation":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                }
            }
            else
            {
                // Aggregated names end in _Aggregation_Bar; profit names here derive a difference
                // instead of reading Cost alone.
                switch (_chart._chartName)
                {
                    case "FG_Waste_By_Cost_Aggregation_Bar":
                        _chart._serial_Color = Color.Red;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                    case "FG_WIP_By_Cost_Aggregation_Bar":
                        _chart._serial_Color = Color.Yellow;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                    case "FG_Consumed_By_Cost_Aggregation_Bar":
                        _chart._serial_Color = Color.Black;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                    case "FG_In_Transit_By_Cost_Aggregation_Bar":
                        _chart._serial_Color = Color.Orange;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                    case "FG_Current_By_Cost_Aggregation_Bar":
                        _chart._serial_Color = Color.Green;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                    case "FG_Current_Minus_Reserved_By_Cost_Aggregation_Bar":
                        _chart._serial_Color = Color.GreenYellow;
                        // Same sign flip on all-goods rows.
                        return Convert.ToInt32(_chart.rows[index]["Cost"]) * (Convert.ToInt32(_chart.rows[index]["Transaction_Type_ID"]) == 2 ? -1 : 1);
                    case "FG_Reserved_By_Cost_Aggregation_Bar":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                    case "FG_Sales_Return_By_Cost_Aggregation_Bar":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                    case "FG_Sales_By_Cost_Aggregation_Bar":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Cost"]);
                    case "FG_Gross_Profit_Aggregation_Bar":
                        _chart._serial_Color = Color.DarkBlue;
                        // Aggregated profit is Cost minus Current_Cost per row: a sale with Cost
                        // 900 and Current_Cost 700 gives 200. The rows must therefore include a
                        // Current_Cost column, or the indexer throws.
                        return (Convert.ToInt32(_chart.rows[index]["Cost"])) - Convert.ToInt32(_chart.rows[index]["Current_Cost"]);
                    case "FG_Net_Profit_Aggregation_Bar":
                        _chart._serial_Color = Color.DarkBlue;
                        // Net profit uses the same subtraction as gross profit.
                        return (Convert.ToInt32(_chart.rows[index]["Cost"])) - Convert.ToInt32(_chart.rows[index]["Current_Cost"]);
                }
            }
            // Unmatched name: 0.
            return 0;
        }
        /// <summary>
        /// Quantity bars from the Unit column; there are no profit names for quantity. An unmatched
        /// name shows a modal message box on every call, so once per index requested, before
        /// returning 0.
        /// </summary>
        private int FG_BarQuantityItem(int index)
        {
            if (_is_Segregation)
            {
                // Segregated quantity names for finished goods.
                switch (_chart._chartName)
                {
                    case "FG_Waste_By_Quantity_Segregation":
                        _chart._serial_Color = Color.Red;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                    case "FG_WIP_By_Quantity_Segregation":
                        _chart._serial_Color = Color.Yellow;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                    case "FG_Consumed_By_Quantity_Segregation":
                        _chart._serial_Color = Color.Black;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                    case "FG_In_Transit_By_Quantity_Segregation":
                        _chart._serial_Color = Color.Orange;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                    case "FG_Current_By_Quantity_Segregation":
                        _chart._serial_Color = Color.Green;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                    case "FG_Current_Minus_Reserved_By_Quantity_Segregation":
                        _chart._serial_Color = Color.GreenYellow;
                        // Reserved units negated: 40 received and 15 reserved give 40 and −15.
                        return Convert.ToInt32(_chart.rows[index]["Unit"]) * (Convert.ToInt32(_chart.rows[index]["Transaction_Type_ID"]) == 2 ? -1 : 1);
                    case "FG_Reserved_By_Quantity_Segregation":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                    case "FG_Sales_Return_By_Quantity_Segregation":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                    case "FG_Sales_By_Quantity_Segregation":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                }
            }
            else
            {
                // Aggregated quantity names for finished goods.
                switch (_chart._chartName)
                {
                    case "FG_Waste_By_Quantity_Aggregation_Bar":
                        _chart._serial_Color = Color.Red;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                    case "FG_WIP_By_Quantity_Aggregation_Bar":
                        _chart._serial_Color = Color.Yellow;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                    case "FG_Consumed_By_Quantity_Aggregation_Bar":
                        _chart._serial_Color = Color.Black;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                    case "FG_In_Transit_By_Quantity_Aggregation_Bar":
                        _chart._serial_Color = Color.Orange;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                    case "FG_Current_By_Quantity_Aggregation_Bar":
                        _chart._serial_Color = Color.Green;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                    case "FG_Current_Minus_Reserved_By_Quantity_Aggregation_Bar":
                        _chart._serial_Color = Color.GreenYellow;
                        // Same sign rule on all-goods rows.
                        return Convert.ToInt32(_chart.rows[index]["Unit"]) * (Convert.ToInt32(_chart.rows[index]["Transaction_Type_ID"]) == 2 ? -1 : 1);
                    case "FG_Reserved_By_Quantity_Aggregation_Bar":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                    case "FG_Sales_Return_By_Quantity_Aggregation_Bar":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                    case "FG_Sales_By_Quantity_Aggregation_Bar":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Unit"]);
                }
            }
            // Placed after both switches, so it runs only when neither branch matched.
            MessageBox.Show(_chart._chartName);
            return 0;
        }
        /// <summary>
        /// Finished-goods line values from status-by-date rows, adding sold and profit columns to
        /// the raw-material set. Several categories combine columns.
        /// </summary>
        private int FG_LineCostItem(int index)
        {
            if (_is_Segregation)
            {
                // Each segregated case also sets its colour.
                switch (_chart._chartName)
                {
                    case "FG_Waste_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.Red;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]);
                    case "FG_WIP_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.Yellow;
                        // The segregated WIP line reads Outgoing_Finished.
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Finished"]);
                    case "FG_Consumed_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.Black;
                        // Consumed: Outgoing_Finished − Outgoing_InProcess, for example 400 − 150
                        // = 250.
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Finished"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "FG_In_Transit_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.Orange;
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Expected"]);
                    case "FG_Current_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.Green;
                        // Current: 1000 − 50 − 200 = 750 from incoming current, waste and in
                        // process.
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]); ;
                    case "FG_Current_Minus_Reserved_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.GreenYellow;
                        // Current minus reserved: 750 − 100 = 650.
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                    case "FG_Reserved_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                    case "FG_Sales_Return_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        // Sales return reads Incomming_Sold; the sales case below reads
                        // Outgoing_Sold.
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Sold"]);
                    case "FG_Sales_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Sold"]);
                    case "FG_Gross_Profit_Segregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        // Gross and net profit both read the Gross_Profit column.
                        return Convert.ToInt32(_chart.rows[index]["Gross_Profit"]);
                    case "FG_Net_Profit_Segregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Gross_Profit"]);
                }
            }
            else
            {
                // Aggregated names set no colour except the cumulative one.
                switch (_chart._chartName)
                {
                    case "FG_Cumulative_Cost_Line_Chart":
                        _chart._serial_Color = Color.Red;
                        // The cumulative cost line plots Outgoing_Waste in red.
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]);
                    case "FG_Waste_By_Cost_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]);
                    case "FG_WIP_By_Cost_Aggregation_Line":
                        // Aggregated WIP and consumed use the same subtraction: 400 − 150 = 250.
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Finished"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "FG_Consumed_By_Cost_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Finished"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "FG_In_Transit_By_Cost_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Expected"]);
                    case "FG_Current_By_Cost_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "FG_Current_Minus_Reserved_By_Cost_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                    case "FG_Reserved_By_Cost_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                    case "FG_Sales_Return_By_Cost_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Sold"]);
                    case "FG_Sales_By_Cost_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Sold"]);
                    case "FG_Gross_Profit_Aggregation_Line":
                        // Gross and net profit again both read Gross_Profit.
                        return Convert.ToInt32(_chart.rows[index]["Gross_Profit"]);
                    case "FG_Net_Profit_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Gross_Profit"]);
                }
            }
            // Unmatched name: 0.
            return 0;
        }
        /// <summary>
        /// Quantity line values with the column mapping of FG_LineCostItem, without the profit
        /// cases.
        /// </summary>
        private int FG_LineQuantityItem(int index)
        {
            if (_is_Segregation)
            {
                switch (_chart._chartName)
                {
                    case "FG_Waste_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.Red;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]);
                    case "FG_WIP_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.Yellow;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Finished"]);
                    case "FG_Consumed_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.Black;
                        // Consumed units: 40 finished − 15 in process = 25.
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Finished"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "FG_In_Transit_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.Orange;
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Expected"]);
                    case "FG_Current_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.Green;
                        // Current units: 80 − 5 − 20 = 55.
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "FG_Current_Minus_Reserved_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.GreenYellow;
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                    case "FG_Reserved_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                    case "FG_Sales_Return_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Sold"]);
                    case "FG_Sales_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Sold"]);
                    // Falls through to the shared return 0.
                    default:
                        break;
                }
            }
            else
            {
                // Aggregated quantity names set a colour only for the cumulative chart.
                switch (_chart._chartName)
                {
                    case "FG_Cumulative_Quantity_Line_Chart":
                        _chart._serial_Color = Color.Red;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]);
                    case "FG_Waste_By_Quantity_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]);
                    case "FG_WIP_By_Quantity_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Finished"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "FG_Consumed_By_Quantity_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Finished"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "FG_In_Transit_By_Quantity_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Expected"]);
                    case "FG_Current_By_Quantity_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "FG_Current_Minus_Reserved_By_Quantity_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                    case "FG_Reserved_By_Quantity_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                    case "FG_Sales_Return_By_Quantity_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Sold"]);
                    case "FG_Sales_By_Quantity_Aggregation_Line":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Sold"]);
                }
            }
            // Unmatched name: 0.
            return 0;
        }

        /// <summary>
        /// For pie charts label for only current and reserved material is mandetory.
        /// </summary>
        private int FG_PieCostItem(int index)
        {
            // Finished-goods cost slices read Incomming_InProcess where the raw-material versions
            // read Outgoing_InProcess, both for the WIP slice and inside the current-stock
            // derivation: 1000 − 50 − 200 = 750 with Incomming_InProcess 200. The rows from
            // FGAggCostOnDate must carry that column.
            if (!_is_Segregation)
            {
                switch (_chart._chartName)
                {
                    case "FG_Waste_By_Cost_Aggregation_Pie":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]);
                    case "FG_WIP_By_Cost_Aggregation_Pie":
                        return Convert.ToInt32(_chart.rows[index]["Incomming_InProcess"]);
                    case "FG_Consumed_By_Cost_Aggregation_Pie":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Finished"]);
                    case "FG_In_Transit_By_Cost_Aggregation_Pie":
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Expected"]);
                    case "FG_Current_By_Cost_Aggregation_Pie":
                        _chart._serial_Color = Color.Green;
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Incomming_InProcess"]);
                    case "FG_Current_Minus_Reserved_By_Cost_Aggregation_Pie":
                        _chart._serial_Color = Color.GreenYellow;
                        // Current minus reserved: 750 − 100 = 650, again using
                        // Incomming_InProcess.
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Incomming_InProcess"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                    case "FG_Reserved_By_Cost_Aggregation_Pie":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                        case "FG_Sales_Return_By_Cost_Aggregation_Pie":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Sold"]);
                    case "FG_Sales_By_Cost_Aggregation_Pie":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Sold"]);
                    case "FG_Gross_Profit_Aggregation_Pie":
                        _chart._serial_Color = Color.DarkBlue;
                        // Gross and net profit slices both read Gross_Profit.
                        return Convert.ToInt32(_chart.rows[index]["Gross_Profit"]);
                    case "FG_Net_Profit_Aggregation_Pie":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Gross_Profit"]);
                }
            }
            // Fallback 40 for segregation or an unmatched name.
            return 40;
        }
        /// <summary>
        /// Quantity slices read Outgoing_InProcess rather than the Incomming_InProcess used by the
        /// cost slices; there are no profit cases, and the fallback is 100.
        /// </summary>
        private int FG_PieQuantityItem(int index)
        {
            if (!_is_Segregation)
            {
                switch (_chart._chartName)
                {
                    case "FG_Waste_By_Quantity_Aggregation_Pie":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]);
                    case "FG_WIP_By_Quantity_Aggregation_Pie":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "FG_Consumed_By_Quantity_Aggregation_Pie":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Finished"]);
                    case "FG_In_Transit_By_Quantity_Aggregation_Pie":
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Expected"]);
                    case "FG_Current_By_Quantity_Aggregation_Pie":
                        _chart._serial_Color = Color.Green;
                        // Current units: 80 − 5 − 20 = 55.
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "FG_Current_Minus_Reserved_By_Quantity_Aggregation_Pie":
                        _chart._serial_Color = Color.GreenYellow;
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                    case "FG_Reserved_By_Quantity_Aggregation_Pie":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                    case "FG_Sales_Return_By_Quantity_Aggregation_Pie":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Sold"]);
                    case "FG_Sales_By_Quantity_Aggregation_Pie":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Sold"]);

                }
            }
            // Fallback 100.
            return 100;
        }
        /// <summary>
        /// Same mapping as FG_PieCostItem, including Incomming_InProcess and the fallback of 40.
        /// </summary>
        private int FG_ParetoCostItem(int index)
        {
            if (!_is_Segregation)
            {
                switch (_chart._chartName)
                {
                    case "FG_Waste_By_Cost_Aggregation_Pareto":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]);
                    case "FG_WIP_By_Cost_Aggregation_Pareto":
                        return Convert.ToInt32(_chart.rows[index]["Incomming_InProcess"]);
                    case "FG_Consumed_By_Cost_Aggregation_Pareto":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Finished"]);
                    case "FG_In_Transit_By_Cost_Aggregation_Pareto":
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Expected"]);
                    case "FG_Current_By_Cost_Aggregation_Pareto":
                        _chart._serial_Color = Color.Green;
                        // Current: 1000 − 50 − 200 = 750 with Incomming_InProcess.
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Incomming_InProcess"]);
                    case "FG_Current_Minus_Reserved_By_Cost_Aggregation_Pareto":
                        _chart._serial_Color = Color.GreenYellow;
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Incomming_InProcess"])  - Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                    case "FG_Reserved_By_Cost_Aggregation_Pareto":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                    case "FG_Sales_Return_By_Cost_Aggregation_Pareto":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Sold"]);
                    case "FG_Sales_By_Cost_Aggregation_Pareto":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Sold"]);
                    case "FG_Gross_Profit_Aggregation_Pareto":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Gross_Profit"]);
                    case "FG_Net_Profit_Aggregation_Pareto":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Gross_Profit"]);
                }
            }
            // Fallback 40.
            return 40;
        }
        /// <summary>
        /// Mapping of FG_PieQuantityItem with Outgoing_InProcess and fallback 100.
        /// </summary>
        private int FG_ParetoQuantityItem(int index)
        {
            if (!_is_Segregation)
            {
                switch (_chart._chartName)
                {
                    case "FG_Waste_By_Quantity_Aggregation_Pareto":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]);
                    case "FG_WIP_By_Quantity_Aggregation_Pareto":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "FG_Consumed_By_Quantity_Aggregation_Pareto":
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Finished"]);
                    case "FG_In_Transit_By_Quantity_Aggregation_Pareto":
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Expected"]);
                    case "FG_Current_By_Quantity_Aggregation_Pareto":
                        _chart._serial_Color = Color.Green;
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]);
                    case "FG_Current_Minus_Reserved_By_Quantity_Aggregation_Pareto":
                        _chart._serial_Color = Color.GreenYellow;
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Current"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Waste"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_InProcess"]) - Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                    case "FG_Reserved_By_Quantity_Aggregation_Pareto":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Expected"]);
                    case "FG_Sales_Return_By_Quantity_Aggregation_Pareto":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Incomming_Sold"]);
                    case "FG_Sales_By_Quantity_Aggregation_Pareto":
                        _chart._serial_Color = Color.DarkBlue;
                        return Convert.ToInt32(_chart.rows[index]["Outgoing_Sold"]);
                }
            }
            // Fallback 100.
            return 100;
        }
        private int FG_KagiItem(int index)
        {
            return 0;
        }

        /// <summary>
        /// Finished-goods bars by cost through war. Segregated filters test type and status only,
        /// while aggregated filters add Is_Raw_Material = false to keep only finished goods.
        /// </summary>
        private DataRow[] FG_BarCost()
        {
            _chart.chart1.ChartAreas[0].AxisY.LabelStyle.Format = "C0";
            if (_is_Segregation)
            {
                // Segregated names, each running the per-goods day query.
                switch (_chart._chartName)
                {
                    case "FG_Waste_By_Cost_Segregation":
                        _chart._title = _chart._goods_Name + " Finished Goods waste by cost " + _chart._period;
                        // Type 2 with status 6, the waste pair.
                        return war.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 6 ");
                    case "FG_WIP_By_Cost_Segregation":
                        _chart._title = _chart._goods_Name + " Finished Goods in Manufacturing Phase by cost " + _chart._period;
                        // Finished-goods WIP uses type 1 with status 3, whereas the raw-material
                        // WIP filter uses type 2.
                        return war.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 3 ");
                    case "FG_Consumed_By_Cost_Segregation":
                        _chart._title = _chart._goods_Name + " a consumed Finished Goods to produce goods by cost " + _chart._period;
                        return war.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 2 ");
                    case "FG_In_Transit_By_Cost_Segregation":
                        _chart._title = _chart._goods_Name + " Finished Goods In-Transit by cost " + _chart._period;
                        return war.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 2 ");
                    case "FG_Current_By_Cost_Segregation":
                        _chart._title = _chart._goods_Name + " Finished Goods current stock by cost " + _chart._period;
                        return war.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 1 ");
                    case "FG_Current_Minus_Reserved_By_Cost_Segregation":
                        _chart._title = _chart._goods_Name + " Finished Goods current - Reserve by cost " + _chart._period;
                        // Receipts or reservations, signed later by FG_BarCostItem.
                        return war.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" (Transaction_Type_ID = 1 and Transaction_Status_ID = 1 or Transaction_Type_ID = 2 and Transaction_Status_ID = 2) ");
                    case "FG_Reserved_By_Cost_Segregation":
                        _chart._title = _chart._goods_Name + " Finished Goods Reserve by cost " + _chart._period;
                        return war.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 2 ");
                    case "FG_Sales_Return_By_Cost_Segregation":
                        _chart._title = _chart._goods_Name + " Finished Goods sales Return by cost " + _chart._period;
                        // Sales return: type 1 with status 4; sales (next case) is type 2 with
                        // status 4.
                        return war.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 4 ");
                    case "FG_Sales_By_Cost_Segregation":
                        _chart._title = _chart._goods_Name + " Finished Goods sales by cost " + _chart._period;
                        return war.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 4 ");
                    case "FG_Gross_Profit_Segregation":
                        _chart._title = _chart._goods_Name + " Finished Goods sales by cost " + _chart._period;
                        // Gross and net profit fetch the sales rows (type 2, status 4); the
                        // segregated Item method plots their Cost.
                        return war.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 4 ");
                    case "FG_Net_Profit_Segregation":
                        _chart._title = _chart._goods_Name + " Finished Goods sales by cost " + _chart._period;
                        return war.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 4 ");
                }
            }
            else
            {
                // Aggregated names, each running the all-goods day query.
                switch (_chart._chartName)
                {
                    case "FG_Waste_By_Cost_Aggregation_Bar":
                        _chart._title = "Finished Goods Waste by cost " + _chart._period;
                        // Is_Raw_Material = false drops raw-material rows from the all-goods day
                        // query.
                        return war.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 6 and Is_Raw_Material = false ");
                    case "FG_WIP_By_Cost_Aggregation_Bar":
                        _chart._title = "Finished Goods in Manufacturing phase by cost " + _chart._period;
                        return war.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 3 and Is_Raw_Material = false");
                    case "FG_Consumed_By_Cost_Aggregation_Bar":
                        _chart._title = "Finished Goods Consumed to produce goods by cost " + _chart._period;
                        return war.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 2 and Is_Raw_Material = false");
                    case "FG_In_Transit_By_Cost_Aggregation_Bar":
                        _chart._title = "Finished Goods In-Transit by cost " + _chart._period;
                        return war.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 2 and Is_Raw_Material = false");
                    case "FG_Current_By_Cost_Aggregation_Bar":
                        _chart._title = "Finished Goods Current by cost " + _chart._period;
                        return war.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 1 and Is_Raw_Material = false");
                    case "FG_Current_Minus_Reserved_By_Cost_Aggregation_Bar":
                        _chart._title = "Finished Goods Current - Reserve  by cost " + _chart._period;
                        return war.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" (Transaction_Type_ID = 1 and Transaction_Status_ID = 1 or Transaction_Type_ID = 2 and Transaction_Status_ID = 2) and Is_Raw_Material = false");
                    case "FG_Reserved_By_Cost_Aggregation_Bar":
                        _chart._title = "Finished Goods Reserve by cost " + _chart._period;
                        return war.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 2 and Is_Raw_Material = false");
                    case "FG_Sales_Return_By_Cost_Aggregation_Bar":
                        _chart._title = "Finished Goods Sales Return by cost " + _chart._period;
                        return war.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 4 and Is_Raw_Material = false");
                    case "FG_Sales_By_Cost_Aggregation_Bar":
                        _chart._title = "Finished Goods Sales by cost " + _chart._period;
                        return war.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 4 and Is_Raw_Material = false");
                    case "FG_Gross_Profit_Aggregation_Bar":
                        _chart._title = "Finished Goods Gross Profit " + _chart._period;
                        // Profit bars: sales rows whose Cost and Current_Cost FG_BarCostItem
                        // subtracts.
                        return war.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 4 and Is_Raw_Material = false");
                    case "FG_Net_Profit_Aggregation_Bar":
                        _chart._title = "Finished Goods Net Profit " + _chart._period;
                        return war.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 4 and Is_Raw_Material = false");
                }
            }
            // Unmatched name: modal message naming the chart, then an empty array.
            MessageBox.Show("not done " + _chart._chartName);
            return new DataRow[0];
        }
        /// <summary>
        /// Quantity bars: every filter, segregated ones included, excludes raw material. There are
        /// no profit names here.
        /// </summary>
        private DataRow[] FG_BarQuantity()
        {
            _chart.chart1.ChartAreas[0].AxisY.LabelStyle.Format = "N0";
            if (_is_Segregation)
            {
                // Segregated quantity names, per-goods day query.
                switch (_chart._chartName)
                {
                    case "FG_Waste_By_Quantity_Segregation":
                        _chart._title = _chart._goods_Name + " Finished Goods waste by Quantity " + _chart._period;
                        return war.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 6 and Is_Raw_Material = false");
                    case "FG_WIP_By_Quantity_Segregation":
                        _chart._title = _chart._goods_Name + " Finished Goods in Manufacturing Phase by Quantity " + _chart._period;
                        return war.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 3 and Is_Raw_Material = false");
                    case "FG_Consumed_By_Quantity_Segregation":
                        _chart._title = _chart._goods_Name + " Finished Goods Consumed during Manufacturing Phase by Quantity " + _chart._period;
                        return war.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 2 and Is_Raw_Material = false");
                    case "FG_In_Transit_By_Quantity_Segregation":
                        _chart._title = _chart._goods_Name + " Finished Goods In-Transit by Quantity " + _chart._period;
                        return war.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 2 and Is_Raw_Material = false");
                    case "FG_Current_By_Quantity_Segregation":
                        _chart._title = _chart._goods_Name + " Finished Goods current stock by Quantity " + _chart._period;
                        return war.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 1 and Is_Raw_Material = false ");
                    case "FG_Current_Minus_Reserved_By_Quantity_Segregation":
                        _chart._title = _chart._goods_Name + " Finished Goods current - Reserve by Quantity " + _chart._period;
                        // Receipts or reservations, signed by FG_BarQuantityItem.
                        return war.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" (Transaction_Type_ID = 1 and Transaction_Status_ID = 1 or Transaction_Type_ID = 2 and Transaction_Status_ID = 2) and Is_Raw_Material = false");
                    case "FG_Reserved_By_Quantity_Segregation":
                        _chart._title = _chart._goods_Name + " Finished Goods Reserve by Quantity " + _chart._period;
                        return war.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 2 and Is_Raw_Material = false");
                    case "FG_Sales_Return_By_Quantity_Segregation":
                        _chart._title = _chart._goods_Name + " Finished Goods Sales Return by Quantity " + _chart._period;
                        return war.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 4 and Is_Raw_Material = false");
                    case "FG_Sales_By_Quantity_Segregation":
                        _chart._title = _chart._goods_Name + " Finished Goods Sales by Quantity " + _chart._period;
                        return war.TransactionCostQuantityByDayGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 4 and Is_Raw_Material = false");
                }
            }
            else
            {
                // Aggregated quantity names, all-goods day query.
                switch (_chart._chartName)
                {
                    case "FG_Waste_By_Quantity_Aggregation_Bar":
                        _chart._title = "Finished Goods Waste by Quantity " + _chart._period;
                        return war.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 6 and Is_Raw_Material = false");
                    case "FG_WIP_By_Quantity_Aggregation_Bar":
                        _chart._title = "Finished Goods in Manufacturing Phase by Quantity " + _chart._period;
                        return war.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 3 and Is_Raw_Material = false");
                    case "FG_Consumed_By_Quantity_Aggregation_Bar":
                        _chart._title = "Finished Goods Consumed to produce goods by Quantity " + _chart._period;
                        return war.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 2 and Is_Raw_Material = false");
                    case "FG_In_Transit_By_Quantity_Aggregation_Bar":
                        _chart._title = "Finished Goods In Transit by Quantity " + _chart._period;
                        return war.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 2 and Is_Raw_Material = false");
                    case "FG_Current_By_Quantity_Aggregation_Bar":
                        _chart._title = "Finished Goods Current by Quantity " + _chart._period;
                        return war.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 1 and Is_Raw_Material = false");
                    case "FG_Current_Minus_Reserved_By_Quantity_Aggregation_Bar":
                        _chart._title = "Finished Goods Current - Reserve  by Quantity " + _chart._period;
                        return war.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" (Transaction_Type_ID = 1 and Transaction_Status_ID = 1 or Transaction_Type_ID = 2 and Transaction_Status_ID = 2) and Is_Raw_Material = false");
                    case "FG_Reserved_By_Quantity_Aggregation_Bar":
                        _chart._title = "Finished Goods Reserve by Quantity " + _chart._period;
                        return war.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 2 and Is_Raw_Material = false ");
                    case "FG_Sales_Return_By_Quantity_Aggregation_Bar":
                        _chart._title = "Finished Goods Sales Return by Quantity " + _chart._period;
                        return war.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 1 and Transaction_Status_ID = 4 and Is_Raw_Material = false ");
                    case "FG_Sales_By_Quantity_Aggregation_Bar":
                        _chart._title = "Finished Goods Sales by Quantity " + _chart._period;
                        return war.TransactionCostQuatityByDay(_chart._start_Date, _chart._end_Date).Tables[0].Select(" Transaction_Type_ID = 2 and Transaction_Status_ID = 4 and Is_Raw_Material = false ");
                }
            }
            // The message here carries no chart name.
            MessageBox.Show("not done ");
            return new DataRow[0];
        }

        /// <summary>
        /// Finished-goods cost lines: unfiltered per-goods or all-goods status-by-date rows, with
        /// title and colour per name; FG_LineCostItem picks the columns.
        /// </summary>
        private DataRow[] FG_LineCost()
        {
            _chart.chart1.ChartAreas[0].AxisY.LabelStyle.Format = "C0";
            if (_is_Segregation)
            {
                // Segregated names, all fetching the same per-goods rows.
                switch (_chart._chartName)
                {
                    case "FG_Waste_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.Red;
                        _chart._title = _chart._goods_Name + " Finished Goods Waste cost " + _chart._period;
                        // Per-goods finished-goods cost status by date.
                        return war.FinishedGoodsStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "FG_WIP_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.Yellow;
                        _chart._title = _chart._goods_Name + " Finished Goods In Process cost " + _chart._period;
                        return war.FinishedGoodsStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "FG_Consumed_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.Black;
                        _chart._title = _chart._goods_Name + " Finished Goods Consumed cost " + _chart._period;
                        return war.FinishedGoodsStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "FG_In_Transit_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.Orange;
                        _chart._title = _chart._goods_Name + " Finished Goods In-Transit cost " + _chart._period;
                        return war.FinishedGoodsStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "FG_Current_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.Green;
                        _chart._title = _chart._goods_Name + " Finished Goods Current cost " + _chart._period;
                        return war.FinishedGoodsStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "FG_Current_Minus_Reserved_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.GreenYellow;
                        _chart._title = _chart._goods_Name + " Finished Goods current - Reserved cost " + _chart._period;
                        return war.FinishedGoodsStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "FG_Reserved_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        _chart._title = _chart._goods_Name + " Finished Goods Reserve cost " + _chart._period;
                        return war.FinishedGoodsStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "FG_Sales_Return_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        _chart._title = _chart._goods_Name + " Finished Goods Sales Return cost " + _chart._period;
                        return war.FinishedGoodsStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "FG_Sales_By_Cost_Segregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        _chart._title = _chart._goods_Name + " Finished Goods Sales cost " + _chart._period;
                        return war.FinishedGoodsStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "FG_Gross_Profit_Segregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        _chart._title = _chart._goods_Name + " Finished Goods Gross Profit " + _chart._period;
                        return war.FinishedGoodsStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "FG_Net_Profit_Segregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        _chart._title = _chart._goods_Name + " Finished Goods Net Profit " + _chart._period;
                        return war.FinishedGoodsStatusOnDateCostByGoods(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                }
            }
            else
            {
                // Aggregated names, all fetching the same all-goods rows.
                switch (_chart._chartName)
                {
                    // Green here, replaced by red when FG_LineCostItem reads the cumulative chart.
                    case "FG_Cumulative_Cost_Line_Chart":
                        _chart._serial_Color = Color.Green;
                        _chart._title = "Finished Goods inventory cost " + _chart._period;
                        return war.FinishedGoodsStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Waste_By_Cost_Aggregation_Line":
                        _chart._serial_Color = Color.Red;
                        _chart._title = _chart._goods_Name + " Finished Goods Waste cost " + _chart._period;
                        return war.FinishedGoodsStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_WIP_By_Cost_Aggregation_Line":
                        _chart._serial_Color = Color.Yellow;
                        _chart._title = _chart._goods_Name + " Finished Goods In Process cost " + _chart._period;
                        return war.FinishedGoodsStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Consumed_By_Cost_Aggregation_Line":
                        _chart._serial_Color = Color.Black;
                        _chart._title = _chart._goods_Name + " Finished Goods Consumed cost " + _chart._period;
                        return war.FinishedGoodsStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_In_Transit_By_Cost_Aggregation_Line":
                        _chart._serial_Color = Color.Orange;
                        _chart._title = _chart._goods_Name + " Finished Goods In-Transit cost " + _chart._period;
                        return war.FinishedGoodsStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Current_By_Cost_Aggregation_Line":
                        _chart._serial_Color = Color.Green;
                        _chart._title = _chart._goods_Name + " Finished Goods Current cost " + _chart._period;
                        return war.FinishedGoodsStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Current_Minus_Reserved_By_Cost_Aggregation_Line":
                        _chart._serial_Color = Color.GreenYellow;
                        _chart._title = _chart._goods_Name + " Finished Goods current - Reserved cost " + _chart._period;
                        return war.FinishedGoodsStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Reserved_By_Cost_Aggregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        _chart._title = _chart._goods_Name + " Finished Goods Reserve cost " + _chart._period;
                        return war.FinishedGoodsStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Sales_Return_By_Cost_Aggregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        _chart._title = _chart._goods_Name + " Finished Goods Sales Return cost " + _chart._period;
                        return war.FinishedGoodsStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Sales_By_Cost_Aggregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        _chart._title = _chart._goods_Name + " Finished Goods Sales cost " + _chart._period;
                        return war.FinishedGoodsStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Gross_Profit_Aggregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        _chart._title = _chart._goods_Name + " Finished Goods Gross Profit " + _chart._period;
                        return war.FinishedGoodsStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Net_Profit_Aggregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        _chart._title = _chart._goods_Name + " Finished Goods Net Profit " + _chart._period;
                        return war.FinishedGoodsStatusOnDateCostAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                }
            }
            // Unmatched name: empty array.
            return new DataRow[0];
        }
        /// <summary>
        /// Quantity lines with N0 labels, per goods or for all finished goods.
        /// </summary>
        private DataRow[] FG_LineQuantity()
        {
            _chart.chart1.ChartAreas[0].AxisY.LabelStyle.Format = "N0";
            if (_is_Segregation)
            {
                // Segregated quantity names, all returning the same per-goods rows.
                switch (_chart._chartName)
                {
                    case "FG_Waste_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.Red;
                        _chart._title = _chart._goods_Name + " Finished Goods Waste Quantity " + _chart._period;
                        // FinishedGoodsStatusOnDateByRM takes the goods id.
                        return war.FinishedGoodsStatusOnDateByRM(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "FG_WIP_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.Yellow;
                        _chart._title = _chart._goods_Name + " Finished Goods In Process Quantity " + _chart._period;
                        return war.FinishedGoodsStatusOnDateByRM(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "FG_Consumed_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.Black;
                        _chart._title = _chart._goods_Name + " Finished Goods Consumed Quantity " + _chart._period;
                        return war.FinishedGoodsStatusOnDateByRM(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "FG_In_Transit_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.Orange;
                        _chart._title = _chart._goods_Name + " Finished Goods In-Transit Quantity " + _chart._period;
                        return war.FinishedGoodsStatusOnDateByRM(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "FG_Current_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.Green;
                        _chart._title = _chart._goods_Name + " Finished Goods Current Quantity " + _chart._period;
                        return war.FinishedGoodsStatusOnDateByRM(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "FG_Current_Minus_Reserved_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.GreenYellow;
                        _chart._title = _chart._goods_Name + " Finished Goods current - Reserved Quantity " + _chart._period;
                        return war.FinishedGoodsStatusOnDateByRM(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "FG_Reserved_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        _chart._title = _chart._goods_Name + " Finished Goods Reserve Quantity " + _chart._period;
                        return war.FinishedGoodsStatusOnDateByRM(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "FG_Sales_Return_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        _chart._title = _chart._goods_Name + " Finished Goods Sales Return Quantity " + _chart._period;
                        return war.FinishedGoodsStatusOnDateByRM(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                    case "FG_Sales_By_Quantity_Segregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        _chart._title = _chart._goods_Name + " Finished Goods Sales Quantity " + _chart._period;
                        return war.FinishedGoodsStatusOnDateByRM(_chart._start_Date, _chart._end_Date, _chart._goods_ID).Tables[0].Select();
                }
            }
            else
            {
                // Aggregated quantity names, all returning the same all-goods rows.
                switch (_chart._chartName)
                {
                    case "FG_Cumulative_Quantity_Line_Chart":
                        _chart._serial_Color = Color.Green;
                        _chart._title = "Finished Goods inventory Quantity " + _chart._period;
                        // All finished goods for the date range.
                        return war.FinishedGoodsStatusOnDateQuantitytAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Waste_By_Quantity_Aggregation_Line":
                        _chart._serial_Color = Color.Red;
                        _chart._title = _chart._goods_Name + " Finished Goods Waste Quantity " + _chart._period;
                        return war.FinishedGoodsStatusOnDateQuantitytAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_WIP_By_Quantity_Aggregation_Line":
                        _chart._serial_Color = Color.Yellow;
                        _chart._title = _chart._goods_Name + " Finished Goods In Process Quantity " + _chart._period;
                        return war.FinishedGoodsStatusOnDateQuantitytAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Consumed_By_Quantity_Aggregation_Line":
                        _chart._serial_Color = Color.Black;
                        _chart._title = _chart._goods_Name + " Finished Goods Consumed Quantity " + _chart._period;
                        return war.FinishedGoodsStatusOnDateQuantitytAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_In_Transit_By_Quantity_Aggregation_Line":
                        _chart._serial_Color = Color.Orange;
                        _chart._title = _chart._goods_Name + " Finished Goods In-Transit Quantity " + _chart._period;
                        return war.FinishedGoodsStatusOnDateQuantitytAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Current_By_Quantity_Aggregation_Line":
                        _chart._serial_Color = Color.Green;
                        _chart._title = _chart._goods_Name + " Finished Goods Current Quantity " + _chart._period;
                        return war.FinishedGoodsStatusOnDateQuantitytAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Current_Minus_Reserved_By_Quantity_Aggregation_Line":
                        _chart._serial_Color = Color.GreenYellow;
                        _chart._title = _chart._goods_Name + " Finished Goods current - Reserved Quantity " + _chart._period;
                        return war.FinishedGoodsStatusOnDateQuantitytAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Reserved_By_Quantity_Aggregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        _chart._title = _chart._goods_Name + " Finished Goods Reserve Quantity " + _chart._period;
                        return war.FinishedGoodsStatusOnDateQuantitytAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Sales_Return_By_Quantity_Aggregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        _chart._title = _chart._goods_Name + " Finished Goods Sales Return Quantity " + _chart._period;
                        return war.FinishedGoodsStatusOnDateQuantitytAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Sales_By_Quantity_Aggregation_Line":
                        _chart._serial_Color = Color.DarkBlue;
                        _chart._title = _chart._goods_Name + " Finished Goods Sales Quantity " + _chart._period;
                        return war.FinishedGoodsStatusOnDateQuantitytAll(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                }
            }
            // Unmatched name: empty array.
            return new DataRow[0];
        }

        /// <summary>
        /// Aggregated finished-goods pies from FGAggCostOnDate; each name returns the whole row set
        /// and differs only in title.
        /// </summary>
        private DataRow[] FG_PieCost()
        {
            if (!_is_Segregation)
            {
                switch (_chart._chartName)
                {
                    case "FG_Waste_By_Cost_Aggregation_Pie":
                        _chart._title = " Finished Goods waste by cost " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_WIP_By_Cost_Aggregation_Pie":
                        _chart._title = " Finished Goods in Manufacturing Phae by cost " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Consumed_By_Cost_Aggregation_Pie":
                        _chart._title = " Finished Goods Consumed to produce goods by cost " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_In_Transit_By_Cost_Aggregation_Pie":
                        _chart._title = " Finished Goods In-Transit by cost " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Current_By_Cost_Aggregation_Pie":
                        _chart._title = " Finished Goods Current by cost " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Current_Minus_Reserved_By_Cost_Aggregation_Pie":
                        _chart._title = " Finished Goods current - Reserved by cost " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Reserved_By_Cost_Aggregation_Pie":
                        _chart._title = " Finished Goods Reserve by cost " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Sales_Return_By_Cost_Aggregation_Pie":
                        _chart._title = " Finished Goods Sales Return by cost " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Sales_By_Cost_Aggregation_Pie":
                        // The sales title names the start date instead of the period.
                        _chart._title = " Finished Goods Sales by cost at " + _chart._start_Date;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Gross_Profit_Aggregation_Pie":
                        _chart._title = " Finished Goods Gross Profit " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Net_Profit_Aggregation_Pie":
                        _chart._title = " Finished Goods Sales by cost " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                }
            }
            // Segregation or an unmatched name: empty array.
            return new DataRow[0];
        }
        /// <summary>
        /// Quantity pies fetch the same FGAggCostOnDate rows as the cost pies.
        /// </summary>
        private DataRow[] FG_PieQuantity()
        {
            if (!_is_Segregation)
            {
                switch (_chart._chartName)
                {
                    case "FG_Waste_By_Quantity_Aggregation_Pie":
                        _chart._title = " Finished Goods waste by Quantity " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_WIP_By_Quantity_Aggregation_Pie":
                        _chart._title = " Finished Goods in Manufacturing Phae by Quantity " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Consumed_By_Quantity_Aggregation_Pie":
                        _chart._title = " Finished Goods Consumed to produce goods by Quantity " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_In_Transit_By_Quantity_Aggregation_Pie":
                        _chart._title = " Finished Goods In-Transit by Quantity " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Current_By_Quantity_Aggregation_Pie":
                        _chart._title = " Finished Goods Current by cost " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Current_Minus_Reserved_By_Quantity_Aggregation_Pie":
                        _chart._title = " Finished Goods current - Reserved by cost " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Reserved_By_Quantity_Aggregation_Pie":
                        // The reserved title names the start date instead of the period.
                        _chart._title = " Finished Goods Reserve by cost at " + _chart._start_Date;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Sales_Return_By_Quantity_Aggregation_Pie":
                        _chart._title = " Finished Goods Sales Return by cost " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Sales_By_Quantity_Aggregation_Pie":
                        _chart._title = " Finished Goods Sales by cost " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                }
            }
            // Segregation or an unmatched name: empty array.
            return new DataRow[0];
        }

        /// <summary>
        /// Pareto by cost: the same rows and titles as the cost pie.
        /// </summary>
        private DataRow[] FG_ParetoCost()
        {
            if (!_is_Segregation)
            {
                switch (_chart._chartName)
                {
                    case "FG_Waste_By_Cost_Aggregation_Pareto":
                        _chart._title = " Finished Goods waste by cost " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_WIP_By_Cost_Aggregation_Pareto":
                        _chart._title = " Finished Goods in Manufacturing Phae by cost " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Consumed_By_Cost_Aggregation_Pareto":
                        _chart._title = " Finished Goods Consumed to produce goods by cost " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_In_Transit_By_Cost_Aggregation_Pareto":
                        _chart._title = " Finished Goods In-Transit by cost " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Current_By_Cost_Aggregation_Pareto":
                        _chart._title = " Finished Goods Current by cost " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Current_Minus_Reserved_By_Cost_Aggregation_Pareto":
                        _chart._title = " Finished Goods current - Reserved by cost " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Reserved_By_Cost_Aggregation_Pareto":
                        _chart._title = " Finished Goods Reserve by cost " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Sales_Return_By_Cost_Aggregation_Pareto":
                        _chart._title = " Finished Goods Sales Return by cost " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Sales_By_Cost_Aggregation_Pareto":
                        _chart._title = " Finished Goods Sales by cost at " + _chart._start_Date;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Gross_Profit_Aggregation_Pareto":
                        _chart._title = " Finished Goods Gross Profit " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Net_Profit_Aggregation_Pareto":
                        _chart._title = " Finished Goods Sales by cost " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                }
            }
            // Segregation or an unmatched name: empty array.
            return new DataRow[0];
        }
        /// <summary>
        /// Pareto by quantity: the same rows and titles as the quantity pie.
        /// </summary>
        private DataRow[] FG_ParetoQuantity()
        {
            if (!_is_Segregation)
            {
                switch (_chart._chartName)
                {
                    case "FG_Waste_By_Quantity_Aggregation_Pareto":
                        _chart._title = " Finished Goods waste by Quantity " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_WIP_By_Quantity_Aggregation_Pareto":
                        _chart._title = " Finished Goods in Manufacturing Phae by Quantity " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Consumed_By_Quantity_Aggregation_Pareto":
                        _chart._title = " Finished Goods Consumed to produce goods by Quantity " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_In_Transit_By_Quantity_Aggregation_Pareto":
                        _chart._title = " Finished Goods In-Transit by Quantity " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Current_By_Quantity_Aggregation_Pareto":
                        _chart._title = " Finished Goods Current by cost " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Current_Minus_Reserved_By_Quantity_Aggregation_Pareto":
                        _chart._title = " Finished Goods current - Reserved by cost " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Reserved_By_Quantity_Aggregation_Pareto":
                        _chart._title = " Finished Goods Reserve by cost at " + _chart._start_Date;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Sales_Return_By_Quantity_Aggregation_Pareto":
                        _chart._title = " Finished Goods Sales Return by cost " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                    case "FG_Sales_By_Quantity_Aggregation_Pareto":
                        _chart._title = " Finished Goods Sales by cost " + _chart._period;
                        return war.FGAggCostOnDate(_chart._start_Date, _chart._end_Date).Tables[0].Select();
                }
            }
            // Segregation or an unmatched name: empty array.
            return new DataRow[0];
        }

        /// <summary>
        /// Finished-goods Kagi: GetKagiList by goods id, filtered by status and type, with the
        /// period appended to each title and currency axis labels.
        /// </summary>
        private DataRow[] FG_Kagi()
        {
            _chart.chart1.ChartAreas[0].AxisY.LabelStyle.Format = "C0";
            switch (_chart._chartName)
            {
                case "FG_Waste_Rates":
                    _chart._title = _chart._goods_Name + " Finished Goods Waste cost " + _chart._period;
                    // Status 6 with type 2, the waste pair.
                    return war.GetKagiList(_chart._goods_ID).Tables[0].Select(" Transaction_Status_ID = 6 and Transaction_Type_ID = 2 ");
                case "FG_WIP_Rates":
                    _chart._title = _chart._goods_Name + " Finished Goods WIP cost " + _chart._period;
                    // Finished-goods WIP rates: status 3 with type 1.
                    return war.GetKagiList(_chart._goods_ID).Tables[0].Select(" Transaction_Status_ID = 3 and Transaction_Type_ID = 1 ");
                case "FG_Current_Rates":
                    _chart._title = _chart._goods_Name + " Finished Goods Received cost " + _chart._period;
                    // Current rates: status 1 with type 1.
                    return war.GetKagiList(_chart._goods_ID).Tables[0].Select(" Transaction_Status_ID = 1 and Transaction_Type_ID = 1 ");
                case "FG_Sales_Rates":
                    _chart._title = _chart._goods_Name + " Finished Goods Sales cost " + _chart._period;
                    // Sales rates: status 4 with type 2, the same pair the sales bar filter uses.
                    return war.GetKagiList(_chart._goods_ID).Tables[0].Select(" Transaction_Status_ID = 4 and Transaction_Type_ID = 2 ");
            }
            // Unmatched name: empty array.
            return new DataRow[0];
        }
    }
}
