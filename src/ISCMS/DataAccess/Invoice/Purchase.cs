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

        public int Add(object supplier_ID, object goods_ID, double unit, double unit_Cost, DateTime date)
        {
            return this.Execute("insert into Purchase_Invoice (Supplier_ID, Goods_ID, Unit, Unit_Cost, [Date]) values (?, ?, ?, ?, ?)",
                new OleDbParameter("@Supplier_ID", supplier_ID), new OleDbParameter("@Goods_ID", goods_ID),
                new OleDbParameter("@Unit", unit), new OleDbParameter("@Unit_Cost", unit_Cost), new OleDbParameter("@Date", date));
        }
    }
}
