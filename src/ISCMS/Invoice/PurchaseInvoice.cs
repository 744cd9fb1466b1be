/*
 * The purchase invoice form: the base binds the Supplier table, and Add passes the entry to the
 * purchase data access Insert and returns its result.
 */
using System;

namespace ISCMS.Invoice
{
    /// <summary>
    /// Enters a purchase invoice: supplier, goods, units, unit cost and date.
    /// </summary>
    public class PurchaseInvoice : InvoiceBase
    {
        public PurchaseInvoice() : base("Supplier")
        {
            // Runs after the base constructor and only sets the P1 heading.
            this.InitializeComponent();
        }

        public override int Add(object supplier_ID, object goods_ID, double unit, double unit_Cost, DateTime date)
        {
            return new DataAccess.Invoice.Purchase().Insert(supplier_ID, goods_ID, unit, unit_Cost, date);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Text = " Purchase Invoice";
            this.P1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PurchaseInvoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "PurchaseInvoice";
            this.ResumeLayout(false);
        }
    }
}
