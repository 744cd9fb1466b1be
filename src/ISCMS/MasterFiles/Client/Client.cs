namespace ISCMS.MasterFiles.Client
{
    public class Client : Hasan.FormCustom
    {
    }
}
