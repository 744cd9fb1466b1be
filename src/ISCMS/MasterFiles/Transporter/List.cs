namespace ISCMS.MasterFiles.Transporter
{
    public class List : ISCMS.Main.List
    {
    }
}
