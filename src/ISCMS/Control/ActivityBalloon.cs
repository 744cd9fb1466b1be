/*
 * Fills the shared balloon layout from one transaction when the form loads. The row is found by
 * its key in MainForm.data's first table, and the goods name and units come from Balloon.Goods.
 * The header pairs an RM or FG prefix with a status word.
 */
using System;
using System.Data;
using System.Drawing;

namespace ISCMS.Control
{
    /// <summary>
    /// Shows one transaction of the event views (MainForm.data table 0).
    /// </summary>
    public class ActivityBalloon : Balloon
    {
        /// <summary>
        /// Both arrays are indexed by Transaction_Status_ID. Type 1 reads Incoming and any other
        /// type reads Outgoing; an empty entry leaves only the prefix in the header.
        /// </summary>
        private static readonly string[] Incoming = { "", "Received", "in Transit", "in Manufacturing", "Sales Return", "", "" };
        private static readonly string[] Outgoing = { "", "", "Reserved", "in Manufacturing", "Sold", "Consumed", "Waste" };
        int ID;
        Color statusColor;

        public ActivityBalloon(int transaction_ID, Color color)
        {
            ID = transaction_ID;
            statusColor = color;
            this.Load += new EventHandler(this.ActivityBalloon_Load);
        }

        private void ActivityBalloon_Load(object sender, EventArgs e)
        {
            DataRow row = MainForm.data.Tables[0].Select("Transaction_ID = " + ID)[0];
            string[] goods = Goods(row["Goods_ID"], row["Unit"]);
            string status = (Convert.ToInt32(row["Transaction_Type_ID"]) == 1 ? Incoming : Outgoing)[Convert.ToInt32(row["Transaction_Status_ID"])];
            SetHeader((Convert.ToBoolean(row["Is_Raw_Material"]) ? "RM " : "FG ") + status, statusColor);
            // A null Job_ID shows as a dash.
            SetLines("Goods", goods[0], "Unit", goods[1], "Job", row["Job_ID"] == DBNull.Value ? "-" : row["Job_ID"].ToString(), "Date", Day(row["Date_Time"]));
        }
    }
}
