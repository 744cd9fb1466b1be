/*
 * Shows procurement events as a fixed-width, colour-coded list built on the shared Main.List base.
 * LoadB_Click fetches the rows into the base's data field, then calls LoadList and reveals the
 * list parts. For each row, Item_Row builds the display text and GetColor picks the colours. Both
 * read the same Is_Raw_Material, Transaction_Type_ID and Transaction_Status_ID columns of Rows.
 * The designer code lays out fifteen row controls in PN and eight column header labels in P2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Hasan;
namespace ISCMS.Procurement
{
    public class EventList : Main.List
    { 
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Fifteen row controls added to PN, each 23 pixels tall and docked to the top, at y = 0,
        /// 23, …, 322.
        /// </summary>
        private ISCMS.Procurement.Control.Item item15;
        private ISCMS.Procurement.Control.Item item14;
        private ISCMS.Procurement.Control.Item item13;
        private ISCMS.Procurement.Control.Item item12;
        private ISCMS.Procurement.Control.Item item11;
        private ISCMS.Procurement.Control.Item item10;
        private ISCMS.Procurement.Control.Item item9;
        private ISCMS.Procurement.Control.Item item8;
        private ISCMS.Procurement.Control.Item item7;
        private ISCMS.Procurement.Control.Item item6;
        private ISCMS.Procurement.Control.Item item5;
        private ISCMS.Procurement.Control.Item item4;
        private ISCMS.Procurement.Control.Item item3;
        private ISCMS.Procurement.Control.Item item1;
        private ISCMS.Procurement.Control.Item item2;
        /// <summary>
        /// Column header labels in P2, all at y = 108; their x positions run from Event at 123 to
        /// Transit Type at 713.
        /// </summary>
        private CustomLabelSoft customLabelSoft8;
        private CustomLabelSoft customLabelSoft2;
        private CustomLabelSoft customLabelSoft7;
        private CustomLabelSoft customLabelSoft1;
        private CustomLabelSoft customLabelSoft3;
        private CustomLabelSoft customLabelSoft6;
        private CustomLabelSoft customLabelSoft4;
        private CustomLabelSoft customLabelSoft5;
        public EventList()
        {
            // Must run first, because every field above is null until it creates them.
            InitializeComponent();
        }
        /// <summary>
        /// The steps run in a fixed order: hide the list parts, show the loading indicator, set
        /// deriveClass, fetch data, run LoadList, reveal the list, then hide the indicator.
        /// deriveClass and data are fields shared with the base and are both set before LoadList
        /// runs.
        /// </summary>
        public override void LoadB_Click(object sender, System.EventArgs e)
        {
            HideControls();
            RoundLoading.Visible = true;
            deriveClass = "Procurement_List";
            data = new DataAccess.Procurement().GetList();
            LoadList();
            DisplayList(true);
            RoundLoading.SendToBack();
            RoundLoading.Visible = false;
        }
        /// <summary>
        /// Shows or hides the list body, its panels and footer together, and enables the advanced
        /// search button only while the list is shown.
        /// </summary>
        private void DisplayList(bool val)
        {
            Sr.Visible = val;
            PN.Visible = val;
            Footer.Visible = val;
            Advance_Search.Enabled = val;
        }
        public override string Make_Expression() /* for derive class to make the exp in order to generate the list */
        {
            // The advanced search flag is single use: it is cleared here, so the next call without
            // a new search falls back to the default expression.
            if (is_AdvanceSearch)
            {
                is_AdvanceSearch = false;
                return exp;
            }
            // Resets exp to a condition that is true for every row, so the whole list is used.
            exp = " 1 = 1 ";
            return exp;
        }
        public override string GetID(int i, int item)
        {
            // Takes the row from i; the item argument is not used.
            return Rows[i]["Goods_ID"].ToString();
        }
        /// <summary>
        /// Builds one text line per row. Each field is cut to a maximum length and then padded with
        /// spaces by Aligner, and each column ends with "|". Every cut length is below its column
        /// limit, so each column is exactly limit − 1 characters plus the bar. For example, with i
        /// = 2, no is "3" and gets Aligner(5, 1) = 3 spaces, giving "3   |".
        /// </summary>
        public override string Item_Row(int i, int item, System.Windows.Forms.Control.ControlCollection coll)
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            string no = Convert.ToString(i + 1);
            string e_type = Rows[i]["Event_Type"].ToString();
            e_type = e_type.Length > 10 ? e_type.Remove(10) : e_type;
            string name = Rows[i]["Name"].ToString();
            name = name.Length > 23 ? name.Remove(23) : name;
            string date = Rows[i]["Date_Time"].ToString();
            date = date.Length > 20 ? date.Remove(20) : date;
            string jobId = Rows[i]["Job_ID"].ToString();
            jobId = jobId.Length > 6 ? jobId.Remove(6) : jobId;
            string unit = Rows[i]["Unit"].ToString();
            unit = unit.Length > 8 ? unit.Remove(8) : unit;
            // "{0:c}" formats the value as currency in the current culture, so the symbol and
            // separators depend on the machine's settings.
            string u_cost = string.Format("{0:c}", Rows[i]["Unit_Cost"]);
            u_cost = u_cost.Length > 15 ? u_cost.Remove(15) : u_cost;
            string cost = string.Format("{0:c}", Rows[i]["Cost"]);
            cost = cost.Length > 15 ? cost.Remove(15) : cost;
            // Stays empty when the combination of material flag, type and status matches none of
            // the cases below. Each pair of IDs appears at most once per branch, so at most one
            // assignment applies.
            string status = "";
            if (Convert.ToBoolean(Rows[i]["Is_Raw_Material"]))
            {
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 2) status = "RM in Transit";
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 1) status = "RM Received";
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 2) status = "RM Reserved";
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 3) status = "RM in Manufacturing";
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 5) status = "RM Consumed";
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 6) status = "RM Waste";
            }
            else
            {
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 2) status = "FG in Transit";
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 3) status = "FG in Manufacturing";
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 1) status = "FG Received";
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 4) status = "Sales Return";
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 2) status = "FG Reserved";
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 4) status = "FG Sold";
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 6) status = "FG Waste";
            }
            // The longest label is 19 characters, so this cut only has an effect if longer labels
            // are added.
            status = status.Length > 25 ? status.Remove(25) : status;
            
            s.Append(no).Append(' ', Aligner(5, no.Length)).Append("|");
            s.Append(e_type).Append(' ', Aligner(16, e_type.Length)).Append("|");
            s.Append(name).Append(' ', Aligner(32, name.Length)).Append("|");
            // Date and Job_ID use a limit of 67. A 20-character date therefore gets 67 − 20 − 1 =
            // 46 spaces before its bar.
            s.Append(date).Append(' ', Aligner(67, date.Length)).Append("|");
            s.Append(jobId).Append(' ', Aligner(67, jobId.Length)).Append("|");
            s.Append(unit).Append(' ', Aligner(37, unit.Length)).Append("|");
            s.Append(u_cost).Append(' ', Aligner(37, u_cost.Length)).Append("|");
            s.Append(cost).Append(' ', Aligner(37, cost.Length)).Append("|");
            s.Append(status).Append(' ', Aligner(37, status.Length)).Append("|");
            return s.ToString();
        }
        /// <summary>
        /// Returns the number of spaces needed to fill a column of limit − 1 characters, clamped at
        /// zero. Aligner(16, 10) gives 5, and Aligner(5, 7) gives 0, so text longer than the column
        /// pushes the later columns right.
        /// </summary>
        private int Aligner(int limit, int length)
        {
            return (limit - length - 1) < 0 ? 0 : limit - length - 1 ; 
        }  
        /// <summary>
        /// Takes the row from the second parameter i, the reverse of Item_Row's parameter order.
        /// The return value is the background colour and foreColor is the text colour. The cases
        /// follow the same ID pairs as Item_Row. Finished goods also have colours for type 2 with
        /// status 3 or 5, where Item_Row shows no label. For example, a raw material with type 2
        /// and status 5 gets white on black, while finished goods with the same IDs get white on
        /// green.
        /// </summary>
        public override System.Drawing.Color GetColor(int item, int i, out System.Drawing.Color foreColor)
        {
            if (Convert.ToBoolean(Rows[i]["Is_Raw_Material"]))
            {
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 2) { foreColor = Color.Black; return Color.Orange; }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 1) { foreColor = Color.White; return Color.Green; }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 2) { foreColor = Color.White; return Color.DarkBlue; }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 3) { foreColor = Color.Black; return Color.Yellow; }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 5) { foreColor = Color.White; return Color.Black; }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 6) { foreColor = Color.White; return Color.Red; }
            }
            else
            {
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 2) { foreColor = Color.White; return Color.Orange; }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 3) { foreColor = Color.Black; return Color.Yellow; }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 1) { foreColor = Color.White; return Color.Green; }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 4) { foreColor = Color.White; return Color.DarkBlue; }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 2) { foreColor = Color.White; return Color.DimGray; }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 3) { foreColor = Color.Black; return Color.Yellow; }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 4) { foreColor = Color.White; return Color.DarkBlue; }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 5) { foreColor = Color.White; return Color.Green; }
                if (Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2 && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 6) { foreColor = Color.White; return Color.Red; }
            }
            // Any combination not matched above is shown white on green, the same as a received
            // item.
            foreColor = Color.White; return Color.Green;
        }
        /// <summary>
        /// Overridden with an empty body, so key-up events reach no handling code in this class.
        /// </summary>
        public override void KeyUpEvent(object sender, KeyEventArgs e)
        {
        }
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when called from Dispose rather than
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Layout is suspended on the form and its P2, PN and Footer panels while the children are
        /// added, then resumed at the end. Each SetChildIndex(…, 0) call moves a control to the
        /// front, so the last control moved in each panel ends up frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.item2 = new ISCMS.Procurement.Control.Item();
            this.item1 = new ISCMS.Procurement.Control.Item();
            this.item3 = new ISCMS.Procurement.Control.Item();
            this.item4 = new ISCMS.Procurement.Control.Item();
            this.item5 = new ISCMS.Procurement.Control.Item();
            this.item6 = new ISCMS.Procurement.Control.Item();
            this.item7 = new ISCMS.Procurement.Control.Item();
            this.item8 = new ISCMS.Procurement.Control.Item();
            this.item9 = new ISCMS.Procurement.Control.Item();
            this.item10 = new ISCMS.Procurement.Control.Item();
            this.item11 = new ISCMS.Procurement.Control.Item();
            this.item12 = new ISCMS.Procurement.Control.Item();
            this.item13 = new ISCMS.Procurement.Control.Item();
            this.item14 = new ISCMS.Procurement.Control.Item();
            this.item15 = new ISCMS.Procurement.Control.Item();
            this.customLabelSoft8 = new Hasan.CustomLabelSoft();
            this.customLabelSoft7 = new Hasan.CustomLabelSoft();
            this.customLabelSoft6 = new Hasan.CustomLabelSoft();
            this.customLabelSoft5 = new Hasan.CustomLabelSoft();
            this.customLabelSoft4 = new Hasan.CustomLabelSoft();
            this.customLabelSoft3 = new Hasan.CustomLabelSoft();
            this.customLabelSoft2 = new Hasan.CustomLabelSoft();
            this.customLabelSoft1 = new Hasan.CustomLabelSoft();
            this.P2.SuspendLayout();
            this.PN.SuspendLayout();
            this.Footer.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Text = " Procurement Event List";
            // 
            // label1
            // 
            this.label1.Text = " Prodcurement Information";
            // 
            // P2
            // 
            this.P2.Controls.Add(this.customLabelSoft8);
            this.P2.Controls.Add(this.customLabelSoft2);
            this.P2.Controls.Add(this.customLabelSoft7);
            this.P2.Controls.Add(this.customLabelSoft1);
            this.P2.Controls.Add(this.customLabelSoft3);
            this.P2.Controls.Add(this.customLabelSoft6);
            this.P2.Controls.Add(this.customLabelSoft4);
            this.P2.Controls.Add(this.customLabelSoft5);
            this.P2.Controls.SetChildIndex(this.customLabelSoft5, 0);
            this.P2.Controls.SetChildIndex(this.customLabelSoft4, 0);
            this.P2.Controls.SetChildIndex(this.customLabelSoft6, 0);
            this.P2.Controls.SetChildIndex(this.customLabelSoft3, 0);
            this.P2.Controls.SetChildIndex(this.customLabelSoft1, 0);
            this.P2.Controls.SetChildIndex(this.customLabelSoft7, 0);
            this.P2.Controls.SetChildIndex(this.customLabelSoft2, 0);
            this.P2.Controls.SetChildIndex(this.label23, 0);
            this.P2.Controls.SetChildIndex(this.customLabelSoft8, 0);
            this.P2.Controls.SetChildIndex(this.LoadB, 0);
            this.P2.Controls.SetChildIndex(this.PN, 0);
            this.P2.Controls.SetChildIndex(this.Footer, 0);
            this.P2.Controls.SetChildIndex(this.Sr, 0);
            this.P2.Controls.SetChildIndex(this.Advance_Search, 0);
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
            this.PN.Controls.Add(this.item1);
            this.PN.Controls.Add(this.item2);
            this.PN.Controls.SetChildIndex(this.RoundLoading, 0);
            this.PN.Controls.SetChildIndex(this.item2, 0);
            this.PN.Controls.SetChildIndex(this.item1, 0);
            this.PN.Controls.SetChildIndex(this.item3, 0);
            this.PN.Controls.SetChildIndex(this.item4, 0);
            this.PN.Controls.SetChildIndex(this.item5, 0);
            this.PN.Controls.SetChildIndex(this.item6, 0);
            this.PN.Controls.SetChildIndex(this.item7, 0);
            this.PN.Controls.SetChildIndex(this.item8, 0);
            this.PN.Controls.SetChildIndex(this.item9, 0);
            this.PN.Controls.SetChildIndex(this.item10, 0);
            this.PN.Controls.SetChildIndex(this.item11, 0);
            this.PN.Controls.SetChildIndex(this.item12, 0);
            this.PN.Controls.SetChildIndex(this.item13, 0);
            this.PN.Controls.SetChildIndex(this.item14, 0);
            this.PN.Controls.SetChildIndex(this.item15, 0);
            // 
            // RoundLoading
            // 
            this.RoundLoading.Location = new System.Drawing.Point(336, 396);
            this.RoundLoading.Value = ((float)(6));
            // 
            // item2
            // 
            this.item2.CornerRadius = 20;
            this.item2.Dock = System.Windows.Forms.DockStyle.Top;
            this.item2.Location = new System.Drawing.Point(0, 0);
            this.item2.Name = "item2";
            this.item2.Size = new System.Drawing.Size(802, 23);
            this.item2.TabIndex = 305;
            this.item2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // item1
            // 
            this.item1.CornerRadius = 20;
            this.item1.Dock = System.Windows.Forms.DockStyle.Top;
            this.item1.Location = new System.Drawing.Point(0, 23);
            this.item1.Name = "item1";
            this.item1.Size = new System.Drawing.Size(802, 23);
            this.item1.TabIndex = 306;
            this.item1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // item3
            // 
            this.item3.CornerRadius = 20;
            this.item3.Dock = System.Windows.Forms.DockStyle.Top;
            this.item3.Location = new System.Drawing.Point(0, 46);
            this.item3.Name = "item3";
            this.item3.Size = new System.Drawing.Size(802, 23);
            this.item3.TabIndex = 307;
            this.item3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // item4
            // 
            this.item4.CornerRadius = 20;
            this.item4.Dock = System.Windows.Forms.DockStyle.Top;
            this.item4.Location = new System.Drawing.Point(0, 69);
            this.item4.Name = "item4";
            this.item4.Size = new System.Drawing.Size(802, 23);
            this.item4.TabIndex = 308;
            this.item4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // item5
            // 
            this.item5.CornerRadius = 20;
            this.item5.Dock = System.Windows.Forms.DockStyle.Top;
            this.item5.Location = new System.Drawing.Point(0, 92);
            this.item5.Name = "item5";
            this.item5.Size = new System.Drawing.Size(802, 23);
            this.item5.TabIndex = 309;
            this.item5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // item6
            // 
            this.item6.CornerRadius = 20;
            this.item6.Dock = System.Windows.Forms.DockStyle.Top;
            this.item6.Location = new System.Drawing.Point(0, 115);
            this.item6.Name = "item6";
            this.item6.Size = new System.Drawing.Size(802, 23);
            this.item6.TabIndex = 310;
            this.item6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // item7
            // 
            this.item7.CornerRadius = 20;
            this.item7.Dock = System.Windows.Forms.DockStyle.Top;
            this.item7.Location = new System.Drawing.Point(0, 138);
            this.item7.Name = "item7";
            this.item7.Size = new System.Drawing.Size(802, 23);
            this.item7.TabIndex = 311;
            this.item7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // item8
            // 
            this.item8.CornerRadius = 20;
            this.item8.Dock = System.Windows.Forms.DockStyle.Top;
            this.item8.Location = new System.Drawing.Point(0, 161);
            this.item8.Name = "item8";
            this.item8.Size = new System.Drawing.Size(802, 23);
            this.item8.TabIndex = 312;
            this.item8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // item9
            // 
            this.item9.CornerRadius = 20;
            this.item9.Dock = System.Windows.Forms.DockStyle.Top;
            this.item9.Location = new System.Drawing.Point(0, 184);
            this.item9.Name = "item9";
            this.item9.Size = new System.Drawing.Size(802, 23);
            this.item9.TabIndex = 313;
            this.item9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // item10
            // 
            this.item10.CornerRadius = 20;
            this.item10.Dock = System.Windows.Forms.DockStyle.Top;
            this.item10.Location = new System.Drawing.Point(0, 207);
            this.item10.Name = "item10";
            this.item10.Size = new System.Drawing.Size(802, 23);
            this.item10.TabIndex = 314;
            this.item10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // item11
            // 
            this.item11.CornerRadius = 20;
            this.item11.Dock = System.Windows.Forms.DockStyle.Top;
            this.item11.Location = new System.Drawing.Point(0, 230);
            this.item11.Name = "item11";
            this.item11.Size = new System.Drawing.Size(802, 23);
            this.item11.TabIndex = 315;
            this.item11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // item12
            // 
            this.item12.CornerRadius = 20;
            this.item12.Dock = System.Windows.Forms.DockStyle.Top;
            this.item12.Location = new System.Drawing.Point(0, 253);
            this.item12.Name = "item12";
            this.item12.Size = new System.Drawing.Size(802, 23);
            this.item12.TabIndex = 316;
            this.item12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // item13
            // 
            this.item13.CornerRadius = 20;
            this.item13.Dock = System.Windows.Forms.DockStyle.Top;
            this.item13.Location = new System.Drawing.Point(0, 276);
            this.item13.Name = "item13";
            this.item13.Size = new System.Drawing.Size(802, 23);
            this.item13.TabIndex = 317;
            this.item13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // item14
            // 
            this.item14.CornerRadius = 20;
            this.item14.Dock = System.Windows.Forms.DockStyle.Top;
            this.item14.Location = new System.Drawing.Point(0, 299);
            this.item14.Name = "item14";
            this.item14.Size = new System.Drawing.Size(802, 23);
            this.item14.TabIndex = 318;
            this.item14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // item15
            // 
            this.item15.CornerRadius = 20;
            this.item15.Dock = System.Windows.Forms.DockStyle.Top;
            this.item15.Location = new System.Drawing.Point(0, 322);
            this.item15.Name = "item15";
            this.item15.Size = new System.Drawing.Size(802, 23);
            this.item15.TabIndex = 319;
            this.item15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // customLabelSoft8
            // 
            this.customLabelSoft8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.customLabelSoft8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customLabelSoft8.ForeColor = System.Drawing.Color.Black;
            this.customLabelSoft8.Location = new System.Drawing.Point(713, 108);
            this.customLabelSoft8.Name = "customLabelSoft8";
            this.customLabelSoft8.Size = new System.Drawing.Size(133, 23);
            this.customLabelSoft8.TabIndex = 335;
            this.customLabelSoft8.Text = "Transit Type";
            this.customLabelSoft8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // customLabelSoft7
            // 
            this.customLabelSoft7.BackColor = System.Drawing.Color.Gainsboro;
            this.customLabelSoft7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customLabelSoft7.ForeColor = System.Drawing.Color.Black;
            this.customLabelSoft7.Location = new System.Drawing.Point(632, 108);
            this.customLabelSoft7.Name = "customLabelSoft7";
            this.customLabelSoft7.Size = new System.Drawing.Size(82, 23);
            this.customLabelSoft7.TabIndex = 334;
            this.customLabelSoft7.Text = "Unit/Cost";
            this.customLabelSoft7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // customLabelSoft6
            // 
            this.customLabelSoft6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.customLabelSoft6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customLabelSoft6.ForeColor = System.Drawing.Color.Black;
            this.customLabelSoft6.Location = new System.Drawing.Point(569, 108);
            this.customLabelSoft6.Name = "customLabelSoft6";
            this.customLabelSoft6.Size = new System.Drawing.Size(64, 23);
            this.customLabelSoft6.TabIndex = 333;
            this.customLabelSoft6.Text = "Cost";
            this.customLabelSoft6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // customLabelSoft5
            // 
            this.customLabelSoft5.BackColor = System.Drawing.Color.Gainsboro;
            this.customLabelSoft5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customLabelSoft5.ForeColor = System.Drawing.Color.Black;
            this.customLabelSoft5.Location = new System.Drawing.Point(488, 108);
            this.customLabelSoft5.Name = "customLabelSoft5";
            this.customLabelSoft5.Size = new System.Drawing.Size(82, 23);
            this.customLabelSoft5.TabIndex = 332;
            this.customLabelSoft5.Text = "Unit";
            this.customLabelSoft5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // customLabelSoft4
            // 
            this.customLabelSoft4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.customLabelSoft4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customLabelSoft4.ForeColor = System.Drawing.Color.Black;
            this.customLabelSoft4.Location = new System.Drawing.Point(425, 108);
            this.customLabelSoft4.Name = "customLabelSoft4";
            this.customLabelSoft4.Size = new System.Drawing.Size(64, 23);
            this.customLabelSoft4.TabIndex = 331;
            this.customLabelSoft4.Text = "Job #";
            this.customLabelSoft4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // customLabelSoft3
            // 
            this.customLabelSoft3.BackColor = System.Drawing.Color.Gainsboro;
            this.customLabelSoft3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customLabelSoft3.ForeColor = System.Drawing.Color.Black;
            this.customLabelSoft3.Location = new System.Drawing.Point(318, 108);
            this.customLabelSoft3.Name = "customLabelSoft3";
            this.customLabelSoft3.Size = new System.Drawing.Size(107, 23);
            this.customLabelSoft3.TabIndex = 330;
            this.customLabelSoft3.Text = "Date";
            this.customLabelSoft3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // customLabelSoft2
            // 
            this.customLabelSoft2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.customLabelSoft2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customLabelSoft2.ForeColor = System.Drawing.Color.Black;
            this.customLabelSoft2.Location = new System.Drawing.Point(189, 108);
            this.customLabelSoft2.Name = "customLabelSoft2";
            this.customLabelSoft2.Size = new System.Drawing.Size(129, 23);
            this.customLabelSoft2.TabIndex = 329;
            this.customLabelSoft2.Text = "Goods/Material";
            this.customLabelSoft2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // customLabelSoft1
            // 
            this.customLabelSoft1.BackColor = System.Drawing.Color.Gainsboro;
            this.customLabelSoft1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customLabelSoft1.ForeColor = System.Drawing.Color.Black;
            this.customLabelSoft1.Location = new System.Drawing.Point(123, 108);
            this.customLabelSoft1.Name = "customLabelSoft1";
            this.customLabelSoft1.Size = new System.Drawing.Size(67, 23);
            this.customLabelSoft1.TabIndex = 328;
            this.customLabelSoft1.Text = "Event";
            this.customLabelSoft1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EventList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "EventList";
            this.P2.ResumeLayout(false);
            this.PN.ResumeLayout(false);
            this.Footer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
