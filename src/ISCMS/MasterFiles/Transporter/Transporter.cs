namespace ISCMS.MasterFiles.Transporter
{
    public class Transporter : Hasan.FormCustom
    {
    }
}
