/*
 * Fills the inherited list screen with purchase orders. The load handler hides controls, shows a
 * loading indicator, fetches the list from the purchase data access, calls LoadList, then reveals
 * the panels. Each row's text is built as fixed-width, pipe-separated columns, and each row's ID
 * comes from its Purchase_Order_ID column. Make_Expression hands back a pending advanced-search
 * expression once, otherwise an always-true condition.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using ISCMS.Main;

namespace ISCMS.MasterFiles.Order
{
    public partial class List : ISCMS.Main.List
    {
        public List()
        {
            InitializeComponent();
        }
        public override void LoadB_Click(object sender, EventArgs e)
        {
            HideControls();
            RoundLoading.Visible = true;
            deriveClass = "Order_List";
            // The fetched result is kept in data before LoadList runs.
            data = new ISCMS.DataAccess.Order.Purchase().GetList();
            LoadList();
            DisplayList(true);
            RoundLoading.SendToBack();
            RoundLoading.Visible = false;
        }

        private void DisplayList(bool val)
        {
            this.Sr.Visible = val;
            this.PN.Visible = val;
            this.Footer.Visible = val;
            this.Advance_Search.Enabled = val;
        }
        /// <summary>
        /// Chanage the below codes for changing list search
        /// </summary>
        public override string Make_Expression()
        {
            if (is_AdvanceSearch)
            {
                // The flag is cleared so the advanced expression is used for one call only; the
                // next call rebuilds the always-true " 1 = 1 ".
                is_AdvanceSearch = false;
                return exp;
            }
            else
            {
                exp = " 1 = 1 ";
                return exp;
            }
        }

        public override string GetID(int i, int item)
        {
            return Rows[i]["Purchase_Order_ID"].ToString();
        }

        public override string Item_Row(int i, int item, System.Windows.Forms.Control.ControlCollection coll)
        {
            StringBuilder sb = new StringBuilder();
            string sr = Convert.ToString((i+1));
            string name = Rows[i]["name"].ToString();
            // Each text column is cut to its first 15 characters before padding.
            name = name.Length > 15 ? name.Remove(15) : name;
            string description = Rows[i]["Description"].ToString();
            description = description.Length > 15 ? description.Remove(15) : description;
            string code = Rows[i]["Code"].ToString();
            code = code.Length > 15 ? code.Remove(15) : code;
            // For row 3, sr is "3" and Aligner(5, 1) gives 3 spaces, so "3" plus 3 spaces plus "|"
            // fills exactly 5 characters.
            sb.Append(sr).Append(' ', Aligner(5, sr.Length)).Append("|");
            sb.Append(name).Append(' ', Aligner(20, name.Length)).Append("|");
            sb.Append(description).Append(' ', Aligner(77, description.Length)).Append("|");
            sb.Append(code).Append(' ', Aligner(57, code.Length)).Append("|");
            return sb.ToString();
        }

        int Aligner(int limit, int length)
        {
            // Padding is limit minus length minus 1 for the pipe. It clamps at 0, so text that is
            // too long pushes the pipe right instead of failing.
            if (limit - length - 1 < 0)
                return 0;
            else
                return limit - length - 1;
        }
        #region KeyUpEvent
        public override void KeyUpEvent(object sender, KeyEventArgs e)
        {
            if (e.Control && !e.Alt)
            {
                if (e.Shift)
                {

                }
            }
            if (e.KeyCode == Keys.Escape)
            {

            }
        }
        #endregion

    }
}
