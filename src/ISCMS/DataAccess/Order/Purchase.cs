/*
 * Manages purchase orders. The lists read the vPurchaseOrderList view, either all orders or only
 * those not yet converted. Single records, inserts and updates use the Purchase_Order table, and
 * SetConverted flips the Is_Converted flag so an order drops out of GetOpenList.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace ISCMS.DataAccess.Order
{
    public class Purchase : ISCMS.DataAccess.Access
    {
        public DataSet GetList()
        {
            return this.Fill("select * from vPurchaseOrderList", CommandType.Text);
        }

        public DataSet GetOpenList()
        {
            return this.Fill("select * from vPurchaseOrderList where not Is_Converted", CommandType.Text);
        }

        public int SetConverted(int purchase_Order_ID)
        {
            // Only the flag changes; the order's other columns are left as they were, and an
            // unknown key changes no row.
            return this.Execute("update Purchase_Order set Is_Converted = 1 where Purchase_Order_ID = ?", new OleDbParameter("@Purchase_Order_ID", purchase_Order_ID));
        }

        public DataSet GetRecord(int purchase_Order_ID)
        {
            return this.Fill("select * from Purchase_Order where Purchase_Order_ID = ?", CommandType.Text, new OleDbParameter("@Purchase_Order_ID", purchase_Order_ID));
        }

        public int Insert(object supplier_ID, object goods_ID, double unit, double unit_Cost, DateTime date, bool is_Converted)
        {
            // Parameters bind by position in column order. Is_Converted is written as given, so
            // passing true adds an order that never appears in GetOpenList.
            return this.Execute("insert into Purchase_Order (Supplier_ID, Goods_ID, Unit, Unit_Cost, [Date], Is_Converted) values (?, ?, ?, ?, ?, ?)",
                new OleDbParameter("@Supplier_ID", supplier_ID),
                new OleDbParameter("@Goods_ID", goods_ID),
                new OleDbParameter("@Unit", unit),
                new OleDbParameter("@Unit_Cost", unit_Cost),
                new OleDbParameter("@Date", date),
                new OleDbParameter("@Is_Converted", is_Converted));
        }

        public int Update(int purchase_Order_ID, object supplier_ID, object goods_ID, double unit, double unit_Cost, DateTime date, bool is_Converted)
        {
            // The key binds last for the where clause. Update also rewrites Is_Converted, so it
            // can clear the flag that SetConverted set.
            return this.Execute("update Purchase_Order set Supplier_ID = ?, Goods_ID = ?, Unit = ?, Unit_Cost = ?, [Date] = ?, Is_Converted = ? where Purchase_Order_ID = ?",
                new OleDbParameter("@Supplier_ID", supplier_ID),
                new OleDbParameter("@Goods_ID", goods_ID),
                new OleDbParameter("@Unit", unit),
                new OleDbParameter("@Unit_Cost", unit_Cost),
                new OleDbParameter("@Date", date),
                new OleDbParameter("@Is_Converted", is_Converted),
                new OleDbParameter("@Purchase_Order_ID", purchase_Order_ID));
        }
    }
}
