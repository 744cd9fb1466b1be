/*
 * Shows warehouse goods events as a fixed-width text list on the shared List screen, with fifteen
 * docked Item rows in PN under eight column headers. LoadB_Click fetches the warehouse list into
 * data, runs LoadList, then reveals the list controls. Item_Row turns row i of Rows into one
 * pipe-separated line. GetColor picks that row's back and fore colors. Both branch on the same
 * three fields: Is_Raw_Material, Transaction_Type_ID and Transaction_Status_ID. Make_Expression
 * supplies the filter, handing back a stored advanced-search expression once and otherwise a
 * match-all condition.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ISCMS.DataAccess;
using ISCMS.Main;
using System.Drawing.Drawing2D;
using ISCMS.Warehouse;

namespace ISCMS.Warehouse
{
    public partial class EventList : ISCMS.Main.List
    {
        public EventList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The loading indicator is shown before the fetch and hidden only after LoadList and
        /// DisplayList finish. The fetch and the list build run synchronously on the calling
        /// thread.
        /// </summary>
        public override void LoadB_Click(Object sender, EventArgs e)
        {
            HideControls();
            RoundLoading.Visible = true;
            // Set in the inherited field before data is replaced and LoadList runs, so it already
            // holds this value during loading.
            deriveClass = "Warehouse_List";

            data = new ISCMS.DataAccess.Warehouse().GetList();
            LoadList();
            DisplayList(true);
            RoundLoading.SendToBack();
            RoundLoading.Visible = false;
            
        }

        /// <summary>
        /// Toggles the search box, row panel and footer as a group and enables Advance_Search to
        /// match. The load path calls it with true.
        /// </summary>
        private void DisplayList(bool val)
        {
            Sr.Visible = val;
            PN.Visible = val;
            Footer.Visible = val;
            Advance_Search.Enabled = val;
        }

        /// <summary>
        /// The advanced flag is cleared before returning, so a stored exp is used for exactly one
        /// call. For example, after an advanced search the first call returns that exp and the next
        /// call resets exp to " 1 = 1 ", a condition true for every row.
        /// </summary>
        public override string Make_Expression()
        {
            if (is_AdvanceSearch)
            {
                is_AdvanceSearch = false;
                return exp;
            }
            exp = " 1 = 1 ";
            return exp;
        }

        /// <summary>
        /// The item argument plays no part: the ID is always the Goods_ID of row i, as a string.
        /// </summary>
        public override String GetID(int i, int item)
        {
            return Rows[i]["Goods_ID"].ToString();
        }

        /// <summary>
        /// Each field is cut to a fixed maximum length, then padded by Aligner and closed with "|",
        /// giving one text line per row.
        /// </summary>
        public override String Item_Row(int i, int item, System.Windows.Forms.Control.ControlCollection coll)
        {
            StringBuilder line = new StringBuilder();

            // The serial number is one-based: row 0 shows "1".
            string s_sn = Convert.ToString(i + 1);
            string s_event = Rows[i]["Event_Type"].ToString();
            s_event = s_event.Length > 10 ? s_event.Remove(10) : s_event;
            string s_name = Rows[i]["Name"].ToString();
            s_name = s_name.Length > 23 ? s_name.Remove(23) : s_name;
            string s_date = Rows[i]["Date_Time"].ToString();
            s_date = s_date.Length > 20 ? s_date.Remove(20) : s_date;
            string s_job = Rows[i]["Job_ID"].ToString();
            s_job = s_job.Length > 6 ? s_job.Remove(6) : s_job;
            string s_unit = Rows[i]["Unit"].ToString();
            s_unit = s_unit.Length > 8 ? s_unit.Remove(8) : s_unit;
            // "{0:c}" formats the value as currency in the current culture, so the symbol and
            // separators vary. Results longer than 15 characters are cut.
            string s_UnitCost = string.Format("{0:c}", Rows[i]["Unit_Cost"]);
            s_UnitCost = s_UnitCost.Length > 15 ? s_UnitCost.Remove(15) : s_UnitCost;
            string s_cost = string.Format("{0:c}", Rows[i]["Cost"]);
            s_cost = s_cost.Length > 15 ? s_cost.Remove(15) : s_cost;
            // Stays empty when no type/status pair below matches, leaving the Transit Type column
            // blank.
            string s_type = "";


            // Is_Raw_Material picks the RM or FG label set. Within a set the pairs are distinct,
            // so at most one if matches even though they are not chained with else. For example, a
            // raw material row with type 1 and status 1 gives "RM Received".
            if (Convert.ToBoolean(Rows[i]["Is_Raw_Material"]))
            {
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 2)
                {
                    s_type = "RM in Transit";
                }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 1)
                {
                    s_type = "RM Received";
                }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 2)
                {
                    s_type = "RM Reserved";
                }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 3)
                {
                    s_type = "RM in Manufacturing";
                }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 5)
                {
                    s_type = "RM Consumed";
                }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 6)
                {
                    s_type = "RM Waste";
                }
            }
            else
            {
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 2)
                {
                    s_type = "FG in Transit";
                }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 3)
                {
                    s_type = "FG in Manufacturing";
                }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 1)
                {
                    s_type = "FG Received";
                }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 4)
                {
                    s_type = "Sales Return";
                }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 2)
                {
                    s_type = "FG Reserved";
                }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 4)
                {
                    s_type = "FG Sold";
                }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 6)
                {
                    s_type = "FG Waste";
                }
            }

            // The longest label, "FG in Manufacturing", has 19 characters, so this 25-character
            // cap cuts none of the labels above.
            s_type = s_type.Length > 25 ? s_type.Remove(25) : s_type;

            // Each column is padded to its limit, counting the bar. For example, s_sn "1" gets
            // Aligner(5, 1) = 3 spaces, giving "1   |", five characters. A date of 20 characters
            // gets Aligner(67, 20) = 46 spaces.
            line.Append(s_sn).Append(' ', Aligner(5, s_sn.Length)).Append("|");
            line.Append(s_event).Append(' ', Aligner(16, s_event.Length)).Append("|");
            line.Append(s_name).Append(' ', Aligner(32, s_name.Length)).Append("|");
            line.Append(s_date).Append(' ', Aligner(67, s_date.Length)).Append("|");
            line.Append(s_job).Append(' ', Aligner(67, s_job.Length)).Append("|");
            line.Append(s_unit).Append(' ', Aligner(37, s_unit.Length)).Append("|");
            line.Append(s_UnitCost).Append(' ', Aligner(37, s_UnitCost.Length)).Append("|");
            line.Append(s_cost).Append(' ', Aligner(37, s_cost.Length)).Append("|");
            line.Append(s_type).Append(' ', Aligner(37, s_type.Length)).Append("|");

            return line.ToString();
        }

        /// <summary>
        /// Returns limit - length - 1, floored at 0, so the text, padding and bar fill exactly
        /// limit characters. For example, Aligner(16, 10) = 5. When text is too long, as in
        /// Aligner(5, 7), it returns 0 and the column grows past its limit.
        /// </summary>
        private int Aligner(int limit, int length)
        {
            if (limit - length - 1 < 0)
                return 0;
            return ((limit - length) - 1);
        }

        /// <summary>
        /// Returns the back color and sets the fore color through the out parameter. Every path
        /// assigns foreColor before returning. Non-raw rows also get colors for type 2 with status
        /// 3 or 5, which have no label in Item_Row. Any pair with no case falls through to white on
        /// green.
        /// </summary>
        public override Color GetColor(int item, int i, out Color foreColor)
        {
            if (Convert.ToBoolean(Rows[i]["Is_Raw_Material"]))
            {
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 2)
                {
                    foreColor = Color.Black;
                    return Color.Orange;
                }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 1)
                {
                    foreColor = Color.White; ;
                    return Color.Green;
                }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 2)
                {
                    foreColor = Color.White;
                    return Color.DarkBlue;
                }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 3)
                {
                    foreColor = Color.Black;
                    return Color.Yellow;
                }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 5)
                {
                    foreColor = Color.White;
                    return Color.Black;
                }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 6)
                {
                    foreColor = Color.White;
                    return Color.Red;
                }
            }
            else
            {
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 2)
                {
                    foreColor = Color.White;
                    return Color.Orange;
                }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 3)
                {
                    foreColor = Color.Black;
                    return Color.Yellow;
                }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 1)
                {
                    foreColor = Color.White; ;
                    return Color.Green;
                }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 4)
                {
                    foreColor = Color.White;
                    return Color.DarkBlue;
                }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 2)
                {
                    foreColor = Color.White;
                    return Color.DimGray;
                }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 3)
                {
                    foreColor = Color.Black;
                    return Color.Yellow;
                }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 4)
                {
                    foreColor = Color.White;
                    return Color.DarkBlue;
                }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 5)
                {
                    foreColor = Color.White;
                    return Color.Green;
                }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 6)
                {
                    foreColor = Color.White;
                    return Color.Red;
                }
            }
            foreColor = Color.White;
            return Color.Green;
        }

        /// <summary>
        /// Overridden with an empty body, so key-up events on this list take no action here.
        /// </summary>
        public override void KeyUpEvent(object sender, KeyEventArgs e)
        {
        }
    }
}
