using System;
using System.Data;
using System.Data.OleDb;

namespace ISCMS.DataAccess
{
    public class Carrier : Access
    {
        public DataSet GetList()
        {
            return this.Fill("select * from Carrier", CommandType.Text);
        }
    }
}
