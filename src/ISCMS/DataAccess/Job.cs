using System;
using System.Data;
using System.Data.OleDb;
using ISCMS.DataAccess;

namespace ISCMS.DataAccess
{
    class Job : Access
    {
		public DataSet GetList()
		{
		    DataSet ds = new DataSet();

			con=new OleDbConnection(connection);
			dsCommand =new OleDbCommand();
			dsCommand.Connection=con;

			try
			{
				con.Open();
				
				dsCommand.CommandText = "select * from Job";
				IDataReader reader=dsCommand.ExecuteReader();
				ds.Tables.Add("List");
				ds.Load(reader, LoadOption.OverwriteChanges, new string[]{"List"});
				reader.Close();
			}
			catch
			{
				throw new ApplicationException("Data error.");
			}
			finally
			{
				con.Close() ;
			}

			return ds;

		}
    }
}
