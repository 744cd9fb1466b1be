namespace ISCMS.MasterFiles.Goods
{
    public class List : ISCMS.Main.List
    {
    }
}
