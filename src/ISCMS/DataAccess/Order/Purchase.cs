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
    }
}
