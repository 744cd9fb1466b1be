/*
 * Shows a popup balloon with the quantity, unit, status and date of one goods item. The
 * four-argument constructor stores a row filter, a bar, a status color and fallback rows. When the
 * balloon loads, it selects matching rows from the main form's first table and falls back to the
 * supplied rows if none match. It looks up the goods name and unit name in the base dataset. The
 * bar's perspective and the status color then decide which quantity column is shown and how the
 * header is worded and colored.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace ISCMS.Control
{
	public class GoodsBalloon : Pritavik.CBalloonBase 
	{
		#region "Variables"
		int ID;
		private System.Windows.Forms.Label Tags;
		private System.Windows.Forms.Label lblGoods;
		private System.Windows.Forms.Label lblUnit;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.Label label6;
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Row filter expression passed to Select on MainForm.data.Tables[0] when the balloon
		/// loads.
		/// </summary>
		string m_Filter;
		/// <summary>
		/// Its Perspective_ID picks the inventory (0) or sales (2) wording in GoodsBalloon_Load.
		/// </summary>
		Bars m_Bar;
		private Pritavik.CustomLabel Header;
		/// <summary>
		/// Chooses which quantity is shown; Color equality also compares names, so a matching
		/// unnamed ARGB value such as FromArgb(0,128,0) does not equal Color.Green and selects no
		/// branch.
		/// </summary>
		Color statusColor;
		/// <summary>
		/// Fallback rows used when the filter matches nothing.
		/// </summary>
		DataRow[] m_rows;
		#endregion
		#region "constructor"

		public GoodsBalloon()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Stores the id, color and rows only; the frame keeps the DimGray set by
		/// InitializeComponent.
		/// </summary>
		public GoodsBalloon(int id, Color col, DataRow[] rows)
		{
			InitializeComponent();

			ID = id;
			statusColor = col;
			m_rows = rows;

		}

		public GoodsBalloon(string filter,Bars bar,Color col,DataRow[] rows)
		{
			InitializeComponent();
			m_Filter = filter;
			m_Bar = bar;
			statusColor = col;
			m_rows = rows;

			// Must follow InitializeComponent, which would otherwise reset the frame to DimGray.
			FrameBottomRight = statusColor;
		}
		#endregion

		#region "Dispose"
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Tags = new System.Windows.Forms.Label();
			this.lblGoods = new System.Windows.Forms.Label();
			this.lblUnit = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblStatus = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lblDate = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.Header = new Pritavik.CustomLabel();
			this.SuspendLayout();
			// 
			// Tags
			// 
			this.Tags.AutoSize = true;
			this.Tags.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
			this.Tags.ForeColor = System.Drawing.Color.SaddleBrown;
			this.Tags.Location = new System.Drawing.Point(59, 80);
			this.Tags.Name = "Tags";
			this.Tags.Size = new System.Drawing.Size(90, 13);
			this.Tags.TabIndex = 0;
			this.Tags.Text = "Raw Material";
			// 
			// lblGoods
			// 
			this.lblGoods.AutoSize = true;
			this.lblGoods.Location = new System.Drawing.Point(143, 80);
			this.lblGoods.Name = "lblGoods";
			this.lblGoods.Size = new System.Drawing.Size(34, 13);
			this.lblGoods.TabIndex = 1;
			this.lblGoods.Text = "---------";
			this.lblGoods.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblUnit
			// 
			this.lblUnit.AutoSize = true;
			this.lblUnit.Location = new System.Drawing.Point(143, 104);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Size = new System.Drawing.Size(34, 13);
			this.lblUnit.TabIndex = 3;
			this.lblUnit.Text = "---------";
			this.lblUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
			this.label2.ForeColor = System.Drawing.Color.SaddleBrown;
			this.label2.Location = new System.Drawing.Point(112, 104);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(33, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Unit";
			// 
			// lblStatus
			// 
			this.lblStatus.AutoSize = true;
			this.lblStatus.Location = new System.Drawing.Point(143, 128);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(34, 13);
			this.lblStatus.TabIndex = 5;
			this.lblStatus.Text = "---------";
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
			this.label4.ForeColor = System.Drawing.Color.SaddleBrown;
			this.label4.Location = new System.Drawing.Point(97, 128);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 13);
			this.label4.TabIndex = 4;
			this.label4.Text = "Status";
			// 
			// lblDate
			// 
			this.lblDate.AutoSize = true;
			this.lblDate.Location = new System.Drawing.Point(143, 152);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(34, 13);
			this.lblDate.TabIndex = 7;
			this.lblDate.Text = "---------";
			this.lblDate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
			this.label6.ForeColor = System.Drawing.Color.SaddleBrown;
			this.label6.Location = new System.Drawing.Point(108, 152);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(37, 13);
			this.label6.TabIndex = 6;
			this.label6.Text = "Date";
			// 
			// Header
			// 
			this.Header.BackColor = System.Drawing.Color.LightGray;
			this.Header.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Header.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Header.Location = new System.Drawing.Point(39, 32);
			this.Header.Name = "Header";
			this.Header.Size = new System.Drawing.Size(267, 26);
			this.Header.TabIndex = 8;
			this.Header.Text = "Status";
			this.Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// GoodsBalloon
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(345, 227);
			this.Controls.Add(this.Header);
			this.Controls.Add(this.lblDate);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lblUnit);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblGoods);
			this.Controls.Add(this.Tags);
			this.FadeAmount = 0.9;
			this.FrameBottomRight = System.Drawing.Color.DimGray;
			this.FrameTopLeft = System.Drawing.Color.Gray;
			this.Location = new System.Drawing.Point(120, 200);
			this.MinimumSize = new System.Drawing.Size(50, 60);
			this.Name = "GoodsBalloon";
			this.tailOffset = 5;
			this.Load += new System.EventHandler(this.GoodsBalloon_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void linkLabel2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Point tmp_point = new Point(Location.X, Location.Y);
			tmp_point.Offset(5, 5);
			this.Location = tmp_point;
		}

		private void GoodsBalloon_Load(object sender, System.EventArgs e)
		{

			// Only the first row is ever read below, so at least one row must come from here or
			// from the fallback.
			DataRow[] allrows = MainForm.data.Tables[0].Select(this.m_Filter);
			if (allrows.Length == 0) 
			{
				allrows = this.m_rows;
			}

			int Pers = this.m_Bar.Perspective_ID;
			int Options = this.m_Bar.Option_ID;

			// Two lookups: the goods row gives Goods_Unit_ID, and that ID gives the unit name;
			// each takes the first match and needs one to exist.
			string Unit_ID = Base.dsData.Tables["Goods"].Select("Goods_ID = " + allrows[0]["Goods_ID"].ToString())[0]["Goods_Unit_ID"].ToString();
			string Unit_Name = Base.dsData.Tables["Goods_Unit"].Select(" Goods_Unit_ID = " + Unit_ID)[0]["Goods_Unit_Name"].ToString();
			
			// Any perspective other than 0 or 2 leaves the placeholder dashes and the "Status"
			// header.
			switch (Pers)
			{
				case 0:
					#region Inventory		
					
					// Net stock example: Incomming_Current 100, Outgoing_InProcess 30 and
					// Outgoing_Waste 5 give "65" plus the unit name.
					if (statusColor == Color.Green)
					{
						this.lblUnit.Text = Convert.ToString(
							Convert.ToInt32(allrows[0]["Incomming_Current"]) - 
							Convert.ToInt32(allrows[0]["Outgoing_InProcess"]) - 
							Convert.ToInt32(allrows[0]["Outgoing_Waste"])) + " " + Unit_Name;

						this.lblStatus.Text = "Current Stock";
						this.Header.Text = "Current Stock";
						this.Header.BackColor = Color.Green;
						this.Header.ForeColor = Color.White;
					}

					// Separate ifs rather than else-if, but a color equals at most one of these
					// values, so at most one block runs.
					if (this.statusColor == Color.Orange)
					{
						this.lblUnit.Text = allrows[0]["Incomming_Expected"].ToString() + " " + Unit_Name;
						this.lblStatus.Text = "Raw Material in Transit";
						this.Header.Text = "Raw Material in Transit";
						this.Header.BackColor = Color.Orange;
						this.Header.ForeColor = Color.White;

					}

					if (this.statusColor == Color.DarkBlue)
					{
						this.lblUnit.Text = allrows[0]["Outgoing_Expected"].ToString() + " " + Unit_Name;
						this.lblStatus.Text = "Reserve for Pending Job";
						this.Header.Text = "Reserve for Pending Job";
						this.Header.BackColor = Color.DarkBlue;
						this.Header.ForeColor = Color.White;
					}

					// Yellow gets black header text where the other colors get white.
					if (this.statusColor == Color.Yellow)
					{
						this.lblUnit.Text = allrows[0]["Outgoing_InProcess"].ToString() + " " + Unit_Name;
						this.lblStatus.Text = "In Manufactureing Phase";
						this.Header.Text = "In Manufactureing Phase";
						this.Header.BackColor = Color.Yellow;
						this.Header.ForeColor = Color.Black;

					}
					#endregion
					break;
				// Same layout as inventory, but DimGray replaces DarkBlue and Yellow reads
				// Incomming_InProcess instead of Outgoing_InProcess.
				case 2:

					#region "Sales"
					if (this.statusColor == Color.Green)
					{
						this.lblUnit.Text = Convert.ToString(
							Convert.ToInt32(allrows[0]["Incomming_Current"]) - 
							Convert.ToInt32(allrows[0]["Outgoing_InProcess"]) - 
							Convert.ToInt32(allrows[0]["Outgoing_Waste"])) + " " + Unit_Name;

						this.lblStatus.Text = "Current Stock";
						this.Header.Text = "Current Stock";
						this.Header.BackColor = Color.Green;
						this.Header.ForeColor = Color.White;
					}

					if (this.statusColor == Color.Orange)
					{
						this.lblUnit.Text = allrows[0]["Incomming_Expected"].ToString() + " " + Unit_Name;
						this.lblStatus.Text = "In Pending Phase";
						this.Header.Text = "In Pending Phase";
						this.Header.BackColor = Color.Orange;
						this.Header.ForeColor = Color.White;

					}

					if (this.statusColor == Color.DimGray)
					{
						this.lblUnit.Text = allrows[0]["Outgoing_Expected"].ToString() + " " + Unit_Name;
						this.lblStatus.Text = "Reserve for Dispatch";
						this.Header.Text = "Reserve for Dispatch";
						this.Header.BackColor = Color.DimGray;
						this.Header.ForeColor = Color.White;
					}

					if (this.statusColor == Color.Yellow)
					{
						this.lblUnit.Text = allrows[0]["Incomming_InProcess"].ToString() + " " + Unit_Name;
						this.lblStatus.Text = "In Manufacturing Phase";
						this.Header.Text = "In Manufacturing Phase";
						this.Header.BackColor = Color.Yellow;
						this.Header.ForeColor = Color.Black;

					}

					#endregion
					break;
			}

			this.lblGoods.Text= Base.dsData.Tables["Goods"].Select("Goods_ID = " + allrows[0]["Goods_ID"].ToString())[0]["Name"].ToString();
			// Column 0 of the first row is parsed as a date and shown in the current culture's
			// short format.
			this.lblDate.Text= DateTime.Parse(allrows[0][0].ToString()).ToShortDateString();
		}
		}
}
