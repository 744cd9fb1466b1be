using System;
using System.Data;
using System.Data.OleDb;

namespace ISCMS.DataAccess
{
    public class Goods : Access
    {
        public DataSet GetList()
        {
            return this.Fill("select * from Goods", CommandType.Text);
        }
    }
}
