namespace ISCMS.MasterFiles.Employee
{
    public class List : ISCMS.Main.List
    {
    }
}
