namespace ISCMS.MasterFiles.Supplier
{
    public class Supplier : Hasan.FormCustom
    {
    }
}
