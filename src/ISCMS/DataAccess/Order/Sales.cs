/*
 * Manages sales orders. The vSalesOrderList view feeds both the full and the open lists, and the
 * Sales_Order table serves single records, inserts and updates. SetConverted marks an order so
 * GetOpenList leaves it out.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace ISCMS.DataAccess.Order
{
    public class Sales : ISCMS.DataAccess.Access
    {
        public DataSet GetList()
        {
            return this.Fill("select * from vSalesOrderList", CommandType.Text);
        }

        public DataSet GetOpenList()
        {
            // An order is open when Is_Converted is false; that flag is the only filter.
            return this.Fill("select * from vSalesOrderList where not Is_Converted", CommandType.Text);
        }

        public int SetConverted(int sales_Order_ID)
        {
            // Sets Is_Converted to 1 and nothing else for the matching Sales_Order_ID.
            return this.Execute("update Sales_Order set Is_Converted = 1 where Sales_Order_ID = ?", new OleDbParameter("@Sales_Order_ID", sales_Order_ID));
        }

        public DataSet GetRecord(int sales_Order_ID)
        {
            return this.Fill("select * from Sales_Order where Sales_Order_ID = ?", CommandType.Text, new OleDbParameter("@Sales_Order_ID", sales_Order_ID));
        }

        public int Insert(object client_ID, object goods_ID, double unit, double unit_Cost, DateTime date, bool is_Converted)
        {
            // OLE DB fills the ? markers in order, so the parameters from client through
            // Is_Converted must match the column list.
            return this.Execute("insert into Sales_Order (Client_ID, Goods_ID, Unit, Unit_Cost, [Date], Is_Converted) values (?, ?, ?, ?, ?, ?)",
                new OleDbParameter("@Client_ID", client_ID),
                new OleDbParameter("@Goods_ID", goods_ID),
                new OleDbParameter("@Unit", unit),
                new OleDbParameter("@Unit_Cost", unit_Cost),
                new OleDbParameter("@Date", date),
                new OleDbParameter("@Is_Converted", is_Converted));
        }

        public int Update(int sales_Order_ID, object client_ID, object goods_ID, double unit, double unit_Cost, DateTime date, bool is_Converted)
        {
            // Sales_Order_ID comes last for the where clause; writing Is_Converted here can undo a
            // SetConverted call.
            return this.Execute("update Sales_Order set Client_ID = ?, Goods_ID = ?, Unit = ?, Unit_Cost = ?, [Date] = ?, Is_Converted = ? where Sales_Order_ID = ?",
                new OleDbParameter("@Client_ID", client_ID),
                new OleDbParameter("@Goods_ID", goods_ID),
                new OleDbParameter("@Unit", unit),
                new OleDbParameter("@Unit_Cost", unit_Cost),
                new OleDbParameter("@Date", date),
                new OleDbParameter("@Is_Converted", is_Converted),
                new OleDbParameter("@Sales_Order_ID", sales_Order_ID));
        }
    }
}
