using System;
using System.Data;
using System.Data.OleDb;

namespace ISCMS.DataAccess
{
    public class Client : Access
    {
        public DataSet GetList()
        {
            return this.Fill("select * from Client", CommandType.Text);
        }
    }
}
