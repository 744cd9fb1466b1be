/*
 * Shows the job list on a List screen. A load click fetches every job, has the base build the
 * list, and then reveals the list panels. Each job becomes one fixed-width text line of seven
 * columns separated by '|', and the goods name is looked up in the cached Base.dsData tables.
 * Make_Expression and GetID are overrides of List members: one supplies the row filter and the
 * other the key of a row.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace ISCMS.Manufacturing
{
    public class JobList : ISCMS.Main.List
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Fifteen Item rows, each 23 pixels high, docked at the top of PN. Their Locations put
        /// item1 at 0 and each next one 23 lower, down to item15 at 322.
        /// </summary>
        private ISCMS.Manufacturing.Control.Item item15;
        private ISCMS.Manufacturing.Control.Item item14;
        private ISCMS.Manufacturing.Control.Item item13;
        private ISCMS.Manufacturing.Control.Item item12;
        private ISCMS.Manufacturing.Control.Item item11;
        private ISCMS.Manufacturing.Control.Item item10;
        private ISCMS.Manufacturing.Control.Item item9;
        private ISCMS.Manufacturing.Control.Item item8;
        private ISCMS.Manufacturing.Control.Item item7;
        private ISCMS.Manufacturing.Control.Item item6;
        private ISCMS.Manufacturing.Control.Item item5;
        private ISCMS.Manufacturing.Control.Item item4;
        private ISCMS.Manufacturing.Control.Item item3;
        private ISCMS.Manufacturing.Control.Item item2;
        private ISCMS.Manufacturing.Control.Item item1;

        public JobList()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Keeps this order: hide controls and show the loading indicator, fetch and load the data,
        /// show the list panels, then push the indicator back and hide it.
        /// </summary>
        public override void LoadB_Click(object sender, EventArgs e)
        {
            this.HideControls();
            this.RoundLoading.Visible = true;
            deriveClass = "Job_List";
            data = new ISCMS.DataAccess.Job().GetList();
            this.LoadList();
            this.DisplayList(true);
            this.RoundLoading.SendToBack();
            this.RoundLoading.Visible = false;
        }

        /// <summary>
        /// Toggles the Sr, PN and Footer panels and the advanced-search button together; here it is
        /// only called with true, after loading.
        /// </summary>
        private void DisplayList(bool val)
        {
            this.Sr.Visible = val;
            this.PN.Visible = val;
            this.Footer.Visible = val;
            this.Advance_Search.Enabled = val;
        }

        /// <summary>
        /// An advanced search sets is_AdvanceSearch and exp. Its expression is returned once and
        /// the flag cleared, so the next call falls back to " 1 = 1 ", which matches every row.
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
        /// Ignores item and returns the Job_ID of row i as text.
        /// </summary>
        public override string GetID(int i, int item)
        {
            return Rows[i]["Job_ID"].ToString();
        }

        /// <summary>
        /// Each value is cut to a maximum length, then padded by Aligner and closed with '|'. For i
        /// = 0, sr is "1" and Aligner(5, 1) gives 3 spaces, so the column is "1   |", five
        /// characters. A 12-character job ID is cut to 8, padded with 1 space, then '|', making 10.
        /// </summary>
        public override string Item_Row(int i, int item, System.Windows.Forms.Control.ControlCollection coll)
        {
            StringBuilder sb = new StringBuilder();
            string sr = Convert.ToString(i + 1);
            string job = Rows[i]["Job_ID"].ToString();
            job = job.Length > 8 ? job.Remove(8) : job;
            // Finds the goods name by matching Goods_ID in the cached Goods table; if no row
            // matches, indexing [0] throws.
            string name = Base.dsData.Tables["Goods"].Select("Goods_ID = " + Rows[i]["Goods_ID"])[0]["Name"].ToString();
            name = name.Length > 20 ? name.Remove(20) : name;
            string unit = Rows[i]["Unit"].ToString();
            unit = unit.Length > 10 ? unit.Remove(10) : unit;
            string start = Rows[i]["Start_Date_Time"].ToString();
            start = start.Length > 20 ? start.Remove(20) : start;
            string end = Rows[i]["End_Date_Time"].ToString();
            end = end.Length > 20 ? end.Remove(20) : end;
            // Status IDs without a case here become an empty string, which pads out to a blank
            // column.
            string status = this.Status(Convert.ToInt32(Rows[i]["Status_ID"]));
            status = status.Length > 20 ? status.Remove(20) : status;
            sb.Append(sr).Append(' ', this.Aligner(5, sr.Length)).Append("|");
            sb.Append(job).Append(' ', this.Aligner(10, job.Length)).Append("|");
            sb.Append(name).Append(' ', this.Aligner(25, name.Length)).Append("|");
            sb.Append(unit).Append(' ', this.Aligner(15, unit.Length)).Append("|");
            sb.Append(start).Append(' ', this.Aligner(25, start.Length)).Append("|");
            sb.Append(end).Append(' ', this.Aligner(25, end.Length)).Append("|");
            sb.Append(status).Append(' ', this.Aligner(25, status.Length)).Append("|");
            return sb.ToString();
        }

        /// <summary>
        /// Maps status codes 2, 3, 5 and 6 to their text; any other code, such as 1 or 4, yields
        /// "".
        /// </summary>
        private string Status(int status_ID)
        {
            switch (status_ID)
            {
                case 2:
                    return "Pending";
                case 3:
                    return "In Manufacturing";
                case 5:
                    return "Finished";
                case 6:
                    return "Waste";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Pads to limit minus length minus 1, leaving one place for the '|', and never goes below
        /// 0. Aligner(25, 20) is 4, while a five-digit serial such as "10000" gives Aligner(5, 5) =
        /// -1, clamped to 0, so that column widens to 6.
        /// </summary>
        private int Aligner(int limit, int length)
        {
            return (limit - length - 1) < 0 ? 0 : (limit - length - 1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Sets the inherited title and label text and docks the fifteen rows into PN, with layout
        /// suspended on the inherited P2, PN and Footer until all is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.item15 = new ISCMS.Manufacturing.Control.Item();
            this.item14 = new ISCMS.Manufacturing.Control.Item();
            this.item13 = new ISCMS.Manufacturing.Control.Item();
            this.item12 = new ISCMS.Manufacturing.Control.Item();
            this.item11 = new ISCMS.Manufacturing.Control.Item();
            this.item10 = new ISCMS.Manufacturing.Control.Item();
            this.item9 = new ISCMS.Manufacturing.Control.Item();
            this.item8 = new ISCMS.Manufacturing.Control.Item();
            this.item7 = new ISCMS.Manufacturing.Control.Item();
            this.item6 = new ISCMS.Manufacturing.Control.Item();
            this.item5 = new ISCMS.Manufacturing.Control.Item();
            this.item4 = new ISCMS.Manufacturing.Control.Item();
            this.item3 = new ISCMS.Manufacturing.Control.Item();
            this.item2 = new ISCMS.Manufacturing.Control.Item();
            this.item1 = new ISCMS.Manufacturing.Control.Item();
            this.P2.SuspendLayout();
            this.PN.SuspendLayout();
            this.Footer.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Text = " Job List";
            // 
            // label1
            // 
            this.label1.Text = " Job Information";
            // 
            // PN
            // 
            this.PN.Controls.Add(this.item15);
            this.PN.Controls.Add(this.item14);
            this.PN.Controls.Add(this.item13);
            this.PN.Controls.Add(this.item12);
            this.PN.Controls.Add(this.item11);
            this.PN.Controls.Add(this.item10);
            this.PN.Controls.Add(this.item9);
            this.PN.Controls.Add(this.item8);
            this.PN.Controls.Add(this.item7);
            this.PN.Controls.Add(this.item6);
            this.PN.Controls.Add(this.item5);
            this.PN.Controls.Add(this.item4);
            this.PN.Controls.Add(this.item3);
            this.PN.Controls.Add(this.item2);
            this.PN.Controls.Add(this.item1);
            // 
            // RoundLoading
            // 
            this.RoundLoading.Value = 2F;
            // 
            // item15
            // 
            this.item15.Dock = System.Windows.Forms.DockStyle.Top;
            this.item15.Location = new System.Drawing.Point(0, 322);
            this.item15.Name = "item15";
            this.item15.Size = new System.Drawing.Size(802, 23);
            this.item15.TabIndex = 14;
            // 
            // item14
            // 
            this.item14.Dock = System.Windows.Forms.DockStyle.Top;
            this.item14.Location = new System.Drawing.Point(0, 299);
            this.item14.Name = "item14";
            this.item14.Size = new System.Drawing.Size(802, 23);
            this.item14.TabIndex = 13;
            // 
            // item13
            // 
            this.item13.Dock = System.Windows.Forms.DockStyle.Top;
            this.item13.Location = new System.Drawing.Point(0, 276);
            this.item13.Name = "item13";
            this.item13.Size = new System.Drawing.Size(802, 23);
            this.item13.TabIndex = 12;
            // 
            // item12
            // 
            this.item12.Dock = System.Windows.Forms.DockStyle.Top;
            this.item12.Location = new System.Drawing.Point(0, 253);
            this.item12.Name = "item12";
            this.item12.Size = new System.Drawing.Size(802, 23);
            this.item12.TabIndex = 11;
            // 
            // item11
            // 
            this.item11.Dock = System.Windows.Forms.DockStyle.Top;
            this.item11.Location = new System.Drawing.Point(0, 230);
            this.item11.Name = "item11";
            this.item11.Size = new System.Drawing.Size(802, 23);
            this.item11.TabIndex = 10;
            // 
            // item10
            // 
            this.item10.Dock = System.Windows.Forms.DockStyle.Top;
            this.item10.Location = new System.Drawing.Point(0, 207);
            this.item10.Name = "item10";
            this.item10.Size = new System.Drawing.Size(802, 23);
            this.item10.TabIndex = 9;
            // 
            // item9
            // 
            this.item9.Dock = System.Windows.Forms.DockStyle.Top;
            this.item9.Location = new System.Drawing.Point(0, 184);
            this.item9.Name = "item9";
            this.item9.Size = new System.Drawing.Size(802, 23);
            this.item9.TabIndex = 8;
            // 
            // item8
            // 
            this.item8.Dock = System.Windows.Forms.DockStyle.Top;
            this.item8.Location = new System.Drawing.Point(0, 161);
            this.item8.Name = "item8";
            this.item8.Size = new System.Drawing.Size(802, 23);
            this.item8.TabIndex = 7;
            // 
            // item7
            // 
            this.item7.Dock = System.Windows.Forms.DockStyle.Top;
            this.item7.Location = new System.Drawing.Point(0, 138);
            this.item7.Name = "item7";
            this.item7.Size = new System.Drawing.Size(802, 23);
            this.item7.TabIndex = 6;
            // 
            // item6
            // 
            this.item6.Dock = System.Windows.Forms.DockStyle.Top;
            this.item6.Location = new System.Drawing.Point(0, 115);
            this.item6.Name = "item6";
            this.item6.Size = new System.Drawing.Size(802, 23);
            this.item6.TabIndex = 5;
            // 
            // item5
            // 
            this.item5.Dock = System.Windows.Forms.DockStyle.Top;
            this.item5.Location = new System.Drawing.Point(0, 92);
            this.item5.Name = "item5";
            this.item5.Size = new System.Drawing.Size(802, 23);
            this.item5.TabIndex = 4;
            // 
            // item4
            // 
            this.item4.Dock = System.Windows.Forms.DockStyle.Top;
            this.item4.Location = new System.Drawing.Point(0, 69);
            this.item4.Name = "item4";
            this.item4.Size = new System.Drawing.Size(802, 23);
            this.item4.TabIndex = 3;
            // 
            // item3
            // 
            this.item3.Dock = System.Windows.Forms.DockStyle.Top;
            this.item3.Location = new System.Drawing.Point(0, 46);
            this.item3.Name = "item3";
            this.item3.Size = new System.Drawing.Size(802, 23);
            this.item3.TabIndex = 2;
            // 
            // item2
            // 
            this.item2.Dock = System.Windows.Forms.DockStyle.Top;
            this.item2.Location = new System.Drawing.Point(0, 23);
            this.item2.Name = "item2";
            this.item2.Size = new System.Drawing.Size(802, 23);
            this.item2.TabIndex = 1;
            // 
            // item1
            // 
            this.item1.Dock = System.Windows.Forms.DockStyle.Top;
            this.item1.Location = new System.Drawing.Point(0, 0);
            this.item1.Name = "item1";
            this.item1.Size = new System.Drawing.Size(802, 23);
            this.item1.TabIndex = 0;
            // 
            // JobList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "JobList";
            this.P2.ResumeLayout(false);
            this.PN.ResumeLayout(false);
            this.Footer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
