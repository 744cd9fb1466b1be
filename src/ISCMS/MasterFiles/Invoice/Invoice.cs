namespace ISCMS.MasterFiles.Invoice
{
    public class Invoice : Hasan.FormCustom
    {
    }
}
