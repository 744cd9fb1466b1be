namespace ISCMS.Invoice
{
    public class SalesInvioce : ISCMS.Main.BaseControl
    {
    }
}
