namespace ISCMS.Order
{
    public class SalesOrderList : ISCMS.Main.List
    {
    }
}
