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
    }
}
