namespace ISCMS.MasterFiles.Goods
{
    public class Goods : Hasan.FormCustom
    {
    }
}
