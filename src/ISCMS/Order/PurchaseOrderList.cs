namespace ISCMS.Order
{
    public class PurchaseOrderList : ISCMS.Main.List
    {
    }
}
