/*
 * Reads and marks purchase orders through DataAccess.Order.Purchase and converts them as Receive
 * transactions of raw material. Its InitializeComponent runs after the base constructor has listed
 * the orders and only retitles the header and the party column.
 */
using System.Data;

namespace ISCMS.Plant
{
    /// <summary>
    /// The purchase orders not yet converted; Convert records the chosen one as raw material in transit (1/2).
    /// </summary>
    public class PurchaseOrderConversion : OrderConversionBase
    {
        public PurchaseOrderConversion() : base((int)Dialog.Transaction.Transactions.Receive, true)
        {
            this.InitializeComponent();
        }

        public override DataSet GetOpenList()
        {
            return new DataAccess.Order.Purchase().GetOpenList();
        }

        public override void SetConverted(int id)
        {
            new DataAccess.Order.Purchase().SetConverted(id);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Text = " Purchase Order Conversion";
            this.P1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Supplier";
            // 
            // PurchaseOrderConversion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "PurchaseOrderConversion";
            this.ResumeLayout(false);
        }
    }
}
