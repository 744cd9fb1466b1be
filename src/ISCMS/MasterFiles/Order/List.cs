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
            ISCMS.DataAccess.Order.Purchase order = new ISCMS.DataAccess.Order.Purchase();
                    
            data = order.GetList();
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
            string a = Rows[i]["name"].ToString();
            a = a.Length > 15 ? a.Remove(15) : a;
            string b = Rows[i]["Description"].ToString();
            b = b.Length > 15 ? b.Remove(15) : b;
            string c = Rows[i]["Code"].ToString();
            c = c.Length > 15 ? c.Remove(15) : c;
            sb.Append(sr).Append(' ', Aligner(5, sr.Length)).Append("|");
            sb.Append(a).Append(' ', Aligner(20, a.Length)).Append("|");
            sb.Append(b).Append(' ', Aligner(77, b.Length)).Append("|");
            sb.Append(c).Append(' ', Aligner(57, c.Length)).Append("|");
            return sb.ToString();
        }

        int Aligner(int limit, int length)
        {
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
