using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;

namespace ISCMS.DataAccess
{
    /// <summary>
    /// Base of the data layer: the connection to the database named by the "ISCMS" connection string.
    /// </summary>
    public class Access
    {
        /// <summary>
        /// Read when any Access is constructed, so every "new Access()" needs the "ISCMS"
        /// connection string to be present.
        /// </summary>
        protected string connection = ConfigurationManager.ConnectionStrings["ISCMS"].ConnectionString;
        protected OleDbConnection con;
        protected OleDbCommand dsCommand;

        /// <summary>
        /// Loads all four tables over one open connection, each into a DataSet table of the same
        /// name. Any failure is reported only as "Data error.", and the cause is lost.
        /// </summary>
        public DataSet LoadParameters()
        {
            DataSet ds = new DataSet();

            // Each call replaces con and dsCommand, so one instance must not run two calls at
            // once.
            con = new OleDbConnection(connection);
            dsCommand = new OleDbCommand();
            dsCommand.Connection = con;

            try
            {
                con.Open();

                foreach (string table in new string[] { "Goods", "Goods_Unit", "Supplier", "Client" })
                {
                    dsCommand.CommandText = "select * from " + table;
                    IDataReader reader = dsCommand.ExecuteReader();
                    ds.Tables.Add(table);
                    ds.Load(reader, LoadOption.OverwriteChanges, new string[] { table });
                    // The reader is closed before the next ExecuteReader runs, since the
                    // connection holds only one open reader.
                    reader.Close();
                }
            }
            catch
            {
                throw new ApplicationException("Data error.");
            }
            finally
            {
                con.Close();
            }

            return ds;
        }

        /// <summary>
        /// Runs a query (plain SQL, or a saved query) into table "List".
        /// </summary>
        protected DataSet Fill(string commandText, CommandType commandType, params OleDbParameter[] parameters)
        {
            DataSet ds = new DataSet();

            con = new OleDbConnection(connection);
            dsCommand = new OleDbCommand(commandText);
            dsCommand.Connection = con;
            dsCommand.CommandType = commandType;
            // OleDb binds "?" placeholders by position, not by name, so parameters must be added
            // in the order they appear in the text.
            foreach (OleDbParameter parameter in parameters)
                dsCommand.Parameters.Add(parameter);

            try
            {
                con.Open();

                IDataReader reader = dsCommand.ExecuteReader();
                ds.Tables.Add("List");
                ds.Load(reader, LoadOption.OverwriteChanges, new string[] { "List" });
                reader.Close();
            }
            catch
            {
                throw new ApplicationException("Data error.");
            }
            finally
            {
                con.Close();
            }

            return ds;
        }

        /// <summary>
        /// Runs an insert, update or delete; a statement the database refuses gives its reason.
        /// </summary>
        protected int Execute(string commandText, params OleDbParameter[] parameters)
        {
            con = new OleDbConnection(connection);
            dsCommand = new OleDbCommand(commandText);
            dsCommand.Connection = con;
            foreach (OleDbParameter parameter in parameters)
                dsCommand.Parameters.Add(parameter);

            try
            {
                con.Open();
                // Returns the number of rows affected. An update or delete that matches nothing
                // returns 0 and raises no error.
                return dsCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Unlike Fill, the database's own message is kept, so the caller can show why a
                // statement was refused.
                throw new ApplicationException("Data error: " + ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Records one stock movement: type 1 incoming or 2 outgoing, with its status.
        /// </summary>
        public int AddTransaction(object goods_ID, object job_ID, DateTime date, double unit, double unit_Cost, int transaction_Type_ID, int transaction_Status_ID, bool is_Raw_Material)
        {
            // Transaction and Date are bracketed as reserved words. A null goods or job is sent as
            // DBNull, so the column is stored as NULL.
            return this.Execute("insert into [Transaction] (Goods_ID, Job_ID, [Date], Unit, Unit_Cost, Transaction_Type_ID, Transaction_Status_ID, Is_Raw_Material) values (?, ?, ?, ?, ?, ?, ?, ?)",
                new OleDbParameter("@Goods_ID", goods_ID ?? DBNull.Value),
                new OleDbParameter("@Job_ID", job_ID ?? DBNull.Value),
                new OleDbParameter("@Date", date),
                new OleDbParameter("@Unit", unit),
                new OleDbParameter("@Unit_Cost", unit_Cost),
                new OleDbParameter("@Transaction_Type_ID", transaction_Type_ID),
                new OleDbParameter("@Transaction_Status_ID", transaction_Status_ID),
                new OleDbParameter("@Is_Raw_Material", is_Raw_Material));
        }

        /// <summary>
        /// The transaction of that key.
        /// </summary>
        public DataSet GetTransaction(int transaction_ID)
        {
            // An unknown id gives an empty table, and callers that read Rows[0] will throw.
            return this.Fill("select * from [Transaction] where Transaction_ID = ?", CommandType.Text, new OleDbParameter("@Transaction_ID", transaction_ID));
        }

        /// <summary>
        /// Changes the goods, date, units and unit cost of a transaction; its type and status stay.
        /// </summary>
        public int UpdateTransaction(int transaction_ID, object goods_ID, DateTime date, double unit, double unit_Cost)
        {
            // Transaction_ID comes last to match the "?" in the where clause.
            return this.Execute("update [Transaction] set Goods_ID = ?, [Date] = ?, Unit = ?, Unit_Cost = ? where Transaction_ID = ?",
                new OleDbParameter("@Goods_ID", goods_ID ?? DBNull.Value),
                new OleDbParameter("@Date", date),
                new OleDbParameter("@Unit", unit),
                new OleDbParameter("@Unit_Cost", unit_Cost),
                new OleDbParameter("@Transaction_ID", transaction_ID));
        }

        /// <summary>
        /// The first day a stock position is counted from.
        /// </summary>
        public const string First_Date = "1900-01-01";

        /// <summary>
        /// The position of one goods (of any kind) on a date: one row, zeros where nothing is recorded.
        /// </summary>
        public DataSet RawMaterialSingleCurrent(int goods_ID, string date)
        {
            // Counting from First_Date means every movement up to the date is included.
            return this.FillPeriod("RawMaterialSingleCurrent", First_Date, date, goods_ID);
        }

        /// <summary>
        /// The transactions of raw material or of finished goods on one day (yyyy-MM-dd).
        /// </summary>
        public DataSet TransactionOnDate(string date, bool is_Raw_Material)
        {
            // date() keeps only the day part, so the date string must be exactly yyyy-MM-dd for
            // rows to match.
            return this.Fill("select * from vAllEventList where date(Date_Time) = ? and Is_Raw_Material = ? order by Date_Time, Transaction_ID", CommandType.Text,
                new OleDbParameter("@Date", date),
                new OleDbParameter("@Is_Raw_Material", is_Raw_Material));
        }

        /// <summary>
        /// Runs a saved query over the days from start_Date to end_Date (yyyy-MM-dd), for one goods when given.
        /// </summary>
        protected DataSet FillPeriod(string savedQuery, string start_Date, string end_Date, int? goods_ID = null)
        {
            // The saved query receives the start date, then the end date, then the goods id when
            // one is given. That order must match the query's own parameters.
            OleDbParameter start = new OleDbParameter("@Start_Date", start_Date), end = new OleDbParameter("@End_Date", end_Date);
            return goods_ID == null ? this.Fill(savedQuery, CommandType.StoredProcedure, start, end)
                : this.Fill(savedQuery, CommandType.StoredProcedure, start, end, new OleDbParameter("@Goods_ID", goods_ID.Value));
        }

        public DataSet TransactionCostQuantityByDayGoods(string start_Date, string end_Date, int goods_ID)
        {
            // The string is the saved query's name and must match it exactly.
            return this.FillPeriod("TransactionCostQuantityByDayGoods", start_Date, end_Date, goods_ID);
        }

        public DataSet TransactionCostQuatityByDay(string start_Date, string end_Date)
        {
            // The string is the saved query's name and must match it exactly, spelling included.
            return this.FillPeriod("TransactionCostQuatityByDay", start_Date, end_Date);
        }
    }
}
