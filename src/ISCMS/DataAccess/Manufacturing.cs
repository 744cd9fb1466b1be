using System;
using System.Data;
using System.Data.OleDb;

namespace ISCMS.DataAccess
{
    public class Manufacturing : Access
    {
        public DataSet GetList()
        {
            return this.Fill("select * from vAllEventList where Event_Type = 'manufacturing'", CommandType.Text);
        }
    }
}
