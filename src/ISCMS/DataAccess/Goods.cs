/*
 * Lists, fetches, inserts and updates rows of the Goods table through the inherited Fill and
 * Execute, binding every value as a positional OleDbParameter.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace ISCMS.DataAccess
{
    public class Goods : Access
    {
        public DataSet GetList()
        {
            return this.Fill("select * from Goods", CommandType.Text);
        }

        public DataSet GetRecord(int goods_ID)
        {
            return this.Fill("select * from Goods where Goods_ID = ?", CommandType.Text, new OleDbParameter("@Goods_ID", goods_ID));
        }

        public int Insert(string name, string description, string code, object goods_Unit_ID, bool is_Raw_Material)
        {
            // Is_Raw_Material separates raw material from finished goods, the split the balloons
            // show as RM or FG. goods_Unit_ID must hold a Goods_Unit key, since Balloon.Goods
            // looks the unit name up by it.
            return this.Execute("insert into Goods (Name, Description, Code, Goods_Unit_ID, Is_Raw_Material) values (?, ?, ?, ?, ?)",
                new OleDbParameter("@Name", name),
                new OleDbParameter("@Description", description),
                new OleDbParameter("@Code", code),
                new OleDbParameter("@Goods_Unit_ID", goods_Unit_ID),
                new OleDbParameter("@Is_Raw_Material", is_Raw_Material));
        }

        public int Update(int goods_ID, string name, string description, string code, object goods_Unit_ID, bool is_Raw_Material)
        {
            // The five set values come first, then Goods_ID for the where clause, since OLE DB
            // matches them by position.
            return this.Execute("update Goods set Name = ?, Description = ?, Code = ?, Goods_Unit_ID = ?, Is_Raw_Material = ? where Goods_ID = ?",
                new OleDbParameter("@Name", name),
                new OleDbParameter("@Description", description),
                new OleDbParameter("@Code", code),
                new OleDbParameter("@Goods_Unit_ID", goods_Unit_ID),
                new OleDbParameter("@Is_Raw_Material", is_Raw_Material),
                new OleDbParameter("@Goods_ID", goods_ID));
        }
    }
}
