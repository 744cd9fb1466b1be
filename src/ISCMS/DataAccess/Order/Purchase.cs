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
            return this.Execute("update Purchase_Order set Is_Converted = 1 where Purchase_Order_ID = ?", new OleDbParameter("@Purchase_Order_ID", purchase_Order_ID));
        }
    }
}
