/*
 * Builds a dated status view. The constructor shapes the toolbar and colour key from the
 * perspective and the event flag. Load refills the shared MainForm.data, then rebuilds the scroll
 * panel with one row per goods or job; each row holds a Bars set up with the row's ID and the
 * view's settings. Jobs get a From–To period and a day scale above the rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ISCMS.Control;
using ISCMS.DataAccess;

namespace ISCMS.Main
{
    /// <summary>
    /// Base of the stock and event views: a date (a period for jobs), Load, and one row per goods
    /// (perspective 0 raw material, 2 finished goods) or per job (1), each a panel holding the labels
    /// "Tag" and "Date" and the Bars that draws it from MainForm.data; a colour key.
    /// </summary>
    public class BaseVisibility : NonListBase
    {
        /// <summary>
        /// Each entry is a list of colour-name and text pairs. The constructor takes entry 4 for
        /// jobs, and otherwise the perspective plus one for events, so raw material uses 0 or 1 and
        /// finished goods 2 or 3.
        /// </summary>
        private static readonly string[] Keys = {
            "Green:Current,Orange:In Transit,DarkBlue:Reserved",
            "Green:Received,Orange:In Transit,DarkBlue:Reserved,Yellow:In Manufacturing,Black:Consumed,Red:Waste",
            "Green:Current Stock,Orange:In Pending Phase,DimGray:Reserve for Dispatch,Yellow:In Manufacturing",
            "Green:Received / Consumed,Orange:In Transit,DimGray:Reserved,Yellow:In Manufacturing,DarkBlue:Sold / Sales Return,Red:Waste",
            "DarkBlue:Pending,Black:In Manufacturing,DimGray:Finished,Red:Waste" };
        private const int RowHeight = 42;

        protected bool is_Event;
        /// <summary>
        /// A value of 1 selects jobs over a period; any other value uses one date and goods rows.
        /// </summary>
        protected int perspective_ID;
        protected int option_ID;

        protected System.Windows.Forms.Panel P2;
        protected System.Windows.Forms.Label StartLabel;
        protected System.Windows.Forms.DateTimePicker StartDate;
        protected System.Windows.Forms.Label EndLabel;
        protected System.Windows.Forms.DateTimePicker EndDate;
        protected System.Windows.Forms.Button LoadB;
        protected System.Windows.Forms.Panel Key;
        protected System.Windows.Forms.Panel PN;

        public BaseVisibility(bool is_Event, int perspective_ID, int option_ID)
        {
            this.is_Event = is_Event;
            this.perspective_ID = perspective_ID;
            this.option_ID = option_ID;
            InitializeComponent();

            // The heading is the namespace without "ISCMS." plus the class name, so this class
            // itself would read "Main BaseVisibility".
            this.P1.Text = this.GetType().Namespace.Replace("ISCMS.", "") + " " + this.GetType().Name;
            this.StartLabel.Text = perspective_ID == 1 ? "From" : "Date";
            this.EndLabel.Visible = this.EndDate.Visible = perspective_ID == 1;
            // For jobs the period opens a week back; EndDate already defaults to a week ahead,
            // giving fourteen days.
            if (perspective_ID == 1)
                this.StartDate.Value = DateTime.Today.AddDays(-7);
            else
                this.Key.SetBounds((this.LoadB.Left = 160) + 84, 0, this.Key.Width + 136, 36);
            MakeKey(Keys[perspective_ID == 1 ? 4 : perspective_ID + (is_Event ? 1 : 0)]);
        }

        /// <summary>
        /// Fills MainForm.data for the date (or period) and makes one row per goods or job.
        /// </summary>
        public virtual void LoadB_Click(object sender, EventArgs e)
        {
            string start = this.StartDate.Value.ToString("yyyy-MM-dd");
            string end = perspective_ID == 1 ? this.EndDate.Value.ToString("yyyy-MM-dd") : start;
            DataRow[] rows;

            // A fresh set is made on each Load, so table names added again cannot clash with the
            // previous load's tables.
            MainForm.data = new DataSet();
            // This is a static field, so every Bars made below sees the same start day.
            Bars.m_Start_Date = start;
            if (perspective_ID == 1)
            {
                DataAccess.Manufacturing manufacturing = new DataAccess.Manufacturing();
                // Only the first table of each result is kept. The job list supplies the rows and
                // is read by the name JobByDate.
                Take(manufacturing.JobByDate(start, end));
                Take(manufacturing.Job_TransactionByDate(start, end));
                rows = MainForm.data.Tables["JobByDate"].Select();
            }
            else
            {
                // Events read the transactions of the date, split by raw material or not. Status
                // views read from Access.First_Date up to the date.
                DataSet goods = is_Event ? new Access().TransactionOnDate(start, perspective_ID == 0)
                    : perspective_ID == 0 ? new DataAccess.Procurement().RawMaterialStatusOnDate(Access.First_Date, start)
                    : new DataAccess.Warehouse().FinishedGoodsStatusOnDate(Access.First_Date, start);
                goods.Tables[0].TableName = "GoodsCurrent";
                Take(goods);
                // Rows come from the goods list, not from the result, so each goods of the kind
                // gets a row even without data. Perspective 0 keeps raw materials, any other value
                // keeps the rest, ordered by Goods_ID.
                rows = Base.dsData.Tables["Goods"].Select(perspective_ID == 0 ? "Is_Raw_Material" : "Is_Raw_Material = false", "Goods_ID");
            }

            // Dispose takes a control out of PN, so index 0 holds the next control until PN is
            // empty.
            while (this.PN.Controls.Count > 0)
                this.PN.Controls[0].Dispose();
            // Added before any row, the scale sits at y 0, so the first row lands at 1 × 42 = 42
            // and the second at 84.
            if (perspective_ID == 1)
                MakeScale(this.StartDate.Value, this.EndDate.Value);
            foreach (DataRow row in rows)
            {
                if (perspective_ID == 1)
                    AddRow(Convert.ToInt32(row["Job_ID"]), row["Job_ID"].ToString(), Convert.ToDateTime(row["Start_Date_Time"]).ToString("yyyy-MM-dd"));
                else
                    AddRow(Convert.ToInt32(row["Goods_ID"]), row["Name"].ToString(), start);
            }
        }

        private static void Take(DataSet ds)
        {
            // A DataTable can belong to only one DataSet, so it is removed from the result before
            // joining MainForm.data.
            DataTable table = ds.Tables[0];
            ds.Tables.Remove(table);
            MainForm.data.Tables.Add(table);
        }

        private void AddRow(int id, string tag, string date)
        {
            Panel row = new Row();
            Label tagLabel = new Label();
            Label dateLabel = new Label();
            Bars bars = new Bars();

            tagLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            tagLabel.Location = new System.Drawing.Point(4, 9);
            tagLabel.Name = "Tag";
            tagLabel.Size = new System.Drawing.Size(150, 22);
            tagLabel.Text = tag;
            tagLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            dateLabel.Font = new System.Drawing.Font("Verdana", 8F);
            dateLabel.Location = new System.Drawing.Point(158, 9);
            dateLabel.Name = "Date";
            dateLabel.Size = new System.Drawing.Size(90, 22);
            dateLabel.Text = date;
            dateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bars.ID = id;
            bars.Perspective_ID = perspective_ID;
            bars.Option_ID = option_ID;
            bars.Is_Event = is_Event;
            bars.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            bars.Location = new System.Drawing.Point(252, 0);
            // The tag spans 4–154 and the date 158–248, so the bars start at 252 and end four
            // pixels short of PN's width.
            bars.Size = new System.Drawing.Size(this.PN.ClientSize.Width - 256, RowHeight - 2);
            row.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            row.Location = new System.Drawing.Point(0, this.PN.Controls.Count * RowHeight);
            row.Size = new System.Drawing.Size(this.PN.ClientSize.Width, RowHeight);
            row.Controls.AddRange(new System.Windows.Forms.Control[] { tagLabel, dateLabel, bars });
            this.PN.Controls.Add(row);
        }

        /// <summary>
        /// The days over the job bars: Bars puts day d of the period at (d + 1) * 100 * m_ValuePerPixel.
        /// </summary>
        private void MakeScale(DateTime start, DateTime end)
        {
            Panel scale = new Panel();
            // Pixels per day, rounded. With m_ValuePerPixel 0.5 this is 50, so the third day (d 2)
            // sits at 252 + 3 × 50 = 402.
            int width = Convert.ToInt32(100 * new Bars().m_ValuePerPixel);
            scale.Size = new System.Drawing.Size(this.PN.ClientSize.Width, 20);
            for (DateTime day = start.Date; day <= end.Date; day = day.AddDays(1))
            {
                Label label = new Label();
                label.Font = new System.Drawing.Font("Verdana", 7F);
                label.Location = new System.Drawing.Point(252 + ((day - start.Date).Days + 1) * width, 2);
                label.Size = new System.Drawing.Size(width, 16);
                label.Text = day.ToString("dd MMM");
                scale.Controls.Add(label);
            }
            this.PN.Controls.Add(scale);
        }

        private void MakeKey(string key)
        {
            // Each pair takes a 16-pixel swatch, a 4-pixel gap, its text, then 12 pixels before
            // the next pair, hence 32 plus the text width.
            int x = 8;
            foreach (string item in key.Split(','))
            {
                string[] pair = item.Split(':');
                Legend legend = new Legend();
                Label text = new Label();
                legend.BackColor = Color.FromName(pair[0]);
                legend.Location = new System.Drawing.Point(x, 10);
                legend.Size = new System.Drawing.Size(16, 16);
                text.AutoSize = true;
                text.Font = new System.Drawing.Font("Verdana", 8F);
                text.Location = new System.Drawing.Point(x + 20, 11);
                text.Text = pair[1];
                this.Key.Controls.Add(legend);
                this.Key.Controls.Add(text);
                x += 32 + text.PreferredWidth;
            }
        }

        /// <summary>
        /// A row paints all it is asked to: Bars asks its parent for its background at its Bounds.
        /// </summary>
        private class Row : Panel
        {
            /// <summary>
            /// Fills the requested area with BackColor only; the base Panel background painting is
            /// not called.
            /// </summary>
            protected override void OnPaintBackground(PaintEventArgs e)
            {
                e.Graphics.Clear(this.BackColor);
            }
        }

        private void InitializeComponent()
        {
            this.P2 = new System.Windows.Forms.Panel();
            this.StartLabel = new System.Windows.Forms.Label();
            this.StartDate = new System.Windows.Forms.DateTimePicker();
            this.EndLabel = new System.Windows.Forms.Label();
            this.EndDate = new System.Windows.Forms.DateTimePicker();
            this.LoadB = new System.Windows.Forms.Button();
            this.Key = new System.Windows.Forms.Panel();
            this.PN = new System.Windows.Forms.Panel();
            this.P2.SuspendLayout();
            this.SuspendLayout();
            // 
            // P2
            // 
            this.P2.BackColor = System.Drawing.Color.Gainsboro;
            this.P2.Controls.Add(this.StartLabel);
            this.P2.Controls.Add(this.StartDate);
            this.P2.Controls.Add(this.EndLabel);
            this.P2.Controls.Add(this.EndDate);
            this.P2.Controls.Add(this.LoadB);
            this.P2.Controls.Add(this.Key);
            this.P2.Dock = System.Windows.Forms.DockStyle.Top;
            this.P2.Font = new System.Drawing.Font("Verdana", 8F);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(992, 36);
            this.P2.TabIndex = 1;
            // 
            // StartLabel
            // 
            this.StartLabel.Location = new System.Drawing.Point(8, 11);
            this.StartLabel.Name = "StartLabel";
            this.StartLabel.Size = new System.Drawing.Size(40, 16);
            this.StartLabel.TabIndex = 0;
            // 
            // StartDate
            // 
            this.StartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.StartDate.Location = new System.Drawing.Point(50, 7);
            this.StartDate.Name = "StartDate";
            this.StartDate.Size = new System.Drawing.Size(100, 21);
            this.StartDate.TabIndex = 1;
            // 
            // EndLabel
            // 
            this.EndLabel.Location = new System.Drawing.Point(160, 11);
            this.EndLabel.Name = "EndLabel";
            this.EndLabel.Size = new System.Drawing.Size(24, 16);
            this.EndLabel.TabIndex = 2;
            this.EndLabel.Text = "To";
            // 
            // EndDate
            // 
            this.EndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.EndDate.Location = new System.Drawing.Point(186, 7);
            this.EndDate.Name = "EndDate";
            this.EndDate.Size = new System.Drawing.Size(100, 21);
            this.EndDate.TabIndex = 3;
            this.EndDate.Value = System.DateTime.Today.AddDays(7);
            // 
            // LoadB
            // 
            this.LoadB.Location = new System.Drawing.Point(296, 6);
            this.LoadB.Name = "LoadB";
            this.LoadB.Size = new System.Drawing.Size(75, 24);
            this.LoadB.TabIndex = 4;
            this.LoadB.Text = "Load";
            this.LoadB.Click += new System.EventHandler(this.LoadB_Click);
            // 
            // Key
            // 
            this.Key.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Key.Location = new System.Drawing.Point(380, 0);
            this.Key.Name = "Key";
            this.Key.Size = new System.Drawing.Size(612, 36);
            this.Key.TabIndex = 5;
            // 
            // PN
            // 
            this.PN.AutoScroll = true;
            this.PN.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PN.Name = "PN";
            this.PN.TabIndex = 2;
            // 
            // BaseVisibility
            // 
            this.Controls.Add(this.P2);
            this.Controls.SetChildIndex(this.P2, 0);
            this.Controls.Add(this.PN);
            this.Controls.SetChildIndex(this.PN, 0);
            this.Name = "BaseVisibility";
            this.P2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
