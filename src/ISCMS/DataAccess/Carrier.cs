/*
 * Reads and writes the Carrier table through the inherited Fill and Execute. Each statement is
 * fixed text with ? placeholders and OleDbParameter values.
 */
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

        public DataSet GetRecord(int carrier_ID)
        {
            return this.Fill("select * from Carrier where Carrier_ID = ?", CommandType.Text, new OleDbParameter("@Carrier_ID", carrier_ID));
        }

        public int Insert(string carrier_name, string carrier_Personal, string carrier_Identity)
        {
            // OLE DB binds ? placeholders by position and ignores the @ names, so the parameters
            // must follow the order of the column list.
            return this.Execute("insert into Carrier (Carrier_name, Carrier_Personal, Carrier_Identity) values (?, ?, ?)",
                new OleDbParameter("@Carrier_name", carrier_name),
                new OleDbParameter("@Carrier_Personal", carrier_Personal),
                new OleDbParameter("@Carrier_Identity", carrier_Identity));
        }

        public int Update(int carrier_ID, string carrier_name, string carrier_Personal, string carrier_Identity)
        {
            // The key parameter goes last because its placeholder sits in the where clause, after
            // the three set columns.
            return this.Execute("update Carrier set Carrier_name = ?, Carrier_Personal = ?, Carrier_Identity = ? where Carrier_ID = ?",
                new OleDbParameter("@Carrier_name", carrier_name),
                new OleDbParameter("@Carrier_Personal", carrier_Personal),
                new OleDbParameter("@Carrier_Identity", carrier_Identity),
                new OleDbParameter("@Carrier_ID", carrier_ID));
        }
    }
}
