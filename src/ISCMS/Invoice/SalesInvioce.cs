/*
 * The sales invoice form: the base binds the Client table, and Add passes the entry to the sales
 * data access Insert and returns its result.
 */
using System;

namespace ISCMS.Invoice
{
    /// <summary>
    /// Enters a sales invoice: client, goods, units, unit cost and date.
    /// </summary>
    public class SalesInvioce : InvoiceBase
    {
        public SalesInvioce() : base("Client")
        {
            // Runs after the base constructor and only sets the P1 heading.
            this.InitializeComponent();
        }

        public override int Add(object client_ID, object goods_ID, double unit, double unit_Cost, DateTime date)
        {
            return new DataAccess.Invoice.Sales().Insert(client_ID, goods_ID, unit, unit_Cost, date);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Text = " Sales Invoice";
            this.P1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SalesInvioce
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "SalesInvioce";
            this.ResumeLayout(false);
        }
    }
}
