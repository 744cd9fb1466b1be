namespace ISCMS.Invoice
{
    public class PurchaseInvoice : ISCMS.Main.BaseControl
    {
    }
}
