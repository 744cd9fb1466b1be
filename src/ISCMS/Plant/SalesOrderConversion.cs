/*
 * Reads and marks sales orders through DataAccess.Order.Sales and converts them as Kill_Stock
 * transactions that are not raw material. Its InitializeComponent runs after the base constructor
 * has listed the orders and only retitles the header and the party column.
 */
using System.Data;

namespace ISCMS.Plant
{
    /// <summary>
    /// The sales orders not yet converted; Convert records the chosen one as finished goods reserved (2/2).
    /// </summary>
    public class SalesOrderConversion : OrderConversionBase
    {
        public SalesOrderConversion() : base((int)Dialog.Transaction.Transactions.Kill_Stock, false)
        {
            this.InitializeComponent();
        }

        public override DataSet GetOpenList()
        {
            return new DataAccess.Order.Sales().GetOpenList();
        }

        public override void SetConverted(int id)
        {
            new DataAccess.Order.Sales().SetConverted(id);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Text = " Sales Order Conversion";
            this.P1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Client";
            // 
            // SalesOrderConversion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "SalesOrderConversion";
            this.ResumeLayout(false);
        }
    }
}
