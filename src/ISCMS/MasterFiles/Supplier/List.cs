/*
 * Lists suppliers on the shared Main.List screen, with fifteen Item row controls stacked in the PN
 * panel by the designer code. The load handler fetches supplier data into the base data field,
 * calls LoadList, then reveals the list controls. Overrides of Make_Expression, GetID and Item_Row
 * supply the filter text, a row's Supplier_ID and a row's display line.
 */
#region

using System.Windows.Forms;

#endregion

namespace ISCMS.MasterFiles.Supplier
{
    public class List : Main.List
    {
        private System.ComponentModel.IContainer components;
        private Control.Item item15;
        private Control.Item item14;
        private Control.Item item13;
        private Control.Item item12;
        private Control.Item item11;
        private Control.Item item10;
        private Control.Item item9;
        private Control.Item item8;
        private Control.Item item7;
        private Control.Item item6;
        private Control.Item item5;
        private Control.Item item4;
        private Control.Item item3;
        private Control.Item item2;
        private Control.Item item1;

        public List()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows are added from item15 down to item1, so under top docking item1 sits at y 0 and
        /// each earlier one 23 pixels lower.
        /// </summary>
        private void InitializeComponent()
        {
            item15 = new Control.Item();
            item14 = new Control.Item();
            item13 = new Control.Item();
            item12 = new Control.Item();
            item11 = new Control.Item();
            item10 = new Control.Item();
            item9 = new Control.Item();
            item8 = new Control.Item();
            item7 = new Control.Item();
            item6 = new Control.Item();
            item5 = new Control.Item();
            item4 = new Control.Item();
            item3 = new Control.Item();
            item2 = new Control.Item();
            item1 = new Control.Item();
            P2.SuspendLayout();
            PN.SuspendLayout();
            Footer.SuspendLayout();
            SuspendLayout();
            // 
            // P1
            // 
            P1.Text = " Supplier List";
            // 
            // label1
            // 
            label1.Text = " Supplier Information";
            // 
            // PN
            // 
            PN.Controls.Add(item15);
            PN.Controls.Add(item14);
            PN.Controls.Add(item13);
            PN.Controls.Add(item12);
            PN.Controls.Add(item11);
            PN.Controls.Add(item10);
            PN.Controls.Add(item9);
            PN.Controls.Add(item8);
            PN.Controls.Add(item7);
            PN.Controls.Add(item6);
            PN.Controls.Add(item5);
            PN.Controls.Add(item4);
            PN.Controls.Add(item3);
            PN.Controls.Add(item2);
            PN.Controls.Add(item1);
            // 
            // RoundLoading
            // 
            RoundLoading.Value = 1F;
            // 
            // item15
            // 
            item15.Dock = DockStyle.Top;
            item15.Location = new System.Drawing.Point(0, 322);
            item15.Name = "item15";
            item15.Size = new System.Drawing.Size(992, 23);
            item15.TabIndex = 29;
            // 
            // item14
            // 
            item14.Dock = DockStyle.Top;
            item14.Location = new System.Drawing.Point(0, 299);
            item14.Name = "item14";
            item14.Size = new System.Drawing.Size(992, 23);
            item14.TabIndex = 28;
            // 
            // item13
            // 
            item13.Dock = DockStyle.Top;
            item13.Location = new System.Drawing.Point(0, 276);
            item13.Name = "item13";
            item13.Size = new System.Drawing.Size(992, 23);
            item13.TabIndex = 27;
            // 
            // item12
            // 
            item12.Dock = DockStyle.Top;
            item12.Location = new System.Drawing.Point(0, 253);
            item12.Name = "item12";
            item12.Size = new System.Drawing.Size(992, 23);
            item12.TabIndex = 26;
            // 
            // item11
            // 
            item11.Dock = DockStyle.Top;
            item11.Location = new System.Drawing.Point(0, 230);
            item11.Name = "item11";
            item11.Size = new System.Drawing.Size(992, 23);
            item11.TabIndex = 25;
            // 
            // item10
            // 
            item10.Dock = DockStyle.Top;
            item10.Location = new System.Drawing.Point(0, 207);
            item10.Name = "item10";
            item10.Size = new System.Drawing.Size(992, 23);
            item10.TabIndex = 24;
            // 
            // item9
            // 
            item9.Dock = DockStyle.Top;
            item9.Location = new System.Drawing.Point(0, 184);
            item9.Name = "item9";
            item9.Size = new System.Drawing.Size(992, 23);
            item9.TabIndex = 23;
            // 
            // item8
            // 
            item8.Dock = DockStyle.Top;
            item8.Location = new System.Drawing.Point(0, 161);
            item8.Name = "item8";
            item8.Size = new System.Drawing.Size(992, 23);
            item8.TabIndex = 22;
            // 
            // item7
            // 
            item7.Dock = DockStyle.Top;
            item7.Location = new System.Drawing.Point(0, 138);
            item7.Name = "item7";
            item7.Size = new System.Drawing.Size(992, 23);
            item7.TabIndex = 21;
            // 
            // item6
            // 
            item6.Dock = DockStyle.Top;
            item6.Location = new System.Drawing.Point(0, 115);
            item6.Name = "item6";
            item6.Size = new System.Drawing.Size(992, 23);
            item6.TabIndex = 20;
            // 
            // item5
            // 
            item5.Dock = DockStyle.Top;
            item5.Location = new System.Drawing.Point(0, 92);
            item5.Name = "item5";
            item5.Size = new System.Drawing.Size(992, 23);
            item5.TabIndex = 19;
            // 
            // item4
            // 
            item4.Dock = DockStyle.Top;
            item4.Location = new System.Drawing.Point(0, 69);
            item4.Name = "item4";
            item4.Size = new System.Drawing.Size(992, 23);
            item4.TabIndex = 18;
            // 
            // item3
            // 
            item3.Dock = DockStyle.Top;
            item3.Location = new System.Drawing.Point(0, 46);
            item3.Name = "item3";
            item3.Size = new System.Drawing.Size(992, 23);
            item3.TabIndex = 17;
            // 
            // item2
            // 
            item2.Dock = DockStyle.Top;
            item2.Location = new System.Drawing.Point(0, 23);
            item2.Name = "item2";
            item2.Size = new System.Drawing.Size(992, 23);
            item2.TabIndex = 16;
            // 
            // item1
            // 
            item1.Dock = DockStyle.Top;
            item1.Location = new System.Drawing.Point(0, 0);
            item1.Name = "item1";
            item1.Size = new System.Drawing.Size(992, 23);
            item1.TabIndex = 15;
            // 
            // List
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "List";
            P2.ResumeLayout(false);
            PN.ResumeLayout(false);
            Footer.ResumeLayout(false);
            ResumeLayout(false);
        }

        public override void LoadB_Click(object sender, System.EventArgs e)
        {
            // The loading indicator is shown before the supplier query and hidden only after
            // DisplayList reveals the results.
            HideControls();
            RoundLoading.Visible = true;
            deriveClass = "Supplier_List";
            data = new DataAccess.Supplier().GetList();
            LoadList();
            DisplayList(true);
            RoundLoading.SendToBack();
            RoundLoading.Visible = false;
        }

        /// <summary>
        /// Shows or hides the search box, row panel and footer together and toggles Advance_Search
        /// to match.
        /// </summary>
        private void DisplayList(bool val)
        {
            Sr.Visible = val;
            PN.Visible = val;
            Footer.Visible = val;
            Advance_Search.Enabled = val;
        }

        /// <summary>
        /// A pending advanced-search expression is returned once and its flag cleared, so the next
        /// call falls back to " 1 = 1 ", a condition every row meets.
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

        public override string GetID(int i, int item)
        {
            return Rows[i]["Supplier_ID"].ToString();
        }

        /// <summary>
        /// Builds one pipe-separated line: the 1-based row number, then name, address and email,
        /// each cut to 15 characters and space-padded by Aligner.
        /// </summary>
        public override string Item_Row(int i, int item, System.Windows.Forms.Control.ControlCollection coll)
        {
            var BDR = new System.Text.StringBuilder();
            var Count = System.Convert.ToString(i + 1);
            var supplier_name = Rows[i]["Supplier_Name"].ToString();
            supplier_name = supplier_name.Length > 15 ? supplier_name.Remove(15) : supplier_name;
            var supplier_address = Rows[i]["Supplier_Address"].ToString();
            supplier_address = supplier_address.Length > 15 ? supplier_address.Remove(15) : supplier_address;
            var supplier_email = Rows[i]["Supplier_Email"].ToString();
            supplier_email = supplier_email.Length > 15 ? supplier_email.Remove(15) : supplier_email;
            BDR.Append(Count).Append(' ', Aligner(5, Count.Length)).Append("|");
            BDR.Append(supplier_name).Append(' ', Aligner(20, supplier_name.Length)).Append("|");
            BDR.Append(supplier_address).Append(' ', Aligner(77, supplier_address.Length)).Append("|");
            BDR.Append(supplier_email).Append(' ', Aligner(57, supplier_email.Length)).Append("|");
            return BDR.ToString();
        }

        /// <summary>
        /// Returns the padding that makes text plus its bar fill limit characters, never negative:
        /// limit 20 with a 4-character name gives 20 - 4 - 1 = 15; length limit - 1 or more gives
        /// 0.
        /// </summary>
        private int Aligner(int limit, int length)
        {
            return limit - length - 1 < 0 ? 0 : limit - length - 1;
        }

        public override void KeyUpEvent(object sender, KeyEventArgs e)
        {
            if (e.Control && !e.Alt && e.Shift)
            {
            }
            if (e.KeyCode == Keys.Escape)
            {
            }
        }
    }
}
