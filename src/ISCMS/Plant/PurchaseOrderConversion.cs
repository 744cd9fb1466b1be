namespace ISCMS.Plant
{
    public class PurchaseOrderConversion : ISCMS.Main.BaseControl
    {
    }
}
