/*
 * Lists, reads one row of, inserts into and updates the Transporter table by way of the inherited
 * Fill and Execute, with values passed as positional OleDbParameters.
 */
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

        public DataSet GetRecord(int transporter_ID)
        {
            return this.Fill("select * from Transporter where Transporter_ID = ?", CommandType.Text, new OleDbParameter("@Transporter_ID", transporter_ID));
        }

        public int Insert(string transporter_Name, string transporter_Address, string transporter_Email)
        {
            // Name, address and email bind in the order listed, the same order as the insert's
            // columns.
            return this.Execute("insert into Transporter (Transporter_Name, Transporter_Address, Transporter_Email) values (?, ?, ?)",
                new OleDbParameter("@Transporter_Name", transporter_Name),
                new OleDbParameter("@Transporter_Address", transporter_Address),
                new OleDbParameter("@Transporter_Email", transporter_Email));
        }

        public int Update(int transporter_ID, string transporter_Name, string transporter_Address, string transporter_Email)
        {
            // The three set values come first and Transporter_ID last, mirroring the order of the
            // placeholders in the statement.
            return this.Execute("update Transporter set Transporter_Name = ?, Transporter_Address = ?, Transporter_Email = ? where Transporter_ID = ?",
                new OleDbParameter("@Transporter_Name", transporter_Name),
                new OleDbParameter("@Transporter_Address", transporter_Address),
                new OleDbParameter("@Transporter_Email", transporter_Email),
                new OleDbParameter("@Transporter_ID", transporter_ID));
        }
    }
}
