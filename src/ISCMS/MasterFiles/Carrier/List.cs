using ISCMS.DataAccess;
using ISCMS.Main;
using System;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

namespace ISCMS.MasterFiles.Carrier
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
            deriveClass = "Carrier_List";
            ISCMS.DataAccess.Carrier carrier = new ISCMS.DataAccess.Carrier();
            ISCMS.Main.List.data = carrier.GetList();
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

        public override string Make_Expression()
        {
            if (ISCMS.Main.List.is_AdvanceSearch)
            {
                ISCMS.Main.List.is_AdvanceSearch = false;
                return ISCMS.Main.List.exp;
            }
            ISCMS.Main.List.exp = " 1 = 1 ";
            return ISCMS.Main.List.exp;
        }

        public override string GetID(int i, int item)
        {
            return ISCMS.Main.List.Rows[i]["Carrier_ID"].ToString();
        }

        public override string Item_Row(int i, int item, System.Windows.Forms.Control.ControlCollection coll)
        {
            StringBuilder sb = new StringBuilder();
            string @string = Convert.ToString(i + 1);
            string text = ISCMS.Main.List.Rows[i]["Carrier_name"].ToString();
            text = ((text.Length > 15) ? text.Remove(15) : text);
            string text2 = ISCMS.Main.List.Rows[i]["Carrier_Personal"].ToString();
            text2 = ((text2.Length > 15) ? text2.Remove(15) : text2);
            string text3 = ISCMS.Main.List.Rows[i]["Carrier_Identity"].ToString();
            text3 = ((text3.Length > 15) ? text3.Remove(15) : text3);
            sb.Append(@string).Append(' ', Aligner(5, @string.Length)).Append("|")
                .Append(text)
                .Append(' ', Aligner(20, text.Length))
                .Append("|")
                .Append(text2)
                .Append(' ', Aligner(77, text2.Length))
                .Append("|")
                .Append(text3)
                .Append(' ', Aligner(57, text3.Length))
                .Append("|");
            return sb.ToString();
        }

        private int Aligner(int limit, int length)
        {
            if (limit - length - 1 < 0)
            {
                return 0;
            }
            return limit - length - 1;
        }

        public override void KeyUpEvent(object sender, KeyEventArgs e)
        {
        }
    }
}
