/*
 * Runs a paged list screen over one DataTable. A derived screen loads data and calls LoadList,
 * which filters the rows through Make_Expression into Rows and shows page 0. ShowPage fills up to
 * 15 row controls using the Item_Row, GetColor and GetID overrides. A row click goes through
 * OpenRecord to a record dialog, and an OK result there reloads the list through LoadB_Click.
 * Advance Search writes a LIKE filter into exp and reruns LoadList; data, Rows, exp and
 * is_AdvanceSearch are static, so every list screen shares them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ISCMS.Main
{
    /// <summary>
    /// Base of every list screen: Load, 15 rows a page, previous/next, Advance Search,
    /// and a click on a row opens that record.
    /// </summary>
    public class List : BaseControl
    {
        public const int PageSize = 15;
        public static DataSet data;
        /// <summary>
        /// Filtered rows of data.Tables[0]; it starts empty, so ShowPage and Next_Click work before
        /// any load.
        /// </summary>
        public static DataRow[] Rows = new DataRow[0];
        /// <summary>
        /// Row filter for DataTable.Select; " 1 = 1 " is true for every row, so it selects the
        /// whole table.
        /// </summary>
        public static string exp = " 1 = 1 ";
        /// <summary>
        /// Set by AdvanceSearch so an override of Make_Expression can tell a search from a plain
        /// load.
        /// </summary>
        public static bool is_AdvanceSearch = false;
        /// <summary>
        /// Record key with a "_List" suffix; OpenRecord strips the suffix to pick the dialog, e.g.
        /// "Employee_List" opens "Employee".
        /// </summary>
        public string deriveClass = "";
        public int page = 0;

        protected Label P1;
        protected Panel P2;
        protected Label label1;
        protected Label label23;
        protected Button LoadB;
        protected Button Advance_Search;
        protected Label Sr;
        protected Panel PN;
        protected Panel Footer;
        protected Hasan.LoadingCircle RoundLoading;
        private Button Previous;
        private Button Next;
        private Label PageNo;

        public List()
        {
            this.InitializeComponent();
        }

        public virtual void LoadB_Click(object sender, EventArgs e)
        {
        }

        public virtual string Make_Expression()
        {
            return exp;
        }

        public virtual string GetID(int i, int item)
        {
            return "";
        }

        public virtual string Item_Row(int i, int item, System.Windows.Forms.Control.ControlCollection coll)
        {
            return "";
        }

        /// <summary>
        /// Shades by the absolute row index i, not the slot, so the stripes continue across pages:
        /// row 15, the first of page 2, is odd and gets Gainsboro.
        /// </summary>
        public virtual Color GetColor(int item, int i, out Color foreColor)
        {
            foreColor = Color.Black;
            return (i % 2 == 0) ? Color.WhiteSmoke : Color.Gainsboro;
        }

        public void HideControls()
        {
            this.Sr.Visible = false;
            this.PN.Visible = false;
            this.Footer.Visible = false;
            this.Advance_Search.Enabled = false;
        }

        public void LoadList()
        {
            // The result replaces Rows, and the view always returns to the first page.
            Rows = data.Tables[0].Select(this.Make_Expression());
            this.ShowPage(0);
        }

        /// <summary>
        /// The row controls of PN, top to bottom (docked controls stack from the highest child index).
        /// </summary>
        public System.Collections.Generic.List<Item> Items()
        {
            System.Collections.Generic.List<Item> items = new System.Collections.Generic.List<Item>();
            // Children that are not Item, such as RoundLoading, are skipped; the position in the
            // returned list is the slot number that ShowPage and Item_Click use.
            for (int n = this.PN.Controls.Count - 1; n >= 0; n--)
            {
                if (this.PN.Controls[n] is Item)
                    items.Add((Item)this.PN.Controls[n]);
            }
            return items;
        }

        public void ShowPage(int number)
        {
            this.page = number;
            System.Collections.Generic.List<Item> items = this.Items();
            for (int k = 0; k < items.Count; k++)
            {
                // Row index for this slot: the second page (page = 1), slot 3 gives 1*15+3 = 18.
                int i = this.page * PageSize + k;
                Item item = items[k];
                // Removed first, so a slot shown again on another page never has the handler
                // attached twice, and hidden slots have none.
                item.Click -= new EventHandler(this.Item_Click);
                // Slots beyond 15 or past the last row are hidden, so the last page of 31 rows
                // shows one row.
                if (k < PageSize && i < Rows.Length)
                {
                    Color fore;
                    item.Text = this.Item_Row(i, k, this.PN.Controls);
                    item.BackColor = this.GetColor(k, i, out fore);
                    item.ForeColor = fore;
                    // Tag keeps the absolute row index that Item_Click passes to OpenRecord.
                    item.Tag = i;
                    item.Click += new EventHandler(this.Item_Click);
                    item.Visible = true;
                }
                else
                {
                    item.Visible = false;
                }
            }
            // Rounds up, with at least one page: 31 rows gives (31+14)/15 = 3, and 0 rows gives 1.
            this.PageNo.Text = "Page " + (this.page + 1) + " of " + Math.Max(1, (Rows.Length + PageSize - 1) / PageSize);
        }

        private void Item_Click(object sender, EventArgs e)
        {
            Item item = (Item)sender;
            // Passes the row index from Tag and the slot position, matching the (i, item)
            // arguments of GetID.
            this.OpenRecord((int)item.Tag, this.Items().IndexOf(item));
        }

        /// <summary>
        /// Opens the record dialog named by deriveClass with the row's key in its Tag.
        /// </summary>
        public void OpenRecord(int i, int item)
        {
            MainForm mainForm = this.FindForm() as MainForm;
            // Nothing opens when the list is not hosted inside a MainForm.
            if (mainForm == null)
                return;
            using (Form form = mainForm.BaseFactory(this.deriveClass.Replace("_List", ""), Base.GLocation_ID, mainForm, true))
            {
                // A FormCustom result is dropped without being shown; the using block still
                // disposes it.
                if (form.GetType() == typeof(Hasan.FormCustom))
                    return;
                form.Tag = this.GetID(i, item);
                // Only an OK result reloads the list, through the derived screen's LoadB_Click.
                if (form.ShowDialog(mainForm) == DialogResult.OK)
                    this.LoadB_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Keeps the rows whose column contains the value, and reloads the list.
        /// </summary>
        public void AdvanceSearch(string column, string value)
        {
            // Converting to string lets LIKE match numbers and dates. [, ], * and % in the value
            // are wrapped in brackets so they match literally, and quotes are doubled, so "5%'s"
            // becomes "5[%]''s".
            exp = "Convert([" + column + "], 'System.String') like '%" + System.Text.RegularExpressions.Regex.Replace(value, @"[\[\]*%]", "[$0]").Replace("'", "''") + "%'";
            // Tells Make_Expression to use this filter instead of resetting it.
            is_AdvanceSearch = true;
            this.LoadList();
        }

        private void Advance_Search_Click(object sender, EventArgs e)
        {
            using (Hasan.FormCustom dialog = new Hasan.FormCustom())
            {
                ComboBox column = new ComboBox();
                TextBox value = new TextBox();
                Button ok = new Button();
                column.DropDownStyle = ComboBoxStyle.DropDownList;
                column.Location = new Point(12, 12);
                column.Size = new Size(200, 21);
                // The column choices come from the currently loaded table, and the first one is
                // preselected.
                foreach (DataColumn c in data.Tables[0].Columns)
                    column.Items.Add(c.ColumnName);
                column.SelectedIndex = 0;
                value.Location = new Point(12, 40);
                value.Size = new Size(200, 21);
                ok.DialogResult = DialogResult.OK;
                ok.Location = new Point(137, 68);
                ok.Text = "Search";
                dialog.AcceptButton = ok;
                dialog.ClientSize = new Size(224, 100);
                dialog.Controls.AddRange(new System.Windows.Forms.Control[] { column, value, ok });
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.Text = "Advance Search";
                // Cancelling or closing the dialog leaves the filter and the page unchanged.
                if (dialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                    this.AdvanceSearch(column.Text, value.Text);
            }
        }

        private void Previous_Click(object sender, EventArgs e)
        {
            if (this.page > 0)
                this.ShowPage(this.page - 1);
        }

        private void Next_Click(object sender, EventArgs e)
        {
            // Moves on only if the next page has a row: with 30 rows on the second page (page =
            // 1), 2*15 = 30 is not below 30, so nothing happens.
            if ((this.page + 1) * PageSize < Rows.Length)
                this.ShowPage(this.page + 1);
        }

        private void InitializeComponent()
        {
            this.P1 = new System.Windows.Forms.Label();
            this.P2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.LoadB = new System.Windows.Forms.Button();
            this.Advance_Search = new System.Windows.Forms.Button();
            this.Sr = new System.Windows.Forms.Label();
            this.PN = new System.Windows.Forms.Panel();
            this.RoundLoading = new Hasan.LoadingCircle();
            this.Footer = new System.Windows.Forms.Panel();
            this.Previous = new System.Windows.Forms.Button();
            this.PageNo = new System.Windows.Forms.Label();
            this.Next = new System.Windows.Forms.Button();
            this.P2.SuspendLayout();
            this.PN.SuspendLayout();
            this.Footer.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.BackColor = System.Drawing.Color.SteelBlue;
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.P1.ForeColor = System.Drawing.Color.White;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(992, 32);
            this.P1.TabIndex = 0;
            this.P1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // P2
            // 
            this.P2.Controls.Add(this.label1);
            this.P2.Controls.Add(this.label23);
            this.P2.Controls.Add(this.LoadB);
            this.P2.Controls.Add(this.PN);
            this.P2.Controls.Add(this.Footer);
            this.P2.Controls.Add(this.Sr);
            this.P2.Controls.Add(this.Advance_Search);
            this.P2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P2.Location = new System.Drawing.Point(0, 32);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(992, 528);
            this.P2.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(73, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(400, 23);
            this.label1.TabIndex = 0;
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.Gainsboro;
            this.label23.Location = new System.Drawing.Point(73, 108);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(802, 23);
            this.label23.TabIndex = 1;
            // 
            // LoadB
            // 
            this.LoadB.Location = new System.Drawing.Point(73, 72);
            this.LoadB.Name = "LoadB";
            this.LoadB.Size = new System.Drawing.Size(100, 26);
            this.LoadB.TabIndex = 2;
            this.LoadB.Text = "Load";
            this.LoadB.Click += new System.EventHandler(this.LoadB_Click);
            // 
            // Advance_Search
            // 
            this.Advance_Search.Enabled = false;
            this.Advance_Search.Location = new System.Drawing.Point(179, 72);
            this.Advance_Search.Name = "Advance_Search";
            this.Advance_Search.Size = new System.Drawing.Size(120, 26);
            this.Advance_Search.TabIndex = 3;
            this.Advance_Search.Text = "Advance Search";
            this.Advance_Search.Click += new System.EventHandler(this.Advance_Search_Click);
            // 
            // Sr
            // 
            this.Sr.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Sr.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.Sr.Location = new System.Drawing.Point(73, 108);
            this.Sr.Name = "Sr";
            this.Sr.Size = new System.Drawing.Size(50, 23);
            this.Sr.TabIndex = 4;
            this.Sr.Text = "Sr #";
            this.Sr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Sr.Visible = false;
            // 
            // PN
            // 
            this.PN.Controls.Add(this.RoundLoading);
            this.PN.Location = new System.Drawing.Point(73, 131);
            this.PN.Name = "PN";
            this.PN.Size = new System.Drawing.Size(802, 352);
            this.PN.TabIndex = 5;
            this.PN.Visible = false;
            // 
            // RoundLoading
            // 
            this.RoundLoading.Location = new System.Drawing.Point(380, 150);
            this.RoundLoading.Name = "RoundLoading";
            this.RoundLoading.Visible = false;
            // 
            // Footer
            // 
            this.Footer.Controls.Add(this.Previous);
            this.Footer.Controls.Add(this.PageNo);
            this.Footer.Controls.Add(this.Next);
            this.Footer.Location = new System.Drawing.Point(73, 486);
            this.Footer.Name = "Footer";
            this.Footer.Size = new System.Drawing.Size(802, 30);
            this.Footer.TabIndex = 6;
            this.Footer.Visible = false;
            // 
            // Previous
            // 
            this.Previous.Location = new System.Drawing.Point(0, 2);
            this.Previous.Name = "Previous";
            this.Previous.Size = new System.Drawing.Size(90, 26);
            this.Previous.TabIndex = 0;
            this.Previous.Text = "< Previous";
            this.Previous.Click += new System.EventHandler(this.Previous_Click);
            // 
            // PageNo
            // 
            this.PageNo.Location = new System.Drawing.Point(340, 2);
            this.PageNo.Name = "PageNo";
            this.PageNo.Size = new System.Drawing.Size(120, 26);
            this.PageNo.TabIndex = 1;
            this.PageNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Next
            // 
            this.Next.Location = new System.Drawing.Point(712, 2);
            this.Next.Name = "Next";
            this.Next.Size = new System.Drawing.Size(90, 26);
            this.Next.TabIndex = 2;
            this.Next.Text = "Next >";
            this.Next.Click += new System.EventHandler(this.Next_Click);
            // 
            // List
            // 
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P1);
            this.Name = "List";
            this.Size = new System.Drawing.Size(992, 560);
            this.P2.ResumeLayout(false);
            this.PN.ResumeLayout(false);
            this.Footer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
