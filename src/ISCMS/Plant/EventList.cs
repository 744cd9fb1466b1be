/*
 * A Windows Forms list screen built on Main.List shows plant goods events as fixed-width text rows
 * in fifteen docked Item controls, under eight column header labels. Clicking the load button
 * fetches the data with ISCMS.DataAccess.Plant().GetList(), stores it in the inherited data field,
 * runs the inherited LoadList and then reveals the list panels. The overrides supply the filter
 * expression, a row's ID, its text and its colours. Item_Row and GetColor both decode the same
 * Is_Raw_Material flag and Transaction_Type_ID/Transaction_Status_ID pair, so a status added to
 * one should be matched in the other.
 */
namespace ISCMS.Plant
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Text;
	using System.Windows.Forms;
	using ISCMS.Plant.Control;
	
	using ISCMS;
	using Main;
	
	public class EventList : Main.List
	{
		/// <summary>
		/// Container that Dispose releases when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		#region Defining Controls
		/// <summary>
		/// Fifteen row controls inside PN, each 23 px high and docked to the top, placed at y = 0,
		/// 23, 46 … 322 in the order item2, item1, item3 … item15; the 350 px PN height holds all
		/// 15 rows (15 × 23 = 345).
		/// </summary>
		private ISCMS.Plant.Control.Item item15;
		private ISCMS.Plant.Control.Item item14;
		private ISCMS.Plant.Control.Item item13;
		private ISCMS.Plant.Control.Item item12;
		private ISCMS.Plant.Control.Item item11;
		private ISCMS.Plant.Control.Item item10;
		private ISCMS.Plant.Control.Item item9;
		private ISCMS.Plant.Control.Item item8;
		private ISCMS.Plant.Control.Item item7;
		private ISCMS.Plant.Control.Item item6;
		private ISCMS.Plant.Control.Item item5;
		private ISCMS.Plant.Control.Item item4;
		private ISCMS.Plant.Control.Item item3;
		private ISCMS.Plant.Control.Item item1;
		private ISCMS.Plant.Control.Item item2;
		/// <summary>
		/// Eight column headers in P2 at y = 108 with alternating Gainsboro and WhiteSmoke
		/// backgrounds: Event, Goods/Material, Date, Job #, Unit, Cost, Unit/Cost, Transit Type.
		/// </summary>
		private Hasan.CustomLabelSoft customLabelSoft2;
		private Hasan.CustomLabelSoft customLabelSoft1;
		private Hasan.CustomLabelSoft customLabelSoft6;
		private Hasan.CustomLabelSoft customLabelSoft5;
		private Hasan.CustomLabelSoft customLabelSoft4;
		private Hasan.CustomLabelSoft customLabelSoft3;
		private Hasan.CustomLabelSoft customLabelSoft8;
		private Hasan.CustomLabelSoft customLabelSoft7;
		#endregion
		#region Class Constructor
		/// <summary>
		/// Releases components only when disposing is true, then always lets the base list release
		/// its own controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.item2 = new ISCMS.Plant.Control.Item();
			this.item1 = new ISCMS.Plant.Control.Item();
			this.item3 = new ISCMS.Plant.Control.Item();
			this.item4 = new ISCMS.Plant.Control.Item();
			this.item5 = new ISCMS.Plant.Control.Item();
			this.item6 = new ISCMS.Plant.Control.Item();
			this.item7 = new ISCMS.Plant.Control.Item();
			this.item8 = new ISCMS.Plant.Control.Item();
			this.item9 = new ISCMS.Plant.Control.Item();
			this.item10 = new ISCMS.Plant.Control.Item();
			this.item11 = new ISCMS.Plant.Control.Item();
			this.item12 = new ISCMS.Plant.Control.Item();
			this.item13 = new ISCMS.Plant.Control.Item();
			this.item14 = new ISCMS.Plant.Control.Item();
			this.item15 = new ISCMS.Plant.Control.Item();
			this.customLabelSoft1 = new Hasan.CustomLabelSoft();
			this.customLabelSoft2 = new Hasan.CustomLabelSoft();
			this.customLabelSoft3 = new Hasan.CustomLabelSoft();
			this.customLabelSoft4 = new Hasan.CustomLabelSoft();
			this.customLabelSoft5 = new Hasan.CustomLabelSoft();
			this.customLabelSoft6 = new Hasan.CustomLabelSoft();
			this.customLabelSoft7 = new Hasan.CustomLabelSoft();
			this.customLabelSoft8 = new Hasan.CustomLabelSoft();
			P2.SuspendLayout();
			PN.SuspendLayout();
			Footer.SuspendLayout();
			this.SuspendLayout();
			// 
			// P1
			// 
			this.P1.Text = " Plant Events";
			// 
			// P2
			// 
			this.P2.Controls.Add(this.customLabelSoft8);
			this.P2.Controls.Add(this.customLabelSoft7);
			this.P2.Controls.Add(this.customLabelSoft6);
			this.P2.Controls.Add(this.customLabelSoft5);
			this.P2.Controls.Add(this.customLabelSoft4);
			this.P2.Controls.Add(this.customLabelSoft3);
			this.P2.Controls.Add(this.customLabelSoft2);
			this.P2.Controls.Add(this.customLabelSoft1);
			this.P2.Controls.SetChildIndex(this.customLabelSoft1, 0);
			this.P2.Controls.SetChildIndex(this.label23, 0);
			this.P2.Controls.SetChildIndex(this.LoadB, 0);
			this.P2.Controls.SetChildIndex(this.PN, 0);
			this.P2.Controls.SetChildIndex(this.Footer, 0);
			this.P2.Controls.SetChildIndex(this.Sr, 0);
			this.P2.Controls.SetChildIndex(this.Advance_Search, 0);
			this.P2.Controls.SetChildIndex(this.customLabelSoft2, 0);
			this.P2.Controls.SetChildIndex(this.customLabelSoft3, 0);
			this.P2.Controls.SetChildIndex(this.customLabelSoft4, 0);
			this.P2.Controls.SetChildIndex(this.customLabelSoft5, 0);
			this.P2.Controls.SetChildIndex(this.customLabelSoft6, 0);
			this.P2.Controls.SetChildIndex(this.customLabelSoft7, 0);
			this.P2.Controls.SetChildIndex(this.customLabelSoft8, 0);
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
			this.PN.Size = new System.Drawing.Size(802, 350);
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
			// Sr
			// 
			this.Sr.Size = new System.Drawing.Size(44, 21);
			// 
			// Footer
			// 
			this.Footer.Location = new System.Drawing.Point(73, 485);
			// 
			// RoundLoading
			// 
			this.RoundLoading.Value = 1F;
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
			// customLabelSoft1
			// 
			this.customLabelSoft1.BackColor = System.Drawing.Color.Gainsboro;
			this.customLabelSoft1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.customLabelSoft1.ForeColor = System.Drawing.Color.Black;
			this.customLabelSoft1.Location = new System.Drawing.Point(116, 108);
			this.customLabelSoft1.Name = "customLabelSoft1";
			this.customLabelSoft1.Size = new System.Drawing.Size(67, 23);
			this.customLabelSoft1.TabIndex = 320;
			this.customLabelSoft1.Text = "Event";
			this.customLabelSoft1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// customLabelSoft2
			// 
			this.customLabelSoft2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.customLabelSoft2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.customLabelSoft2.ForeColor = System.Drawing.Color.Black;
			this.customLabelSoft2.Location = new System.Drawing.Point(182, 108);
			this.customLabelSoft2.Name = "customLabelSoft2";
			this.customLabelSoft2.Size = new System.Drawing.Size(129, 23);
			this.customLabelSoft2.TabIndex = 321;
			this.customLabelSoft2.Text = "Goods/Material";
			this.customLabelSoft2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// customLabelSoft3
			// 
			this.customLabelSoft3.BackColor = System.Drawing.Color.Gainsboro;
			this.customLabelSoft3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.customLabelSoft3.ForeColor = System.Drawing.Color.Black;
			this.customLabelSoft3.Location = new System.Drawing.Point(311, 108);
			this.customLabelSoft3.Name = "customLabelSoft3";
			this.customLabelSoft3.Size = new System.Drawing.Size(107, 23);
			this.customLabelSoft3.TabIndex = 322;
			this.customLabelSoft3.Text = "Date";
			this.customLabelSoft3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// customLabelSoft4
			// 
			this.customLabelSoft4.BackColor = System.Drawing.Color.WhiteSmoke;
			this.customLabelSoft4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.customLabelSoft4.ForeColor = System.Drawing.Color.Black;
			this.customLabelSoft4.Location = new System.Drawing.Point(418, 108);
			this.customLabelSoft4.Name = "customLabelSoft4";
			this.customLabelSoft4.Size = new System.Drawing.Size(64, 23);
			this.customLabelSoft4.TabIndex = 323;
			this.customLabelSoft4.Text = "Job #";
			this.customLabelSoft4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// customLabelSoft5
			// 
			this.customLabelSoft5.BackColor = System.Drawing.Color.Gainsboro;
			this.customLabelSoft5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.customLabelSoft5.ForeColor = System.Drawing.Color.Black;
			this.customLabelSoft5.Location = new System.Drawing.Point(481, 108);
			this.customLabelSoft5.Name = "customLabelSoft5";
			this.customLabelSoft5.Size = new System.Drawing.Size(82, 23);
			this.customLabelSoft5.TabIndex = 324;
			this.customLabelSoft5.Text = "Unit";
			this.customLabelSoft5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// customLabelSoft6
			// 
			this.customLabelSoft6.BackColor = System.Drawing.Color.WhiteSmoke;
			this.customLabelSoft6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.customLabelSoft6.ForeColor = System.Drawing.Color.Black;
			this.customLabelSoft6.Location = new System.Drawing.Point(562, 108);
			this.customLabelSoft6.Name = "customLabelSoft6";
			this.customLabelSoft6.Size = new System.Drawing.Size(64, 23);
			this.customLabelSoft6.TabIndex = 325;
			this.customLabelSoft6.Text = "Cost";
			this.customLabelSoft6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// customLabelSoft7
			// 
			this.customLabelSoft7.BackColor = System.Drawing.Color.Gainsboro;
			this.customLabelSoft7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.customLabelSoft7.ForeColor = System.Drawing.Color.Black;
			this.customLabelSoft7.Location = new System.Drawing.Point(625, 108);
			this.customLabelSoft7.Name = "customLabelSoft7";
			this.customLabelSoft7.Size = new System.Drawing.Size(82, 23);
			this.customLabelSoft7.TabIndex = 326;
			this.customLabelSoft7.Text = "Unit/Cost";
			this.customLabelSoft7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// customLabelSoft8
			// 
			this.customLabelSoft8.BackColor = System.Drawing.Color.WhiteSmoke;
			this.customLabelSoft8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.customLabelSoft8.ForeColor = System.Drawing.Color.Black;
			this.customLabelSoft8.Location = new System.Drawing.Point(706, 108);
			this.customLabelSoft8.Name = "customLabelSoft8";
			this.customLabelSoft8.Size = new System.Drawing.Size(133, 23);
			this.customLabelSoft8.TabIndex = 327;
			this.customLabelSoft8.Text = "Transit Type";
			this.customLabelSoft8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// EventList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "EventList";
			P2.ResumeLayout(false);
			PN.ResumeLayout(false);
			Footer.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		
		
		public EventList()
		{
			InitializeComponent();
		}
		#endregion
		
		#region Handling Data
		/// <summary>
		/// Order matters: the loading indicator is shown and deriveClass set before LoadList runs,
		/// and the panels are revealed only after the new data has been loaded; each click replaces
		/// data with a fresh fetch.
		/// </summary>
		public override void LoadB_Click(object sender, EventArgs e)
		{
			HideControls();
			RoundLoading.Visible = true;
			deriveClass = "Plant_List";
			data = new ISCMS.DataAccess.Plant().GetList();
			LoadList();
			
			DisplayList( true );
			
			RoundLoading.SendToBack();
			RoundLoading.Visible = false;
		}
		
		/// <summary>
		/// Shows or hides the serial box, row panel and footer together, and enables Advance_Search
		/// in step with them.
		/// </summary>
		private void DisplayList( bool val )
		{
			Sr.Visible     = val;
			PN.Visible     = val;
			Footer.Visible = val;
			Advance_Search.Enabled = val;
		}
		
		/// <summary>
		/// One-shot switch: a pending advanced search returns its stored exp once and clears the
		/// flag, so the next call resets exp to the always-true condition " 1 = 1 ".
		/// </summary>
		public override string Make_Expression()
		{
			if (is_AdvanceSearch) {
				is_AdvanceSearch = false;
				return exp;
			}
			exp = " 1 = 1 ";
			return exp;
		}
		
		/// <summary>
		/// Only the row index i is used; item is ignored and the row's Goods_ID is returned as
		/// text.
		/// </summary>
		public override string GetID( int i, int item )
		{
			return Rows[i]["Goods_ID"].ToString();
		}
		
		/// <summary>
		/// Builds one display line with each field cut to a maximum length, padded by Aligner and
		/// ended with "|".
		/// </summary>
		public override string Item_Row(int i, int item, System.Windows.Forms.Control.ControlCollection coll )
		{
			// Row string
			StringBuilder sb = new StringBuilder();
			
			string srNo            = Convert.ToString(i + 1);
			string event_name      = Rows[i]["Event_Type"].ToString();
			// Remove(10) keeps only the first 10 characters, so a 14-character event type shows as
			// its first 10.
			event_name = (event_name.Length > 10) ? event_name.Remove(10) : event_name;
			string fg_name         = Rows[i]["Name"].ToString();
			fg_name = (fg_name.Length > 23) ? fg_name.Remove(23) : fg_name;
			string timeDate        = Rows[i]["Date_Time"].ToString();
			timeDate = (timeDate.Length > 20) ? timeDate.Remove(20) : timeDate;
			string jobId           = Rows[i]["Job_ID"].ToString();
			jobId = (jobId.Length > 6) ? jobId.Remove(6) : jobId;
			string unit            = Rows[i]["Unit"].ToString();
			unit = (unit.Length > 8) ? unit.Remove(8) : unit;
			// The "c" format writes the value as currency in the current culture before it is cut
			// to 15 characters.
			string costPerUnit     = String.Format("{0:c}", Rows[i]["Unit_Cost"]);
			costPerUnit = (costPerUnit.Length > 15) ? costPerUnit.Remove(15) : costPerUnit;
			string cost            = String.Format("{0:c}", Rows[i]["Cost"]);
			cost = (cost.Length > 15) ? cost.Remove(15) : cost;
			// Stays empty when no type/status pair below matches; the pairs are mutually
			// exclusive, so at most one assignment takes effect.
			string transitType     = "";
			// Convert.ToBoolean and Convert.ToInt32 throw on DBNull, so these columns must hold
			// values for every row.
			if ( Convert.ToBoolean(Rows[i]["Is_Raw_Material"])== true )
			{
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 2 )
				{
					transitType = "RM in Transit";
				}
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 1 )
				{
					transitType = "RM Received";
				}
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 2 )
				{
					transitType = "RM Reserved";
				}
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 3 )
				{
					transitType = "RM in Manufacturing";
				}
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 5 )
				{
					transitType = "RM Consumed";
				}
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 6 )
				{
					transitType = "RM Waste";
				}

			} else {
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 2 )
				{
					transitType = "FG in Transit";
				}
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 3 )
				{
					transitType = "FG in Manufacturing";
				}
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 1 )
				{
					transitType = "FG Received";
				}
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 4 )
				{
					transitType = "Sales Return";
				}
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 2 )
				{
					transitType = "FG Reserved";
				}
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 4 )
				{
					transitType = "FG Sold";
				}
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 6 )
				{
					transitType = "FG Waste";
				}
			}
			// The longest label, "RM in Manufacturing", has 19 characters, so this 25-character
			// cut does not shorten any label set above.
			transitType = (transitType.Length > 25) ? transitType.Remove(25) : transitType;
			// Add items
			sb.Append(srNo).Append(' ', Aligner(5, srNo.Length))
				.Append("|");
			sb.Append(event_name).Append(' ', Aligner(16, event_name.Length))
				.Append("|");
			sb.Append(fg_name).Append(' ', Aligner(32, fg_name.Length))
				.Append("|");
			sb.Append(timeDate).Append(' ', Aligner(67, timeDate.Length))
				.Append("|");
			sb.Append(jobId).Append(' ', Aligner(67, jobId.Length))
				.Append("|");
			sb.Append(unit).Append(' ', Aligner(37, unit.Length))
				.Append("|");
			sb.Append(costPerUnit).Append(' ', Aligner(37, costPerUnit.Length))
				.Append("|");
			sb.Append(cost).Append(' ', Aligner(37, cost.Length))
				.Append("|");
			sb.Append(transitType).Append(' ', Aligner(37, transitType.Length))
				.Append("|");
			return sb.ToString();
		}
		
		/// <summary>
		/// This function is solely used by this class
		/// </summary>
		private int Aligner( int limit, int length )
		{
			// Clamps the pad count at zero, because StringBuilder.Append(char, int) throws on a
			// negative count; Aligner(16, 10) = 5, while Aligner(5, 8) = 0 instead of −2.
			return ((limit - length - 1) < 0) ? 0 : (limit - length - 1);
		}
		
		
		/// <summary>
		/// Coloring
		/// </summary>
		public override Color GetColor( int item, int i, out Color foreColor )
		{
			// Returns the background colour and sets the text colour by the same flag and
			// type/status tests as Item_Row, returning at the first match; item is not used.
			if ( Convert.ToBoolean(Rows[i]["Is_Raw_Material"])== true )
			{
				// RM in Transit
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 2 )
				{
					foreColor = Color.Black;
					return Color.Orange;
				}
				// RM Recieved
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 1 )
				{
					foreColor = Color.White;
					return Color.Green;
				}
				
				// RM Reserved
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 2 )
				{
					foreColor = Color.White;
					return Color.DarkBlue;
				}
				// RM in Manufacturing
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 3 )
				{
					foreColor = Color.Black;
					return Color.Yellow;
				}

				// RM Consumed
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 5 )
				{
					foreColor = Color.White;
					return Color.Black;
				}
				
				// RM Waste
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 6 )
				{
					foreColor = Color.White;
					return Color.Red;
				}
			} else {
				
				// FG in transit
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 2 )
				{
					// Unlike raw-material in transit, which uses black text, finished goods in
					// transit use white text on orange.
					foreColor = Color.White;
					return Color.Orange;
				}
				// FG Manufacturing
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 3 )
				{
					foreColor = Color.Black;
					return Color.Yellow;
				}

				// FG Received
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 1 )
				{
					foreColor = Color.White;
					return Color.Green;
				}
				// FG Return
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 1
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 4 )
				{
					foreColor = Color.White;
					return Color.DarkBlue;
				}
				
				// FG Reserved
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 2 )
				{
					foreColor = Color.White;
					return Color.DimGray;
				}
				// FG Manufacturing
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 3 )
				{
					// Finished goods with type 2 and status 3 or 5 get colours here even though
					// Item_Row gives them no transit label.
					foreColor = Color.Black;
					return Color.Yellow;
				}
				
				// FG sold
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 4 )
				{
					foreColor = Color.White;
					return Color.DarkBlue;
				}
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 5 )
				{
					foreColor = Color.White;
					return Color.Green;
				}
				
				// FG Waste
				if ( Convert.ToInt32(Rows[i]["Transaction_Type_ID"]) == 2
				    && Convert.ToInt32(Rows[i]["Transaction_Status_ID"]) == 6 )
				{
					foreColor = Color.White;
					return Color.Red;
				}
			}
			
			// Any row that matches no pair, including unknown raw-material statuses, falls back to
			// white text on green, the same as a received row.
			foreColor = Color.White;
			return Color.Green;
		}
		#endregion
		
		#region KeyStrokes
		#region Key Up
		/// <summary>
		/// No keystrokes are handled by this list.
		/// </summary>
		public override void KeyUpEvent( Object sender, KeyEventArgs e )
		{
		}
		#endregion
		#endregion
	}
}
