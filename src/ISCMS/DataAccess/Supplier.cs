using System;
using System.Data;
using System.Data.OleDb;

namespace ISCMS.DataAccess
{
    public class Supplier : Access
    {
        public DataSet GetList()
        {
            return this.Fill("select * from Supplier", CommandType.Text);
        }
    }
}
