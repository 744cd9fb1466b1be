/*
 * Supplies the warehouse views. GetList keeps the outbound rows of vAllEventList. The period
 * reports pass a query name and start and end date strings, some with a goods key, to the
 * inherited FillPeriod. GetKagiList reads one finished good's rows from the Transaction table.
 */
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
            DataSet ds = this.FillPeriod("FinishedGoodsStatusOnDate", start_Date, end_Date);
            // The first table is renamed GoodsCurrent so it can be reached by that name.
            ds.Tables[0].TableName = "GoodsCurrent";
            return ds;
        }

        public DataSet FGAggCostOnDate(string start_Date, string end_Date)
        {
            return this.FillPeriod("FGAggCostOnDate", start_Date, end_Date);
        }

        public DataSet FinishedGoodsStatusOnDateByRM(string start_Date, string end_Date, int goods_ID)
        {
            return this.FillPeriod("FinishedGoodsStatusOnDateByRM", start_Date, end_Date, goods_ID);
        }

        public DataSet FinishedGoodsStatusOnDateCostAll(string start_Date, string end_Date)
        {
            return this.FillPeriod("FinishedGoodsStatusOnDateCostAll", start_Date, end_Date);
        }

        public DataSet FinishedGoodsStatusOnDateCostByGoods(string start_Date, string end_Date, int goods_ID)
        {
            return this.FillPeriod("FinishedGoodsStatusOnDateCostByGoods", start_Date, end_Date, goods_ID);
        }

        public DataSet FinishedGoodsStatusOnDateQuantitytAll(string start_Date, string end_Date)
        {
            return this.FillPeriod("FinishedGoodsStatusOnDateQuantityAll", start_Date, end_Date);
        }

        public DataSet GetKagiList(int goods_ID)
        {
            // Transaction is bracketed as a reserved word. NOT Is_Raw_Material keeps finished
            // goods only, and the goods key binds to the single placeholder.
            return this.Fill("SELECT Goods_ID, Unit, Unit_Cost, Date, Transaction_Status_ID, Transaction_Type_ID FROM [Transaction] WHERE NOT Is_Raw_Material AND Goods_ID = ?", CommandType.Text, new OleDbParameter("@Goods_ID", goods_ID));
        }
    }
}
