using System;
using System.Data;
using System.Data.OleDb;

namespace ISCMS.DataAccess.Invoice
{
    public class Purchase : ISCMS.DataAccess.Access
    {
        public DataSet GetList()
        {
            return this.Fill("select * from vPurchaseInvoiceList", CommandType.Text);
        }
    }
}
