/*
 * The constructor stores the transaction type and raw-material flag and then fills the list
 * through the virtual GetOpenList, so a derived screen's override already runs there, before that
 * screen's own constructor body. Each list item keeps its DataRow in Tag. The Convert click reads
 * goods, units and cost from that row, records the transaction, passes the order id to the virtual
 * SetConverted and lists the open orders again.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ISCMS.Plant
{
    /// <summary>
    /// Base of the order conversion screens: the orders not yet converted; Convert records the chosen one
    /// as a transaction dated today (status 2: in transit or reserved) and marks it converted.
    /// </summary>
    public class OrderConversionBase : ISCMS.Main.NonListBase
    {
        protected Label label1;
        protected ListView Orders;
        protected ColumnHeader columnHeader1;
        protected ColumnHeader columnHeader2;
        protected ColumnHeader columnHeader3;
        protected ColumnHeader columnHeader4;
        protected ColumnHeader columnHeader5;
        protected ColumnHeader columnHeader6;
        protected Button ConvertB;
        private int transaction_Type_ID;
        private bool is_Raw_Material;

        public OrderConversionBase(int transaction_Type_ID, bool is_Raw_Material)
        {
            this.InitializeComponent();
            this.transaction_Type_ID = transaction_Type_ID;
            this.is_Raw_Material = is_Raw_Material;
            this.LoadOrders();
        }

        public virtual DataSet GetOpenList()
        {
            return new DataSet();
        }

        public virtual void SetConverted(int id)
        {
        }

        /// <summary>
        /// One row per open order; the order views give the order's id first and its party's name third.
        /// </summary>
        private void LoadOrders()
        {
            this.Orders.Items.Clear();
            foreach (DataRow row in this.GetOpenList().Tables[0].Rows)
            {
                ListViewItem item = new ListViewItem(new string[] { row[0].ToString(), row[2].ToString(), row["Name"].ToString(),
                    row["Unit"].ToString(), row["Unit_Cost"].ToString(), Convert.ToDateTime(row["Date"]).ToShortDateString() });
                // The row is kept because the click needs Goods_ID, which is not one of the shown
                // columns.
                item.Tag = row;
                this.Orders.Items.Add(item);
            }
        }

        private void ConvertB_Click(object sender, EventArgs e)
        {
            // With MultiSelect off, at most one item can be selected; with none selected the click
            // does nothing.
            if (this.Orders.SelectedItems.Count == 0)
                return;
            DataRow row = (DataRow)this.Orders.SelectedItems[0].Tag;
            new DataAccess.Access().AddTransaction(Convert.ToInt32(row["Goods_ID"]), null, DateTime.Today, Convert.ToDouble(row["Unit"]),
                Convert.ToDouble(row["Unit_Cost"]), this.transaction_Type_ID, (int)Dialog.Transaction.Areas.In_Transit, this.is_Raw_Material);
            // This is reached only after AddTransaction returns, so an exception there leaves the
            // order unmarked.
            this.SetConverted(Convert.ToInt32(row[0]));
            this.LoadOrders();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.Orders = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.ConvertB = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(73, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(400, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "Orders not yet converted";
            // 
            // Orders
            // 
            this.Orders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.Orders.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.Orders.FullRowSelect = true;
            this.Orders.HideSelection = false;
            this.Orders.Location = new System.Drawing.Point(73, 76);
            this.Orders.MultiSelect = false;
            this.Orders.Name = "Orders";
            this.Orders.Size = new System.Drawing.Size(802, 352);
            this.Orders.TabIndex = 2;
            this.Orders.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Order #";
            this.columnHeader1.Width = 70;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Party";
            this.columnHeader2.Width = 200;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Goods";
            this.columnHeader3.Width = 200;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Units";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Unit Cost";
            this.columnHeader5.Width = 100;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Date";
            this.columnHeader6.Width = 110;
            // 
            // ConvertB
            // 
            this.ConvertB.Location = new System.Drawing.Point(73, 440);
            this.ConvertB.Name = "ConvertB";
            this.ConvertB.Size = new System.Drawing.Size(100, 26);
            this.ConvertB.TabIndex = 3;
            this.ConvertB.Text = "Convert";
            this.ConvertB.Click += new System.EventHandler(this.ConvertB_Click);
            // 
            // OrderConversionBase
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Orders);
            this.Controls.Add(this.ConvertB);
            this.Name = "OrderConversionBase";
            this.ResumeLayout(false);
        }
    }
}
