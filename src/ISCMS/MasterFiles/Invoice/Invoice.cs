/*
 * Edits one purchase invoice with supplier and goods drop-downs bound to cached Base.dsData
 * tables, numeric boxes for unit count and unit cost, and a date. ShowRecord takes the first row
 * of the first table returned for ID, and ShowRow copies its columns into the controls. SaveRecord
 * inserts when Tag is null and updates row ID otherwise. Controls are protected so a derived
 * dialog can reuse them and ShowRow.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ISCMS.MasterFiles.Invoice
{
    /// <summary>
    /// A purchase invoice.
    /// </summary>
    public class Invoice : ISCMS.MasterFiles.Record
    {
        protected Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        protected ComboBox supplierComboBox;
        protected ComboBox goodsComboBox;
        protected NumericUpDown unitNumeric;
        protected NumericUpDown unitCostNumeric;
        protected DateTimePicker datePicker;

        public Invoice()
        {
            this.InitializeComponent();
            // The drop-downs list the suppliers and goods cached at construction; later changes
            // appear only in dialogs built after a reload.
            this.supplierComboBox.DataSource = Base.dsData.Tables["Supplier"];
            this.goodsComboBox.DataSource = Base.dsData.Tables["Goods"];
        }

        protected override void ShowRecord()
        {
            // Throws if the returned set has no table or no row.
            this.ShowRow(new ISCMS.DataAccess.Invoice.Purchase().GetRecord(this.ID).Tables[0].Rows[0]);
        }

        /// <summary>
        /// Shows the columns a purchase invoice shares with a purchase order.
        /// </summary>
        protected void ShowRow(DataRow row)
        {
            this.supplierComboBox.SelectedValue = row["Supplier_ID"];
            this.goodsComboBox.SelectedValue = row["Goods_ID"];
            // Value must lie between the default Minimum of 0 and the Maximum of 1000000; a stored
            // Unit of 1500000 or -1 makes the setter throw ArgumentOutOfRangeException.
            this.unitNumeric.Value = Convert.ToDecimal(row["Unit"]);
            this.unitCostNumeric.Value = Convert.ToDecimal(row["Unit_Cost"]);
            // The cast throws if Date is DBNull.
            this.datePicker.Value = (DateTime)row["Date"];
        }

        protected override void SaveRecord()
        {
            ISCMS.DataAccess.Invoice.Purchase invoice = new ISCMS.DataAccess.Invoice.Purchase();
            // The decimal values, two decimal places such as 12.35, are converted to double before
            // passing.
            if (this.Tag == null)
                invoice.Insert(this.supplierComboBox.SelectedValue, this.goodsComboBox.SelectedValue, (double)this.unitNumeric.Value, (double)this.unitCostNumeric.Value, this.datePicker.Value);
            else
                invoice.Update(this.ID, this.supplierComboBox.SelectedValue, this.goodsComboBox.SelectedValue, (double)this.unitNumeric.Value, (double)this.unitCostNumeric.Value, this.datePicker.Value);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.supplierComboBox = new System.Windows.Forms.ComboBox();
            this.goodsComboBox = new System.Windows.Forms.ComboBox();
            this.unitNumeric = new System.Windows.Forms.NumericUpDown();
            this.unitCostNumeric = new System.Windows.Forms.NumericUpDown();
            this.datePicker = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.unitNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitCostNumeric)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 13);
            this.label1.Text = "Supplier";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 13);
            this.label2.Text = "Goods";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 13);
            this.label3.Text = "Unit";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 13);
            this.label4.Text = "Unit Cost";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 123);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 13);
            this.label5.Text = "Date";
            // 
            // supplierComboBox
            // 
            this.supplierComboBox.DisplayMember = "Supplier_Name";
            this.supplierComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.supplierComboBox.Location = new System.Drawing.Point(130, 12);
            this.supplierComboBox.Name = "supplierComboBox";
            this.supplierComboBox.Size = new System.Drawing.Size(222, 21);
            this.supplierComboBox.TabIndex = 0;
            this.supplierComboBox.ValueMember = "Supplier_ID";
            // 
            // goodsComboBox
            // 
            this.goodsComboBox.DisplayMember = "Name";
            this.goodsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.goodsComboBox.Location = new System.Drawing.Point(130, 39);
            this.goodsComboBox.Name = "goodsComboBox";
            this.goodsComboBox.Size = new System.Drawing.Size(222, 21);
            this.goodsComboBox.TabIndex = 1;
            this.goodsComboBox.ValueMember = "Goods_ID";
            // 
            // unitNumeric
            // 
            this.unitNumeric.DecimalPlaces = 2;
            this.unitNumeric.Location = new System.Drawing.Point(130, 66);
            this.unitNumeric.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.unitNumeric.Name = "unitNumeric";
            this.unitNumeric.Size = new System.Drawing.Size(222, 21);
            this.unitNumeric.TabIndex = 2;
            // 
            // unitCostNumeric
            // 
            this.unitCostNumeric.DecimalPlaces = 2;
            this.unitCostNumeric.Location = new System.Drawing.Point(130, 93);
            this.unitCostNumeric.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.unitCostNumeric.Name = "unitCostNumeric";
            this.unitCostNumeric.Size = new System.Drawing.Size(222, 21);
            this.unitCostNumeric.TabIndex = 3;
            // 
            // datePicker
            // 
            this.datePicker.Location = new System.Drawing.Point(130, 120);
            this.datePicker.Name = "datePicker";
            this.datePicker.Size = new System.Drawing.Size(222, 21);
            this.datePicker.TabIndex = 4;
            // 
            // Invoice
            // 
            this.ClientSize = new System.Drawing.Size(364, 193);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.supplierComboBox);
            this.Controls.Add(this.goodsComboBox);
            this.Controls.Add(this.unitNumeric);
            this.Controls.Add(this.unitCostNumeric);
            this.Controls.Add(this.datePicker);
            this.Name = "Invoice";
            this.Text = "Purchase Invoice";
            ((System.ComponentModel.ISupportInitialize)(this.unitNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitCostNumeric)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
