/*
 * Reads and writes job records through OLE DB. GetList opens its own connection and loads every
 * Job row, while the insert and lookup methods go through the inherited Execute and Fill helpers
 * with positional parameters. LastJobID reads back the largest Job_ID present when it runs.
 */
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
				// Load fills the existing "List" table from the reader. Any failure is rethrown as
				// ApplicationException "Data error." without the original as inner exception, and
				// the finally block closes the connection either way.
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

		public int AddJob(object goods_ID, double unit, DateTime start_Date_Time, DateTime end_Date_Time, int status_ID)
		{
			// OLE DB binds ? markers by position, so the parameter order must match the column
			// list and the names are labels only. A null goods_ID is sent as DBNull, giving a
			// database NULL.
			return this.Execute("insert into Job (Goods_ID, Unit, Start_Date_Time, End_Date_Time, Status_ID) values (?, ?, ?, ?, ?)",
				new OleDbParameter("@Goods_ID", goods_ID ?? DBNull.Value), new OleDbParameter("@Unit", unit),
				new OleDbParameter("@Start_Date_Time", start_Date_Time), new OleDbParameter("@End_Date_Time", end_Date_Time), new OleDbParameter("@Status_ID", status_ID));
		}

		public int LastJobID()
		{
			return Convert.ToInt32(this.Fill("select max(Job_ID) from Job", CommandType.Text).Tables[0].Rows[0][0]);
		}

		public int AddJobTransaction(int job_ID, DateTime start_Date_Time, DateTime end_Date_Time, int status_ID)
		{
			return this.Execute("insert into Job_Transaction (Job_ID, Start_Date_Time, End_Date_Time, Status_ID) values (?, ?, ?, ?)",
				new OleDbParameter("@Job_ID", job_ID), new OleDbParameter("@Start_Date_Time", start_Date_Time),
				new OleDbParameter("@End_Date_Time", end_Date_Time), new OleDbParameter("@Status_ID", status_ID));
		}

		/// <summary>
		/// The job with its raw material (goods, units and unit cost of its raw-material transaction).
		/// </summary>
		public DataSet GetJob(int job_ID)
		{
			// The left join keeps a job that has no raw-material transaction, with the Raw_
			// columns null; a job with several such transactions yields one row per transaction.
			return this.Fill("select j.*, t.Goods_ID as Raw_Goods_ID, t.Unit as Raw_Unit, t.Unit_Cost as Raw_Unit_Cost from Job j left join [Transaction] t on t.Job_ID = j.Job_ID and t.Is_Raw_Material where j.Job_ID = ?",
				CommandType.Text, new OleDbParameter("@Job_ID", job_ID));
		}
    }
}
