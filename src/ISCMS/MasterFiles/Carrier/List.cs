/*
 * Carrier list screen on the shared List base. Loading fetches every carrier into the base's
 * static data, calls LoadList, then shows the list widgets. The overrides supply the filter
 * expression, each row's carrier ID, and each row's fixed-width, pipe-separated text.
 */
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

        /// <summary>
        /// The loading indicator stays visible through the fetch and LoadList. It is hidden only
        /// after DisplayList(true), so an exception from GetList leaves it showing.
        /// </summary>
        public override void LoadB_Click(object sender, EventArgs e)
        {
            HideControls();
            RoundLoading.Visible = true;
            deriveClass = "Carrier_List";
            // The data is static on the base List, so this replaces the rows every List instance
            // reads.
            ISCMS.Main.List.data = new ISCMS.DataAccess.Carrier().GetList();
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
            // The advanced-search expression is used for one call only, because the flag is
            // cleared here. Later calls fall back to " 1 = 1 ", which matches every row.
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
            // Numbers are 1-based: i = 0 shows as "1".
            string sr = Convert.ToString(i + 1);
            string name = ISCMS.Main.List.Rows[i]["Carrier_name"].ToString();
            // Each text field keeps at most 15 characters; a 20-character name keeps its first 15.
            name = ((name.Length > 15) ? name.Remove(15) : name);
            string personal = ISCMS.Main.List.Rows[i]["Carrier_Personal"].ToString();
            personal = ((personal.Length > 15) ? personal.Remove(15) : personal);
            string identity = ISCMS.Main.List.Rows[i]["Carrier_Identity"].ToString();
            identity = ((identity.Length > 15) ? identity.Remove(15) : identity);
            // Each field is padded to limit - 1 columns before its pipe. For example, name "Acme"
            // (4 characters) gets Aligner(20, 4) = 15 spaces.
            sb.Append(sr).Append(' ', Aligner(5, sr.Length)).Append("|")
                .Append(name)
                .Append(' ', Aligner(20, name.Length))
                .Append("|")
                .Append(personal)
                .Append(' ', Aligner(77, personal.Length))
                .Append("|")
                .Append(identity)
                .Append(' ', Aligner(57, identity.Length))
                .Append("|");
            return sb.ToString();
        }

        private int Aligner(int limit, int length)
        {
            // Clamps padding at zero when a value fills its column. Limit 5 with a 6-digit number
            // gives 0, not -2, which Append would reject.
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
