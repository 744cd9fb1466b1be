/*
 * Handles purchase invoices. The list comes from the vPurchaseInvoiceList view, while a single
 * record, inserts and updates go to the Purchase_Invoice table through the inherited Fill and
 * Execute.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace ISCMS.DataAccess.Invoice
{
    public class Purchase : ISCMS.DataAccess.Access
    {
        public DataSet GetList()
        {
            return this.Fill("select * from vPurchaseInvoiceList", CommandType.Text);
        }

        public DataSet GetRecord(int purchase_Invoice_ID)
        {
            return this.Fill("select * from Purchase_Invoice where Purchase_Invoice_ID = ?", CommandType.Text, new OleDbParameter("@Purchase_Invoice_ID", purchase_Invoice_ID));
        }

        public int Insert(object supplier_ID, object goods_ID, double unit, double unit_Cost, DateTime date)
        {
            // Date is a reserved word in Jet SQL, so the column is bracketed. Values bind by
            // position, from supplier through date.
            return this.Execute("insert into Purchase_Invoice (Supplier_ID, Goods_ID, Unit, Unit_Cost, [Date]) values (?, ?, ?, ?, ?)",
                new OleDbParameter("@Supplier_ID", supplier_ID),
                new OleDbParameter("@Goods_ID", goods_ID),
                new OleDbParameter("@Unit", unit),
                new OleDbParameter("@Unit_Cost", unit_Cost),
                new OleDbParameter("@Date", date));
        }

        public int Update(int purchase_Invoice_ID, object supplier_ID, object goods_ID, double unit, double unit_Cost, DateTime date)
        {
            // Purchase_Invoice_ID binds last for the where clause, after the five set values.
            return this.Execute("update Purchase_Invoice set Supplier_ID = ?, Goods_ID = ?, Unit = ?, Unit_Cost = ?, [Date] = ? where Purchase_Invoice_ID = ?",
                new OleDbParameter("@Supplier_ID", supplier_ID),
                new OleDbParameter("@Goods_ID", goods_ID),
                new OleDbParameter("@Unit", unit),
                new OleDbParameter("@Unit_Cost", unit_Cost),
                new OleDbParameter("@Date", date),
                new OleDbParameter("@Purchase_Invoice_ID", purchase_Invoice_ID));
        }
    }
}
