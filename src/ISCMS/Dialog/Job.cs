namespace ISCMS.Dialog
{
    public class Job : Hasan.FormCustom
    {
    }
}
