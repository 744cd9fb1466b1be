/*
 * Runs read-only procurement queries over OLE DB and returns each result as a DataSet holding a
 * single table. Every method follows the same sequence: build a new connection and command in the
 * inherited con and dsCommand fields, open, execute, load the reader into a named table, then
 * close the connection in finally. Because each call reassigns those shared fields, calls on one
 * instance must not overlap. The date-range methods run stored queries that take the dates as
 * strings, optionally with a goods id.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace ISCMS.DataAccess
{
    public class Procurement : Access
    {
		

		/// <summary>
		/// Returns the rows of vAllEventList whose Event_Type is 'inbound', in a table named
		/// "List".
		/// </summary>
		public DataSet GetList()
		{
		    DataSet ds = new DataSet();

			// A new connection is made on every call from the inherited connection string, so no
			// state carries over from a previous query.
			con=new OleDbConnection(connection);
			dsCommand =new OleDbCommand();
			dsCommand.Connection=con;

			try
			{
				con.Open();
				
				dsCommand.CommandText = "select * from vAllEventList where Event_Type = 'inbound'";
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
				// Runs on success and failure alike, so the connection never stays open after the
				// method returns.
				con.Close() ;
			}

			return ds;
		}

        /// <summary>
        /// Returns the raw-material transactions for one goods id: quantity, unit cost, date,
        /// status and type, in a table named "List"; for goods_ID 7 only rows with goods_ID 7 and
        /// is_Raw_Material true come back.
        /// </summary>
        public DataSet GetKagiList(int goods_ID)
        {
            DataSet ds = new DataSet();

            con = new OleDbConnection(connection);
            dsCommand = new OleDbCommand();
            dsCommand.Connection = con;

            try
            {
                con.Open();

                dsCommand.CommandText = " SELECT Goods_ID,Unit,Unit_Cost,date,Transaction_Status_ID,Transaction_Type_ID from [transaction]  where   is_Raw_Material and goods_ID = ?";
                // The parameter is typed Integer with size 0, which is ignored for a fixed-size
                // type; its name is only a key for the next line, since OLE DB binds the single ?
                // by position.
                dsCommand.Parameters.Add(new OleDbParameter("@Goods_ID", OleDbType.Integer, 0, "Goods_ID"));
                dsCommand.Parameters["@Goods_ID"].Value = goods_ID;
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
        /// Runs the RawMaterialStatusOnDate stored query for the given date range and returns its
        /// rows in a table named "GoodsCurrent".
        /// </summary>
        public DataSet RawMaterialStatusOnDate(string start_Date,string end_Date)
        {
            DataSet ds = new DataSet();

            con = new OleDbConnection(connection);
            dsCommand = new OleDbCommand("RawMaterialStatusOnDate");
            dsCommand.Connection = con;

            try
            {
                con.Open();
                
                // With StoredProcedure the command text is taken as the query name, so the name
                // passed to the constructor must match the stored query exactly.
                dsCommand.CommandType=CommandType.StoredProcedure;
                                
                // Parameters are bound in the order added, so Start_Date must stay before End_Date
                // to match the query's declared order; both go as text up to 50 characters, and
                // the date format is whatever the caller passes.
                dsCommand.Parameters.Add(new OleDbParameter("@Start_Date", OleDbType.VarChar,50, "Start_Date"));
                dsCommand.Parameters.Add(new OleDbParameter("@End_Date", OleDbType.VarChar,50, "End_Date"));

                dsCommand.Parameters["@Start_Date"].Value=start_Date;
                dsCommand.Parameters["@End_Date"].Value=end_Date;

                IDataReader reader = dsCommand.ExecuteReader();
                
                // The table is created first so that Load fills this named table instead of
                // generating one.
                ds.Tables.Add("GoodsCurrent");
                ds.Load(reader, LoadOption.OverwriteChanges, new string[] { "GoodsCurrent" }); 
                
            }
            catch
            {
                throw new ApplicationException("Data error.");
            }
            finally
            {
                // Closing the connection also ends the open reader, which these stored-query
                // methods do not close themselves.
                con.Close();
            }


            return ds;
        }

        /// <summary>
        /// Same sequence as RawMaterialStatusOnDate, but runs the RawMaterialStatusOnDateCost
        /// stored query.
        /// </summary>
        public DataSet RawMaterialStatusOnDateCost(string start_Date,string end_Date)
        {
            DataSet ds = new DataSet();

            con = new OleDbConnection(connection);
            dsCommand = new OleDbCommand("RawMaterialStatusOnDateCost");
            dsCommand.Connection = con;

            try
            {
                con.Open();
                
                dsCommand.CommandType=CommandType.StoredProcedure;
                
                dsCommand.Parameters.Add(new OleDbParameter("@Start_Date", OleDbType.VarChar,50, "Start_Date"));
                dsCommand.Parameters.Add(new OleDbParameter("@End_Date", OleDbType.VarChar,50, "End_Date"));

                dsCommand.Parameters["@Start_Date"].Value=start_Date;
                dsCommand.Parameters["@End_Date"].Value=end_Date;

                IDataReader reader = dsCommand.ExecuteReader();
                
                ds.Tables.Add("GoodsCurrent");
                ds.Load(reader, LoadOption.OverwriteChanges, new string[] { "GoodsCurrent" }); 
                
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
        /// Same sequence with the RawMaterialStatusOnDateCostAll stored query; only the date range
        /// is passed.
        /// </summary>
        public DataSet RawMaterialStatusOnDateCostAll(string start_Date, string end_Date)
        {
            DataSet ds = new DataSet();

            con = new OleDbConnection(connection);
            dsCommand = new OleDbCommand("RawMaterialStatusOnDateCostAll");
            dsCommand.Connection = con;

            try
            {
                con.Open();

                dsCommand.CommandType = CommandType.StoredProcedure;

                dsCommand.Parameters.Add(new OleDbParameter("@Start_Date", OleDbType.VarChar, 50, "Start_Date"));
                dsCommand.Parameters.Add(new OleDbParameter("@End_Date", OleDbType.VarChar, 50, "End_Date"));

                dsCommand.Parameters["@Start_Date"].Value = start_Date;
                dsCommand.Parameters["@End_Date"].Value = end_Date;

                IDataReader reader = dsCommand.ExecuteReader();

                ds.Tables.Add("GoodsCurrent");
                ds.Load(reader, LoadOption.OverwriteChanges, new string[] { "GoodsCurrent" });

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
        /// Same sequence with the stored query named RawMaterialStatusOnDateQuantityAll; the
        /// command text, not this method's name, decides which query runs.
        /// </summary>
        public DataSet RawMaterialStatusOnDateQuantitytAll(string start_Date, string end_Date)
        {
            DataSet ds = new DataSet();

            con = new OleDbConnection(connection);
            dsCommand = new OleDbCommand("RawMaterialStatusOnDateQuantityAll");
            dsCommand.Connection = con;

            try
            {
                con.Open();

                dsCommand.CommandType = CommandType.StoredProcedure;

                dsCommand.Parameters.Add(new OleDbParameter("@Start_Date", OleDbType.VarChar, 50, "Start_Date"));
                dsCommand.Parameters.Add(new OleDbParameter("@End_Date", OleDbType.VarChar, 50, "End_Date"));

                dsCommand.Parameters["@Start_Date"].Value = start_Date;
                dsCommand.Parameters["@End_Date"].Value = end_Date;

                IDataReader reader = dsCommand.ExecuteReader();

                ds.Tables.Add("GoodsCurrent");
                ds.Load(reader, LoadOption.OverwriteChanges, new string[] { "GoodsCurrent" });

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
        /// Runs RawMaterialStatusOnDateCostByGoods with the date range followed by the goods id as
        /// a third positional Integer parameter.
        /// </summary>
        public DataSet RawMaterialStatusOnDateCostByGoods(string start_Date, string end_Date, int goods_ID)
        {
            DataSet ds = new DataSet();

            con = new OleDbConnection(connection);
            dsCommand = new OleDbCommand("RawMaterialStatusOnDateCostByGoods");
            dsCommand.Connection = con;

            try
            {
                con.Open();
                
                dsCommand.CommandType = CommandType.StoredProcedure;
                
                dsCommand.Parameters.Add(new OleDbParameter("@Start_Date", OleDbType.VarChar, 50, "Start_Date"));
                dsCommand.Parameters.Add(new OleDbParameter("@End_Date", OleDbType.VarChar, 50, "End_Date"));
                // Added third, so it binds to the query's third declared parameter; moving this
                // line would shift the values the query receives.
                dsCommand.Parameters.Add(new OleDbParameter("@Goods_ID", OleDbType.Integer, 0, "Goods_ID"));

                dsCommand.Parameters["@Start_Date"].Value = start_Date;
                dsCommand.Parameters["@End_Date"].Value = end_Date;
                dsCommand.Parameters["@Goods_ID"].Value = goods_ID;
                
                IDataReader reader = dsCommand.ExecuteReader();
                
                ds.Tables.Add("GoodsCurrent");
                ds.Load(reader, LoadOption.OverwriteChanges, new string[] { "GoodsCurrent" }); 
                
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
        /// Runs RawMaterialStatusOnDateByRM with start date, end date and goods id, in that
        /// positional order.
        /// </summary>
        public DataSet RawMaterialStatusOnDateByRM(string start_Date, string end_Date, int goods_ID)
        {
            DataSet ds = new DataSet();

            con = new OleDbConnection(connection);
            dsCommand = new OleDbCommand("RawMaterialStatusOnDateByRM");
            dsCommand.Connection = con;

            try
            {
                con.Open();

                dsCommand.CommandType = CommandType.StoredProcedure;

                dsCommand.Parameters.Add(new OleDbParameter("@Start_Date", OleDbType.VarChar,50, "Start_Date"));
                dsCommand.Parameters.Add(new OleDbParameter("@End_Date", OleDbType.VarChar,50, "End_Date"));
                dsCommand.Parameters.Add(new OleDbParameter("@Goods_ID",OleDbType.Integer,0,"Goods_ID"));

                dsCommand.Parameters["@Start_Date"].Value = start_Date;
                dsCommand.Parameters["@End_Date"].Value = end_Date;
                dsCommand.Parameters["@Goods_ID"].Value = goods_ID;
              
                IDataReader reader = dsCommand.ExecuteReader();

                ds.Tables.Add("GoodsCurrent");
                ds.Load(reader, LoadOption.OverwriteChanges, new string[] { "GoodsCurrent" });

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
        /// Runs the stored query RMAggRMCostOnDateNoNull, whose name differs from this method's,
        /// for the given date range.
        /// </summary>
        public DataSet RMAggCostOnDate(string start_date,string end_date)
        {
            DataSet ds = new DataSet();

            con = new OleDbConnection(connection);
            dsCommand = new OleDbCommand("RMAggRMCostOnDateNoNull");
            dsCommand.Connection = con;

            try
            {
                con.Open();
                
                dsCommand.CommandType=CommandType.StoredProcedure;
                
                // End_Date is added before Start_Date, and OLE DB binds by position, so the query
                // receives the end date as its first argument. The values below are assigned by
                // name, so swapping these two Add lines changes which date reaches which query
                // parameter.
                dsCommand.Parameters.Add(new OleDbParameter("@End_Date", OleDbType.VarChar,50, "End_Date"));
                dsCommand.Parameters.Add(new OleDbParameter("@Start_Date", OleDbType.VarChar,50, "Start_Date"));

                dsCommand.Parameters["@Start_Date"].Value=start_date;
                dsCommand.Parameters["@End_Date"].Value=end_date;

                IDataReader reader = dsCommand.ExecuteReader();
                
                ds.Tables.Add("GoodsCurrent");
                ds.Load(reader, LoadOption.OverwriteChanges, new string[] { "GoodsCurrent" }); 
                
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

      
    
    

    }
}
