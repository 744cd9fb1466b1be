/*
 * Inserts one sales invoice row into Sales_Invoice, binding client, goods, units, unit cost and
 * date in column order through the inherited Execute.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace ISCMS.DataAccess.Invoice
{
    public class Sales : ISCMS.DataAccess.Access
    {
        public int Insert(object client_ID, object goods_ID, double unit, double unit_Cost, DateTime date)
        {
            return this.Execute("insert into Sales_Invoice (Client_ID, Goods_ID, Unit, Unit_Cost, [Date]) values (?, ?, ?, ?, ?)",
                new OleDbParameter("@Client_ID", client_ID), new OleDbParameter("@Goods_ID", goods_ID),
                new OleDbParameter("@Unit", unit), new OleDbParameter("@Unit_Cost", unit_Cost), new OleDbParameter("@Date", date));
        }
    }
}
