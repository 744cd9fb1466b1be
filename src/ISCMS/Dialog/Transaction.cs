using System;
using System.Data;
using System.Windows.Forms;
using ISCMS.DataAccess;

namespace ISCMS.Dialog
{
    /// <summary>
    /// Records one stock movement: goods, units, unit cost and date, with the type and status of its menu key;
    /// in edit mode it shows the transaction of that id and saves over it.
    /// </summary>
    public class Transaction : Hasan.FormCustom
    {
        /// <summary>
        /// These values are stored as Transaction_Type_ID.
        /// </summary>
        public enum Transactions { Receive = 1, Kill_Stock = 2 }

        /// <summary>
        /// These values are stored as Transaction_Status_ID when a new transaction is added.
        /// </summary>
        public enum Areas { General_Inventory = 1, In_Transit = 2, Sales = 4, Waste = 6 }

        private int area;
        private int transaction;
        private bool isRawMaterial;
        private bool isEdit;
        private int id;
        private System.Windows.Forms.Label lblGoods;
        private System.Windows.Forms.ComboBox goods;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.NumericUpDown unit;
        private System.Windows.Forms.Label lblUnitCost;
        private System.Windows.Forms.NumericUpDown unitCost;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker date;
        private System.Windows.Forms.Button save;
        private System.Windows.Forms.Button cancel;

        public Transaction(MainForm mf, int area, int transaction, bool isRawMaterial, bool isEdit, int id)
        {
            this.InitializeComponent();
            this.area = area;
            this.transaction = transaction;
            this.isRawMaterial = isRawMaterial;
            this.isEdit = isEdit;
            this.id = id;
            this.Text = Title(area, transaction, isRawMaterial);
            // The data source is set before SelectedValue, so the edited goods can be found in the
            // list.
            this.goods.DataSource = GoodsView(isRawMaterial);
            this.date.Value = DateTime.Today;
            if (isEdit)
            {
                DataRow row = new Access().GetTransaction(id).Tables[0].Rows[0];
                this.goods.SelectedValue = row["Goods_ID"];
                // NumericUpDown throws if the stored value lies outside 0 to 1,000,000.
                this.unit.Value = Convert.ToDecimal(row["Unit"]);
                this.unitCost.Value = Convert.ToDecimal(row["Unit_Cost"]);
                this.date.Value = (DateTime)row["Date"];
            }
        }

        /// <summary>
        /// The goods of one kind (raw material or finished), by name, from Base.dsData.
        /// </summary>
        public static DataView GoodsView(bool isRawMaterial)
        {
            // bool formats as "True" or "False", which the filter reads as boolean literals. The
            // "Goods" table must already be loaded into Base.dsData.
            return new DataView(Base.dsData.Tables["Goods"], "Is_Raw_Material = " + isRawMaterial, "Name", DataViewRowState.CurrentRows);
        }

        private static string Title(int area, int transaction, bool isRawMaterial)
        {
            if (area == (int)Areas.Sales)
                return transaction == (int)Transactions.Receive ? "Sales Return" : "Sold";
            string side = isRawMaterial ? "In-bound " : "Out-bound ";
            if (area == (int)Areas.Waste)
                return side + "Waste";
            if (area == (int)Areas.In_Transit)
                return side + (isRawMaterial ? "Transit" : "Reserve");
            // Area 1, and any area not handled above, is titled as a receive.
            return side + "Receive";
        }

        private void InitializeComponent()
        {
            this.lblGoods = new System.Windows.Forms.Label();
            this.goods = new System.Windows.Forms.ComboBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.unit = new System.Windows.Forms.NumericUpDown();
            this.lblUnitCost = new System.Windows.Forms.Label();
            this.unitCost = new System.Windows.Forms.NumericUpDown();
            this.lblDate = new System.Windows.Forms.Label();
            this.date = new System.Windows.Forms.DateTimePicker();
            this.save = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.unit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitCost)).BeginInit();
            this.SuspendLayout();
            // 
            // lblGoods
            // 
            this.lblGoods.Location = new System.Drawing.Point(20, 20);
            this.lblGoods.Name = "lblGoods";
            this.lblGoods.Size = new System.Drawing.Size(90, 20);
            this.lblGoods.Text = "Goods";
            // 
            // goods
            // 
            this.goods.DisplayMember = "Name";
            this.goods.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.goods.Location = new System.Drawing.Point(110, 17);
            this.goods.Name = "goods";
            this.goods.Size = new System.Drawing.Size(180, 21);
            this.goods.TabIndex = 0;
            this.goods.ValueMember = "Goods_ID";
            // 
            // lblUnit
            // 
            this.lblUnit.Location = new System.Drawing.Point(20, 50);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(90, 20);
            this.lblUnit.Text = "Units";
            // 
            // unit
            // 
            this.unit.DecimalPlaces = 2;
            this.unit.Location = new System.Drawing.Point(110, 47);
            this.unit.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.unit.Name = "unit";
            this.unit.Size = new System.Drawing.Size(100, 21);
            this.unit.TabIndex = 1;
            // 
            // lblUnitCost
            // 
            this.lblUnitCost.Location = new System.Drawing.Point(20, 80);
            this.lblUnitCost.Name = "lblUnitCost";
            this.lblUnitCost.Size = new System.Drawing.Size(90, 20);
            this.lblUnitCost.Text = "Unit Cost";
            // 
            // unitCost
            // 
            this.unitCost.DecimalPlaces = 2;
            this.unitCost.Location = new System.Drawing.Point(110, 77);
            this.unitCost.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.unitCost.Name = "unitCost";
            this.unitCost.Size = new System.Drawing.Size(100, 21);
            this.unitCost.TabIndex = 2;
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(20, 110);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(90, 20);
            this.lblDate.Text = "Date";
            // 
            // date
            // 
            this.date.CustomFormat = "yyyy-MM-dd HH:mm";
            this.date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.date.Location = new System.Drawing.Point(110, 107);
            this.date.Name = "date";
            this.date.Size = new System.Drawing.Size(180, 21);
            this.date.TabIndex = 3;
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(110, 145);
            this.save.Name = "save";
            this.save.Size = new System.Drawing.Size(85, 25);
            this.save.TabIndex = 4;
            this.save.Text = "Save";
            this.save.Click += new System.EventHandler(this.save_Click);
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(205, 145);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(85, 25);
            this.cancel.TabIndex = 5;
            this.cancel.Text = "Cancel";
            // 
            // Transaction
            // 
            this.AcceptButton = this.save;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(315, 190);
            this.Controls.Add(this.lblGoods);
            this.Controls.Add(this.goods);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.unit);
            this.Controls.Add(this.lblUnitCost);
            this.Controls.Add(this.unitCost);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.date);
            this.Controls.Add(this.save);
            this.Controls.Add(this.cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Transaction";
            ((System.ComponentModel.ISupportInitialize)(this.unit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitCost)).EndInit();
            this.ResumeLayout(false);
        }

        private void save_Click(object sender, EventArgs e)
        {
            try
            {
                // Editing changes goods, date, units and cost only, so the type and status of the
                // transaction stay as recorded.
                if (this.isEdit)
                    new Access().UpdateTransaction(this.id, this.goods.SelectedValue, this.date.Value, (double)this.unit.Value, (double)this.unitCost.Value);
                else
                    new Access().AddTransaction(this.goods.SelectedValue, null, this.date.Value, (double)this.unit.Value, (double)this.unitCost.Value, this.transaction, this.area, this.isRawMaterial);
                // Setting DialogResult closes the modal dialog.
                this.DialogResult = DialogResult.OK;
            }
            catch (ApplicationException ex)
            {
                // Only data errors are caught, and the dialog stays open so the entry can be
                // corrected.
                MessageBox.Show(ex.Message, this.Text);
            }
        }
    }
}
