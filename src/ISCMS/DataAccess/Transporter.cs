using System;
using System.Data;
using System.Data.OleDb;

namespace ISCMS.DataAccess
{
    public class Transporter : Access
    {
        public DataSet GetList()
        {
            return this.Fill("select * from Transporter", CommandType.Text);
        }
    }
}
