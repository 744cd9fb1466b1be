/*
 * Lists Client rows, fetches one by Client_ID, and inserts and updates them by way of the
 * inherited Fill and Execute with positional parameters.
 */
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

        public DataSet GetRecord(int client_ID)
        {
            return this.Fill("select * from Client where Client_ID = ?", CommandType.Text, new OleDbParameter("@Client_ID", client_ID));
        }

        public int Insert(string client_Name, string client_Address, string client_Email)
        {
            // Placeholders are filled in order, so name, address and email must stay in the same
            // order as the columns.
            return this.Execute("insert into Client (Client_Name, Client_Address, Client_Email) values (?, ?, ?)",
                new OleDbParameter("@Client_Name", client_Name),
                new OleDbParameter("@Client_Address", client_Address),
                new OleDbParameter("@Client_Email", client_Email));
        }

        public int Update(int client_ID, string client_Name, string client_Address, string client_Email)
        {
            // Client_ID is bound last to match the where clause; a key with no row updates
            // nothing.
            return this.Execute("update Client set Client_Name = ?, Client_Address = ?, Client_Email = ? where Client_ID = ?",
                new OleDbParameter("@Client_Name", client_Name),
                new OleDbParameter("@Client_Address", client_Address),
                new OleDbParameter("@Client_Email", client_Email),
                new OleDbParameter("@Client_ID", client_ID));
        }
    }
}
