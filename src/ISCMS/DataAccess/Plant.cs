using System;
using System.Data;
using System.Data.OleDb;

namespace ISCMS.DataAccess
{
    public class Plant : Access
    {
        public DataSet GetList()
        {
            return new DataSet();
        }
    }
}
