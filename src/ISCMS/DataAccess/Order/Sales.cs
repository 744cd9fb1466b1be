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
            return this.Fill("select * from vSalesOrderList where not Is_Converted", CommandType.Text);
        }

        public int SetConverted(int sales_Order_ID)
        {
            return this.Execute("update Sales_Order set Is_Converted = 1 where Sales_Order_ID = ?", new OleDbParameter("@Sales_Order_ID", sales_Order_ID));
        }
    }
}
