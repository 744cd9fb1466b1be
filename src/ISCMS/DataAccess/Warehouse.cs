using System;
using System.Data;
using System.Data.OleDb;

namespace ISCMS.DataAccess
{
    public class Warehouse : Access
    {
        public DataSet GetList()
        {
            return this.Fill("select * from vAllEventList where Event_Type = 'outbound'", CommandType.Text);
        }

        public DataSet FinishedGoodsStatusOnDate(string start_Date, string end_Date)
        {
            DataSet ds = this.Fill("FinishedGoodsStatusOnDate", CommandType.StoredProcedure,
                new OleDbParameter("@Start_Date", start_Date),
                new OleDbParameter("@End_Date", end_Date));
            ds.Tables[0].TableName = "GoodsCurrent";
            return ds;
        }

        public DataSet FGAggCostOnDate(string start_Date, string end_Date)
        {
            return new DataSet();
        }

        public DataSet FinishedGoodsStatusOnDateByRM(string start_Date, string end_Date, int goods_ID)
        {
            return new DataSet();
        }

        public DataSet FinishedGoodsStatusOnDateCostAll(string start_Date, string end_Date)
        {
            return new DataSet();
        }

        public DataSet FinishedGoodsStatusOnDateCostByGoods(string start_Date, string end_Date, int goods_ID)
        {
            return new DataSet();
        }

        public DataSet FinishedGoodsStatusOnDateQuantitytAll(string start_Date, string end_Date)
        {
            return new DataSet();
        }

        public DataSet GetKagiList(int goods_ID)
        {
            return new DataSet();
        }
    }
}
