/*
 * List screen titled "Sales Invoice List" that shows goods as fixed-width text lines. It prepares
 * one SalesItem control per page slot up front, and on load fetches the Goods list, then fills the
 * list hooks inherited from ISCMS.Main.List: Make_Expression supplies the row filter, GetID the id
 * of a row and Item_Row its display text.
 */
using System;
using System.Windows.Forms;
using System.Text;

using ISCMS.DataAccess;
using ISCMS.Main;
using ISCMS.Invoice;

namespace ISCMS.Invoice
{
    public class SalesInvoiceList : ISCMS.Main.List
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        public SalesInvoiceList()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // One SalesItem is added for each of the PageSize slots before any data is loaded.
            for (int n = 0; n < PageSize; n++)
                this.PN.Controls.Add(new ISCMS.Invoice.Control.SalesItem());
        }

        /// <summary>
        /// The loading indicator stays visible while Goods().GetList() runs and is hidden only
        /// after LoadList and DisplayList finish; deriveClass is set before the data is fetched.
        /// </summary>
        public override void LoadB_Click(object sender, EventArgs e)
        {
            HideControls();
            RoundLoading.Visible = true;

            deriveClass = "Goods_List";

            data = new Goods().GetList();

            LoadList();
            DisplayList(true);

            RoundLoading.SendToBack();
            RoundLoading.Visible = false;
        }
        private void DisplayList(bool val)
        {
            Sr.Visible = val;
            PN.Visible = val;
            Footer.Visible = val;
            Advance_Search.Enabled = val;
        }
        /// <summary>
        /// An advanced-search expression is returned once and the flag cleared, so the next call
        /// falls back to " 1 = 1 ", a condition every row satisfies.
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
            return Rows[i]["Goods_ID"].ToString();
        }
        /// <summary>
        /// Builds a pipe-separated line: name, description and code are cut to 15 characters, then
        /// each field is padded with Aligner spaces so field plus bar spans its limit. Row 11 gives
        /// "12" plus 2 spaces and "|", 5 characters; name "Bolt" gets 15 spaces, 20 characters.
        /// </summary>
        public override string Item_Row(int i, int item, ControlCollection coll)
        {
            

            StringBuilder Sb = new StringBuilder();

            string  Sr1 = Convert.ToString(i + 1);
            string  Name = Rows[i]["name"].ToString();
            Name = (Name.Length > 15) ? Name.Remove(15) : Name;
            string  Desc = Rows[i]["Description"].ToString();
            Desc = (Desc.Length > 15) ? Desc.Remove(15) : Desc;
            string  Code = Rows[i]["Code"].ToString();
            Code = (Code.Length > 15) ? Code.Remove(15) : Code;
            

            Sb.Append(Sr1).Append(' ', Aligner(5, Sr1.Length)).Append("|");
            Sb.Append(Name).Append(' ', Aligner(20, Name.Length)).Append("|");
            Sb.Append(Desc).Append(' ', Aligner(77, Desc.Length)).Append("|");
            Sb.Append(Code).Append(' ', Aligner(57, Code.Length)).Append("|");
            
            return Sb.ToString();
        }
        /// <summary>
        /// Returns limit - length - 1 but never less than 0; a 5-digit serial such as "10000"
        /// against limit 5 gives -1, so it gets no padding and its column widens.
        /// </summary>
        private  int Aligner(int limit, int length)
        {
            if (limit - length - 1 < 0)
            {
                return 0;
            }
            else
            {
                return limit - length - 1;
            }
        }
        public override void KeyUpEvent(object sender, KeyEventArgs e)
        {
            if (e.Control && !e.Alt)
            {
                if (!e.Shift)
                {
                    
                }
            }
            if (e.KeyCode == Keys.Escape)
            {

            }
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are disposed only on an explicit Dispose; the base class is
            // disposed in both cases.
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
            this.P2.SuspendLayout();
            this.Footer.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Text = " Sales Invoice List";
            // 
            // RoundLoading
            // 
            this.RoundLoading.Value = 2F;
            // 
            // SalesInvoiceList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "SalesInvoiceList";
            this.P2.ResumeLayout(false);
            this.Footer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
