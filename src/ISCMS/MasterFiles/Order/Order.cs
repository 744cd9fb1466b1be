namespace ISCMS.MasterFiles.Order
{
    public class Order : Hasan.FormCustom
    {
    }
}
