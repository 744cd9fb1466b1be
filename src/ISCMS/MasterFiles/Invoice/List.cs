/*
 * Purchase invoice list screen built on ISCMS.Main.List. A load click fills the inherited data
 * field from ISCMS.DataAccess.Invoice.Purchase, hands it to the base LoadList, then shows the
 * results area. Each row of the static ISCMS.Main.List.Rows table becomes a Purchase_Invoice_ID
 * and a padded, pipe-separated line of serial number, name, description and code. The search
 * expression and its one-shot advanced-search flag are static, so they are shared with every other
 * list screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

namespace ISCMS.MasterFiles.Invoice
{
	/// <summary>
	/// Summary description for List.
	/// </summary>
	public class List : ISCMS.Main.List
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        #region Component Designer generated code

        public List()
        {
            //
            // Required for Windows Form designer support
            //
            InitializeComponent();
        }		

		#endregion	

        /// <summary>
        /// These are the fifteen row controls docked to the top of PN, each 992 by 23 pixels, with
        /// item1 topmost.
        /// </summary>
        private ISCMS.MasterFiles.Invoice.Control.Item item15;
        private ISCMS.MasterFiles.Invoice.Control.Item item14;
        private ISCMS.MasterFiles.Invoice.Control.Item item13;
        private ISCMS.MasterFiles.Invoice.Control.Item item12;
        private ISCMS.MasterFiles.Invoice.Control.Item item11;
        private ISCMS.MasterFiles.Invoice.Control.Item item10;
        private ISCMS.MasterFiles.Invoice.Control.Item item9;
        private ISCMS.MasterFiles.Invoice.Control.Item item8;
        private ISCMS.MasterFiles.Invoice.Control.Item item7;
        private ISCMS.MasterFiles.Invoice.Control.Item item6;
        private ISCMS.MasterFiles.Invoice.Control.Item item5;
        private ISCMS.MasterFiles.Invoice.Control.Item item4;
        private ISCMS.MasterFiles.Invoice.Control.Item item3;
        private ISCMS.MasterFiles.Invoice.Control.Item item2;
        private ISCMS.MasterFiles.Invoice.Control.Item item1;
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released when disposing is true; the base class disposal
			// runs in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		//Load Information
		public override void LoadB_Click(object sender, System.EventArgs e)
		{
			// Controls are hidden and the spinner is shown first, so nothing stale stays on screen
			// while the purchase list loads.
			HideControls();
			RoundLoading.Visible = true;
			// deriveClass and data are both set before LoadList runs.
			deriveClass = "Invoice_List";
			data = new ISCMS.DataAccess.Invoice.Purchase().GetList();
			LoadList();

			DisplayList(true);

			RoundLoading.SendToBack();
			RoundLoading.Visible = false;
		}

		/// <summary>
		/// The single flag drives all four result-area controls, so search stays disabled whenever
		/// the list is hidden.
		/// </summary>
		private void DisplayList(bool val)
		{
			Sr.Visible = val;
			PN.Visible = val;
			Footer.Visible = val;
			Advance_Search.Enabled = val;
		}
		public override string Make_Expression()
		{
			// When an advanced search has stored a condition in exp, it is returned once and the
			// flag is reset; otherwise exp is overwritten with the always-true " 1 = 1 ".
			if(ISCMS.Main.List.is_AdvanceSearch == true)
			{
				ISCMS.Main.List.is_AdvanceSearch = false;
				return ISCMS.Main.List.exp;
			}
			else
			{
				ISCMS.Main.List.exp = " 1 = 1 ";
				return ISCMS.Main.List.exp;
			}
		}
		public override string GetID(int i, int item)
		{
			return ISCMS.Main.List.Rows[i]["Purchase_Invoice_ID"].ToString();
		}

		public override string Item_Row(int i, int item, System.Windows.Forms.Control.ControlCollection coll)
		{
			StringBuilder s = new StringBuilder();

			// The serial number is one-based, so row 0 is shown as "1".
			string sn = Convert.ToString( i + 1 );
			string name = ISCMS.Main.List.Rows[i]["name"].ToString();
			// Remove(15) keeps only the first 15 characters. A 40-character name therefore shows
			// as its first 15.
			name = ( name.Length > 15 ) ? name.Remove(15) : name;

			string description = ISCMS.Main.List.Rows[i]["Description"].ToString();
			description = ( description.Length > 15 ) ? description.Remove(15) : description;

			string code = ISCMS.Main.List.Rows[i]["Code"].ToString();
			code = ( code.Length > 15 ) ? code.Remove(15) : code;
			// The column limits 5, 20, 77 and 57 include the trailing pipe. A 15-character
			// description gets Aligner(77,15)=61 spaces, so its cell is 77 wide.
			s.Append( sn ).Append(' ',this.Aligner( 5,sn.Length ) ).Append( "|" );
			s.Append( name ).Append( ' ', Aligner(20,name.Length) ).Append( "|" );
			s.Append( description ).Append( ' ', Aligner(77,description.Length) ).Append( "|" );
			s.Append( code ).Append( ' ', Aligner(57,code.Length) ).Append( "|" );
			return s.ToString();
		}
		private int Aligner(int limit, int length)
		{
			// The result is limit minus length minus one, floored at zero. Aligner(20,15) gives 4,
			// and Aligner(5,7) gives 0.
			if( ( limit - length ) - 1 < 0)
			{
				return 0;
			}
			return (limit - length) - 1;
		}
		public override void KeyUpEvent(object sender, KeyEventArgs e)
		{
			if( e.Control && !e.Alt )
			{
				if(e.Shift)
				{
				}
			}
			if(e.KeyCode == Keys.Escape)
			{
			}
		}

        #region InitailizeComponent

        /// <summary>
        /// Layout is suspended on P2, PN, Footer and the form while the rows are added and placed,
        /// and resumed in the same order at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.item15 = new ISCMS.MasterFiles.Invoice.Control.Item();
            this.item14 = new ISCMS.MasterFiles.Invoice.Control.Item();
            this.item13 = new ISCMS.MasterFiles.Invoice.Control.Item();
            this.item12 = new ISCMS.MasterFiles.Invoice.Control.Item();
            this.item11 = new ISCMS.MasterFiles.Invoice.Control.Item();
            this.item10 = new ISCMS.MasterFiles.Invoice.Control.Item();
            this.item9 = new ISCMS.MasterFiles.Invoice.Control.Item();
            this.item8 = new ISCMS.MasterFiles.Invoice.Control.Item();
            this.item7 = new ISCMS.MasterFiles.Invoice.Control.Item();
            this.item6 = new ISCMS.MasterFiles.Invoice.Control.Item();
            this.item5 = new ISCMS.MasterFiles.Invoice.Control.Item();
            this.item4 = new ISCMS.MasterFiles.Invoice.Control.Item();
            this.item3 = new ISCMS.MasterFiles.Invoice.Control.Item();
            this.item2 = new ISCMS.MasterFiles.Invoice.Control.Item();
            this.item1 = new ISCMS.MasterFiles.Invoice.Control.Item();
            this.P2.SuspendLayout();
            this.PN.SuspendLayout();
            this.Footer.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Text = " Invoice List";
            // 
            // label1
            // 
            this.label1.Text = " Invoice Information";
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
            this.RoundLoading.Value = 5F;
            // 
            // item15
            // 
            this.item15.Dock = System.Windows.Forms.DockStyle.Top;
            this.item15.Location = new System.Drawing.Point(0, 322);
            this.item15.Name = "item15";
            this.item15.Size = new System.Drawing.Size(992, 23);
            this.item15.TabIndex = 29;
            // 
            // item14
            // 
            this.item14.Dock = System.Windows.Forms.DockStyle.Top;
            this.item14.Location = new System.Drawing.Point(0, 299);
            this.item14.Name = "item14";
            this.item14.Size = new System.Drawing.Size(992, 23);
            this.item14.TabIndex = 28;
            // 
            // item13
            // 
            this.item13.Dock = System.Windows.Forms.DockStyle.Top;
            this.item13.Location = new System.Drawing.Point(0, 276);
            this.item13.Name = "item13";
            this.item13.Size = new System.Drawing.Size(992, 23);
            this.item13.TabIndex = 27;
            // 
            // item12
            // 
            this.item12.Dock = System.Windows.Forms.DockStyle.Top;
            this.item12.Location = new System.Drawing.Point(0, 253);
            this.item12.Name = "item12";
            this.item12.Size = new System.Drawing.Size(992, 23);
            this.item12.TabIndex = 26;
            // 
            // item11
            // 
            this.item11.Dock = System.Windows.Forms.DockStyle.Top;
            this.item11.Location = new System.Drawing.Point(0, 230);
            this.item11.Name = "item11";
            this.item11.Size = new System.Drawing.Size(992, 23);
            this.item11.TabIndex = 25;
            // 
            // item10
            // 
            this.item10.Dock = System.Windows.Forms.DockStyle.Top;
            this.item10.Location = new System.Drawing.Point(0, 207);
            this.item10.Name = "item10";
            this.item10.Size = new System.Drawing.Size(992, 23);
            this.item10.TabIndex = 24;
            // 
            // item9
            // 
            this.item9.Dock = System.Windows.Forms.DockStyle.Top;
            this.item9.Location = new System.Drawing.Point(0, 184);
            this.item9.Name = "item9";
            this.item9.Size = new System.Drawing.Size(992, 23);
            this.item9.TabIndex = 23;
            // 
            // item8
            // 
            this.item8.Dock = System.Windows.Forms.DockStyle.Top;
            this.item8.Location = new System.Drawing.Point(0, 161);
            this.item8.Name = "item8";
            this.item8.Size = new System.Drawing.Size(992, 23);
            this.item8.TabIndex = 22;
            // 
            // item7
            // 
            this.item7.Dock = System.Windows.Forms.DockStyle.Top;
            this.item7.Location = new System.Drawing.Point(0, 138);
            this.item7.Name = "item7";
            this.item7.Size = new System.Drawing.Size(992, 23);
            this.item7.TabIndex = 21;
            // 
            // item6
            // 
            this.item6.Dock = System.Windows.Forms.DockStyle.Top;
            this.item6.Location = new System.Drawing.Point(0, 115);
            this.item6.Name = "item6";
            this.item6.Size = new System.Drawing.Size(992, 23);
            this.item6.TabIndex = 20;
            // 
            // item5
            // 
            this.item5.Dock = System.Windows.Forms.DockStyle.Top;
            this.item5.Location = new System.Drawing.Point(0, 92);
            this.item5.Name = "item5";
            this.item5.Size = new System.Drawing.Size(992, 23);
            this.item5.TabIndex = 19;
            // 
            // item4
            // 
            this.item4.Dock = System.Windows.Forms.DockStyle.Top;
            this.item4.Location = new System.Drawing.Point(0, 69);
            this.item4.Name = "item4";
            this.item4.Size = new System.Drawing.Size(992, 23);
            this.item4.TabIndex = 18;
            // 
            // item3
            // 
            this.item3.Dock = System.Windows.Forms.DockStyle.Top;
            this.item3.Location = new System.Drawing.Point(0, 46);
            this.item3.Name = "item3";
            this.item3.Size = new System.Drawing.Size(992, 23);
            this.item3.TabIndex = 17;
            // 
            // item2
            // 
            this.item2.Dock = System.Windows.Forms.DockStyle.Top;
            this.item2.Location = new System.Drawing.Point(0, 23);
            this.item2.Name = "item2";
            this.item2.Size = new System.Drawing.Size(992, 23);
            this.item2.TabIndex = 16;
            // 
            // item1
            // 
            this.item1.Dock = System.Windows.Forms.DockStyle.Top;
            this.item1.Location = new System.Drawing.Point(0, 0);
            this.item1.Name = "item1";
            this.item1.Size = new System.Drawing.Size(992, 23);
            this.item1.TabIndex = 15;
            // 
            // List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "List";
            this.P2.ResumeLayout(false);
            this.PN.ResumeLayout(false);
            this.Footer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
