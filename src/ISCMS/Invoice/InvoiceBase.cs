/*
 * An invoice entry form that binds a party list and a goods list to tables of Base.dsData. On Save
 * it passes the chosen IDs, units, unit cost and picked day to the virtual Add. Subclasses name
 * the party table in the constructor and override Add; this Add does nothing and returns 0.
 */
using System;
using System.Windows.Forms;

namespace ISCMS.Invoice
{
    /// <summary>
    /// Base of the invoice entry screens: party (a table of Base.dsData), goods, units, unit cost and date; Save adds the invoice.
    /// </summary>
    public class InvoiceBase : ISCMS.Main.NonListBase
    {
        protected Label label1;
        protected Label label2;
        protected Label label3;
        protected Label label4;
        protected Label label5;
        protected ComboBox Party;
        protected ComboBox Goods;
        protected NumericUpDown Unit;
        protected NumericUpDown Unit_Cost;
        protected DateTimePicker Date;
        protected Button SaveB;

        public InvoiceBase(string party)
        {
            this.InitializeComponent();
            this.label1.Text = party;
            // The party name picks both the table and its columns: "Supplier" binds Supplier_Name
            // as the text and Supplier_ID as the value.
            this.Party.DataSource = Base.dsData.Tables[party];
            this.Party.DisplayMember = party + "_Name";
            this.Party.ValueMember = party + "_ID";
            this.Goods.DataSource = Base.dsData.Tables["Goods"];
            this.Goods.DisplayMember = "Name";
            this.Goods.ValueMember = "Goods_ID";
        }

        public virtual int Add(object party_ID, object goods_ID, double unit, double unit_Cost, DateTime date)
        {
            return 0;
        }

        private void SaveB_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the day part of the date is kept. If Add throws ApplicationException, the
                // "Invoice saved" note is skipped and the message is shown instead.
                this.Add(this.Party.SelectedValue, this.Goods.SelectedValue, (double)this.Unit.Value, (double)this.Unit_Cost.Value, this.Date.Value.Date);
                Pritavik.CMessageBoxSmall.ShowBox("Invoice saved", 2, this.SaveB.Left, this.SaveB.Top);
            }
            catch (ApplicationException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.Party = new System.Windows.Forms.ComboBox();
            this.Goods = new System.Windows.Forms.ComboBox();
            this.Unit = new System.Windows.Forms.NumericUpDown();
            this.Unit_Cost = new System.Windows.Forms.NumericUpDown();
            this.Date = new System.Windows.Forms.DateTimePicker();
            this.SaveB = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Unit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Unit_Cost)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Verdana", 9F);
            this.label1.Location = new System.Drawing.Point(73, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 21);
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Verdana", 9F);
            this.label2.Location = new System.Drawing.Point(73, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 21);
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.TabIndex = 3;
            this.label2.Text = "Goods";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Verdana", 9F);
            this.label3.Location = new System.Drawing.Point(73, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 21);
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.TabIndex = 5;
            this.label3.Text = "Units";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Verdana", 9F);
            this.label4.Location = new System.Drawing.Point(73, 152);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 21);
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.TabIndex = 7;
            this.label4.Text = "Unit Cost";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Verdana", 9F);
            this.label5.Location = new System.Drawing.Point(73, 184);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 21);
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.TabIndex = 9;
            this.label5.Text = "Date";
            // 
            // Party
            // 
            this.Party.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Party.Font = new System.Drawing.Font("Verdana", 9F);
            this.Party.Location = new System.Drawing.Point(200, 56);
            this.Party.Name = "Party";
            this.Party.Size = new System.Drawing.Size(300, 21);
            this.Party.TabIndex = 2;
            // 
            // Goods
            // 
            this.Goods.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Goods.Font = new System.Drawing.Font("Verdana", 9F);
            this.Goods.Location = new System.Drawing.Point(200, 88);
            this.Goods.Name = "Goods";
            this.Goods.Size = new System.Drawing.Size(300, 21);
            this.Goods.TabIndex = 4;
            // 
            // Unit
            // 
            this.Unit.DecimalPlaces = 2;
            this.Unit.Font = new System.Drawing.Font("Verdana", 9F);
            this.Unit.Location = new System.Drawing.Point(200, 120);
            this.Unit.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.Unit.Name = "Unit";
            this.Unit.Size = new System.Drawing.Size(120, 21);
            this.Unit.TabIndex = 6;
            // 
            // Unit_Cost
            // 
            this.Unit_Cost.DecimalPlaces = 2;
            this.Unit_Cost.Font = new System.Drawing.Font("Verdana", 9F);
            this.Unit_Cost.Location = new System.Drawing.Point(200, 152);
            this.Unit_Cost.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.Unit_Cost.Name = "Unit_Cost";
            this.Unit_Cost.Size = new System.Drawing.Size(120, 21);
            this.Unit_Cost.TabIndex = 8;
            // 
            // Date
            // 
            this.Date.Font = new System.Drawing.Font("Verdana", 9F);
            this.Date.Location = new System.Drawing.Point(200, 184);
            this.Date.Name = "Date";
            this.Date.Size = new System.Drawing.Size(200, 21);
            this.Date.TabIndex = 10;
            // 
            // SaveB
            // 
            this.SaveB.Location = new System.Drawing.Point(200, 224);
            this.SaveB.Name = "SaveB";
            this.SaveB.Size = new System.Drawing.Size(100, 26);
            this.SaveB.TabIndex = 11;
            this.SaveB.Text = "Save";
            this.SaveB.Click += new System.EventHandler(this.SaveB_Click);
            // 
            // InvoiceBase
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Party);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Goods);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Unit);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.Unit_Cost);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.Date);
            this.Controls.Add(this.SaveB);
            this.Name = "InvoiceBase";
            ((System.ComponentModel.ISupportInitialize)(this.Unit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Unit_Cost)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
