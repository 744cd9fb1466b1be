/*
 * Edits one order: a purchase order tied to a supplier, or a sales order tied to a client. With a
 * key in Tag, it loads the row through the purchase data access and locks the purchase/sales
 * choice, so saving updates that purchase record. Without a key, the checked radio button decides
 * whether saving inserts a purchase with the supplier or a sales order with the client. The radio
 * handler swaps which party box is shown, so the visible box is the one SaveRecord reads.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ISCMS.MasterFiles.Order
{
    /// <summary>
    /// A purchase order or a sales order, chosen on the form (an order opened by its key is a purchase order).
    /// </summary>
    public class Order : ISCMS.MasterFiles.Invoice.Invoice
    {
        /// <summary>
        /// Starts hidden at the same place as the party box, and appears only while Sales is
        /// checked; its saved value is Client_ID.
        /// </summary>
        private ComboBox clientComboBox;
        private RadioButton purchaseRadioButton;
        private RadioButton salesRadioButton;
        private CheckBox convertedCheckBox;

        public Order()
        {
            this.InitializeComponent();
            // DataSource is set after InitializeComponent has set DisplayMember and ValueMember; a
            // missing Client table gives a null source and an empty list.
            this.clientComboBox.DataSource = Base.dsData.Tables["Client"];
        }

        protected override void ShowRecord()
        {
            // Always reads through the purchase data access and takes the first row of the first
            // table; a key with no row throws here.
            DataRow row = new ISCMS.DataAccess.Order.Purchase().GetRecord(this.ID).Tables[0].Rows[0];
            this.ShowRow(row);
            this.convertedCheckBox.Checked = (bool)row["Is_Converted"];
            // Disabling both buttons keeps Purchase at its default check, so the supplier box
            // stays shown and matches the Update below.
            this.purchaseRadioButton.Enabled = false;
            this.salesRadioButton.Enabled = false;
        }

        protected override void SaveRecord()
        {
            // Any key in Tag means an update of a purchase order, whichever button is checked.
            if (this.Tag != null)
                new ISCMS.DataAccess.Order.Purchase().Update(this.ID, this.supplierComboBox.SelectedValue, this.goodsComboBox.SelectedValue, (double)this.unitNumeric.Value, (double)this.unitCostNumeric.Value, this.datePicker.Value, this.convertedCheckBox.Checked);
            else if (this.purchaseRadioButton.Checked)
                new ISCMS.DataAccess.Order.Purchase().Insert(this.supplierComboBox.SelectedValue, this.goodsComboBox.SelectedValue, (double)this.unitNumeric.Value, (double)this.unitCostNumeric.Value, this.datePicker.Value, this.convertedCheckBox.Checked);
            else
                new ISCMS.DataAccess.Order.Sales().Insert(this.clientComboBox.SelectedValue, this.goodsComboBox.SelectedValue, (double)this.unitNumeric.Value, (double)this.unitCostNumeric.Value, this.datePicker.Value, this.convertedCheckBox.Checked);
        }

        /// <summary>
        /// Wired only to Purchase: the two buttons share one container, so checking Sales unchecks
        /// Purchase and raises this event too.
        /// </summary>
        private void purchaseRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.label1.Text = this.purchaseRadioButton.Checked ? "Supplier" : "Client";
            this.supplierComboBox.Visible = this.purchaseRadioButton.Checked;
            this.clientComboBox.Visible = !this.purchaseRadioButton.Checked;
        }

        private void InitializeComponent()
        {
            this.clientComboBox = new System.Windows.Forms.ComboBox();
            this.purchaseRadioButton = new System.Windows.Forms.RadioButton();
            this.salesRadioButton = new System.Windows.Forms.RadioButton();
            this.convertedCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // clientComboBox
            // 
            this.clientComboBox.DisplayMember = "Client_Name";
            this.clientComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.clientComboBox.Location = new System.Drawing.Point(130, 12);
            this.clientComboBox.Name = "clientComboBox";
            this.clientComboBox.Size = new System.Drawing.Size(222, 21);
            this.clientComboBox.TabIndex = 0;
            this.clientComboBox.ValueMember = "Client_ID";
            this.clientComboBox.Visible = false;
            // 
            // purchaseRadioButton
            // 
            this.purchaseRadioButton.Checked = true;
            this.purchaseRadioButton.Location = new System.Drawing.Point(130, 147);
            this.purchaseRadioButton.Name = "purchaseRadioButton";
            this.purchaseRadioButton.Size = new System.Drawing.Size(105, 21);
            this.purchaseRadioButton.TabIndex = 5;
            this.purchaseRadioButton.TabStop = true;
            this.purchaseRadioButton.Text = "Purchase";
            this.purchaseRadioButton.CheckedChanged += new System.EventHandler(this.purchaseRadioButton_CheckedChanged);
            // 
            // salesRadioButton
            // 
            this.salesRadioButton.Location = new System.Drawing.Point(247, 147);
            this.salesRadioButton.Name = "salesRadioButton";
            this.salesRadioButton.Size = new System.Drawing.Size(105, 21);
            this.salesRadioButton.TabIndex = 6;
            this.salesRadioButton.Text = "Sales";
            // 
            // convertedCheckBox
            // 
            this.convertedCheckBox.Location = new System.Drawing.Point(130, 174);
            this.convertedCheckBox.Name = "convertedCheckBox";
            this.convertedCheckBox.Size = new System.Drawing.Size(222, 21);
            this.convertedCheckBox.TabIndex = 7;
            this.convertedCheckBox.Text = "Converted";
            // 
            // Order
            // 
            this.ClientSize = new System.Drawing.Size(364, 247);
            this.Controls.Add(this.clientComboBox);
            this.Controls.Add(this.purchaseRadioButton);
            this.Controls.Add(this.salesRadioButton);
            this.Controls.Add(this.convertedCheckBox);
            this.Name = "Order";
            this.Text = "Order";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
