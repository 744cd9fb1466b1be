/*
 * Returns every row of the vAllEventList view, without a filter.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace ISCMS.DataAccess
{
    public class Plant : Access
    {
        public DataSet GetList()
        {
            return this.Fill("select * from vAllEventList", CommandType.Text);
        }
    }
}
