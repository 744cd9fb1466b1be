/*
 * Lists goods records as fixed-width text lines for the shared List base class. LoadB_Click
 * fetches the goods data into data, sets deriveClass, calls the base LoadList and then reveals the
 * list panels. The base class calls the overrides here: Make_Expression supplies the filter for a
 * reload, GetID supplies a row's key, and Item_Row builds a row's text from Rows.
 */
using System;
using System.ComponentModel;
using System.Text;
using ISCMS.DataAccess;
using ISCMS.Invoice.Control;
using ISCMS.Master.Control;
using ISCMS.Main;

namespace ISCMS.Invoice
{
	public class PurchaseInvoiceList : List
	{
		/// <summary>
		/// Fifteen 23-pixel row controls, docked top inside PN by InitializeComponent, with item1
		/// at the top.
		/// </summary>
		private PurchaseItem item1;
		private PurchaseItem item15;
		private PurchaseItem item14;
		private PurchaseItem item13;
		private PurchaseItem item12;
		private PurchaseItem item11;
		private PurchaseItem item10;
		private PurchaseItem item9;
		private PurchaseItem item8;
		private PurchaseItem item7;
		private PurchaseItem item6;
		private PurchaseItem item5;
		private PurchaseItem item4;
		private PurchaseItem item3;
		private PurchaseItem item2;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public PurchaseInvoiceList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Build all items to display in the list
		/// </summary>
		public override void LoadB_Click(object sender, EventArgs e)
		{
			// The panels stay hidden and the loading indicator stays visible until LoadList has
			// run on the freshly fetched data.
			HideControls();
			RoundLoading.Visible = true;
			deriveClass = "Goods_List";
			data = new Goods().GetList();

			LoadList();
			DisplayList(true);
			RoundLoading.SendToBack();
			RoundLoading.Visible = false;
		}

		/// <summary>
		/// Shows or hides the serial column, the rows panel and the footer together, and enables or
		/// disables Advanced_Search to match.
		/// </summary>
		private void DisplayList(bool val)
		{
			Sr.Visible = val;
			PN.Visible = val;
			Footer.Visible = val;
			Advance_Search.Enabled = val;
		}



		/// <summary>
		/// Derived class must have implementation for this function
		/// This function is used by Refresh function 
		/// when it reloads the particular list
		/// </summary>
		public override string Make_Expression()
		{
			// The advanced-search expression is used once: the flag is cleared, so the next call
			// resets exp to " 1 = 1 ", which matches every row.
			if (is_AdvanceSearch == true)
			{
				is_AdvanceSearch = false;
				return exp;
			}
			else
			{
				exp = " 1 = 1 "; 
				return exp;
			}
		}


		/// <summary>
		/// Derived Class must have implementation for this function
		/// Called by clicked event of the item
		/// to obtain the key for further operation like displaying the details 
		/// of the record
		/// </summary>
		public override string GetID(int i, int item)
		{
			// The key is the Goods_ID column of row i.
			return Rows[i]["Goods_ID"].ToString();
		}

		/// <summary>
		/// Derived class must have implementation for this function
		/// To generate the string showing information in one line 
		/// </summary>
		public override string Item_Row(int i, int item, System.Windows.Forms.Control.ControlCollection coll)
		{
			StringBuilder row = new StringBuilder();
			
			// The serial number is 1-based: row 0 shows "1".
			string Sr = Convert.ToString(i + 1);
			string Name = Rows[i]["name"].ToString();
			// Name, Description and Code are each cut to 15 characters before padding.
			Name = (Name.Length > 15) ? Name.Remove(15): Name; 
			string Description = Rows[i]["Description"].ToString();
			Description = (Description.Length > 15)? Description.Remove(15) : Description;
			string Code = Rows[i]["Code"].ToString();
			Code = (Code.Length > 15) ? Code.Remove(15) : Code;


			// Each column is padded to limit - 1 characters and then closed by "|", so it takes
			// limit characters; for example, "3" gets 3 spaces to form "3   |".
			row.Append(Sr).Append(' ', Aligner(5, Sr.Length)).Append("|");
			row.Append(Name).Append(' ', Aligner(20, Name.Length)).Append("|");
			row.Append(Description).Append(' ', Aligner(77, Description.Length)).Append("|");
			row.Append(Code).Append(' ', Aligner(57, Code.Length)).Append("|");

			return row.ToString();
		}


		private int Aligner(int limit, int length)
		{
			// Returns the padding, clamped at zero; for example, Aligner(20, 15) is 4, and
			// Aligner(5, 9) is 0.
			return ((limit - length - 1) < 0) ? 0 : limit - length - 1;
		}

		/// <summary>
		/// Derived class must have implementation for this function
		/// To manage keyup event of its controls
		/// </summary>
		public override void KeyUpEvent(Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.Control && !e.Alt && e.Shift)
			{
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
			}
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.item1 = new ISCMS.Invoice.Control.PurchaseItem();
			this.item2 = new ISCMS.Invoice.Control.PurchaseItem();
			this.item3 = new ISCMS.Invoice.Control.PurchaseItem();
			this.item4 = new ISCMS.Invoice.Control.PurchaseItem();
			this.item5 = new ISCMS.Invoice.Control.PurchaseItem();
			this.item6 = new ISCMS.Invoice.Control.PurchaseItem();
			this.item7 = new ISCMS.Invoice.Control.PurchaseItem();
			this.item8 = new ISCMS.Invoice.Control.PurchaseItem();
			this.item9 = new ISCMS.Invoice.Control.PurchaseItem();
			this.item10 = new ISCMS.Invoice.Control.PurchaseItem();
			this.item11 = new ISCMS.Invoice.Control.PurchaseItem();
			this.item12 = new ISCMS.Invoice.Control.PurchaseItem();
			this.item13 = new ISCMS.Invoice.Control.PurchaseItem();
			this.item14 = new ISCMS.Invoice.Control.PurchaseItem();
			this.item15 = new ISCMS.Invoice.Control.PurchaseItem();
			this.P2.SuspendLayout();
			this.PN.SuspendLayout();
			this.Footer.SuspendLayout();
			this.SuspendLayout();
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
			this.RoundLoading.Value = 4F;
			// 
			// item1
			// 
			this.item1.Dock = System.Windows.Forms.DockStyle.Top;
			this.item1.Location = new System.Drawing.Point(0, 0);
			this.item1.Name = "item1";
			this.item1.Size = new System.Drawing.Size(992, 23);
			this.item1.TabIndex = 0;
			// 
			// item2
			// 
			this.item2.Dock = System.Windows.Forms.DockStyle.Top;
			this.item2.Location = new System.Drawing.Point(0, 23);
			this.item2.Name = "item2";
			this.item2.Size = new System.Drawing.Size(992, 23);
			this.item2.TabIndex = 1;
			// 
			// item3
			// 
			this.item3.Dock = System.Windows.Forms.DockStyle.Top;
			this.item3.Location = new System.Drawing.Point(0, 46);
			this.item3.Name = "item3";
			this.item3.Size = new System.Drawing.Size(992, 23);
			this.item3.TabIndex = 2;
			// 
			// item4
			// 
			this.item4.Dock = System.Windows.Forms.DockStyle.Top;
			this.item4.Location = new System.Drawing.Point(0, 69);
			this.item4.Name = "item4";
			this.item4.Size = new System.Drawing.Size(992, 23);
			this.item4.TabIndex = 3;
			// 
			// item5
			// 
			this.item5.Dock = System.Windows.Forms.DockStyle.Top;
			this.item5.Location = new System.Drawing.Point(0, 92);
			this.item5.Name = "item5";
			this.item5.Size = new System.Drawing.Size(992, 23);
			this.item5.TabIndex = 4;
			// 
			// item6
			// 
			this.item6.Dock = System.Windows.Forms.DockStyle.Top;
			this.item6.Location = new System.Drawing.Point(0, 115);
			this.item6.Name = "item6";
			this.item6.Size = new System.Drawing.Size(992, 23);
			this.item6.TabIndex = 5;
			// 
			// item7
			// 
			this.item7.Dock = System.Windows.Forms.DockStyle.Top;
			this.item7.Location = new System.Drawing.Point(0, 138);
			this.item7.Name = "item7";
			this.item7.Size = new System.Drawing.Size(992, 23);
			this.item7.TabIndex = 6;
			// 
			// item8
			// 
			this.item8.Dock = System.Windows.Forms.DockStyle.Top;
			this.item8.Location = new System.Drawing.Point(0, 161);
			this.item8.Name = "item8";
			this.item8.Size = new System.Drawing.Size(992, 23);
			this.item8.TabIndex = 7;
			// 
			// item9
			// 
			this.item9.Dock = System.Windows.Forms.DockStyle.Top;
			this.item9.Location = new System.Drawing.Point(0, 184);
			this.item9.Name = "item9";
			this.item9.Size = new System.Drawing.Size(992, 23);
			this.item9.TabIndex = 8;
			// 
			// item10
			// 
			this.item10.Dock = System.Windows.Forms.DockStyle.Top;
			this.item10.Location = new System.Drawing.Point(0, 207);
			this.item10.Name = "item10";
			this.item10.Size = new System.Drawing.Size(992, 23);
			this.item10.TabIndex = 9;
			// 
			// item11
			// 
			this.item11.Dock = System.Windows.Forms.DockStyle.Top;
			this.item11.Location = new System.Drawing.Point(0, 230);
			this.item11.Name = "item11";
			this.item11.Size = new System.Drawing.Size(992, 23);
			this.item11.TabIndex = 10;
			// 
			// item12
			// 
			this.item12.Dock = System.Windows.Forms.DockStyle.Top;
			this.item12.Location = new System.Drawing.Point(0, 253);
			this.item12.Name = "item12";
			this.item12.Size = new System.Drawing.Size(992, 23);
			this.item12.TabIndex = 11;
			// 
			// item13
			// 
			this.item13.Dock = System.Windows.Forms.DockStyle.Top;
			this.item13.Location = new System.Drawing.Point(0, 276);
			this.item13.Name = "item13";
			this.item13.Size = new System.Drawing.Size(992, 23);
			this.item13.TabIndex = 12;
			// 
			// item14
			// 
			this.item14.Dock = System.Windows.Forms.DockStyle.Top;
			this.item14.Location = new System.Drawing.Point(0, 299);
			this.item14.Name = "item14";
			this.item14.Size = new System.Drawing.Size(992, 23);
			this.item14.TabIndex = 13;
			// 
			// item15
			// 
			this.item15.Dock = System.Windows.Forms.DockStyle.Top;
			this.item15.Location = new System.Drawing.Point(0, 322);
			this.item15.Name = "item15";
			this.item15.Size = new System.Drawing.Size(992, 23);
			this.item15.TabIndex = 14;
			// 
			// PurchaseInvoiceList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "PurchaseInvoiceList";
			this.P2.ResumeLayout(false);
			this.PN.ResumeLayout(false);
			this.Footer.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
