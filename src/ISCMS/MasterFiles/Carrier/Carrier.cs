namespace ISCMS.MasterFiles.Carrier
{
    public class Carrier : Hasan.FormCustom
    {
    }
}
