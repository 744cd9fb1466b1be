namespace ISCMS.Manufacturing
{
    public class JobList : ISCMS.Main.List
    {
    }
}
