/*
 * Keeps the Supplier table: the full list, one row by key, insert and update. Each is a fixed
 * statement sent through the inherited Fill or Execute.
 */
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

        public DataSet GetRecord(int supplier_ID)
        {
            return this.Fill("select * from Supplier where Supplier_ID = ?", CommandType.Text, new OleDbParameter("@Supplier_ID", supplier_ID));
        }

        public int Insert(string supplier_Name, string supplier_Address, string supplier_Email)
        {
            // The three values are matched to the ? markers by position, not by their @ names, so
            // their order follows the column list.
            return this.Execute("insert into Supplier (Supplier_Name, Supplier_Address, Supplier_Email) values (?, ?, ?)",
                new OleDbParameter("@Supplier_Name", supplier_Name),
                new OleDbParameter("@Supplier_Address", supplier_Address),
                new OleDbParameter("@Supplier_Email", supplier_Email));
        }

        public int Update(int supplier_ID, string supplier_Name, string supplier_Address, string supplier_Email)
        {
            // Supplier_ID is the last parameter because the where clause holds the last
            // placeholder.
            return this.Execute("update Supplier set Supplier_Name = ?, Supplier_Address = ?, Supplier_Email = ? where Supplier_ID = ?",
                new OleDbParameter("@Supplier_Name", supplier_Name),
                new OleDbParameter("@Supplier_Address", supplier_Address),
                new OleDbParameter("@Supplier_Email", supplier_Email),
                new OleDbParameter("@Supplier_ID", supplier_ID));
        }
    }
}
