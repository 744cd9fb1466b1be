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
        protected string connection = ConfigurationManager.ConnectionStrings["ISCMS"].ConnectionString;
        protected OleDbConnection con;
        protected OleDbCommand dsCommand;

        public DataSet LoadParameters()
        {
            DataSet ds = new DataSet();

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

        public DataSet RawMaterialSingleCurrent(int goods_ID, string date)
        {
            return new DataSet();
        }

        public DataSet TransactionCostQuantityByDayGoods(string start_Date, string end_Date, int goods_ID)
        {
            return new DataSet();
        }

        public DataSet TransactionCostQuatityByDay(string start_Date, string end_Date)
        {
            return new DataSet();
        }
    }
}
