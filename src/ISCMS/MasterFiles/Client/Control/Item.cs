namespace ISCMS.MasterFiles.Client.Control
{
    /// <summary>
    /// A row of the list (docked at the top by the list's designer code).
    /// </summary>
    public class Item : ISCMS.Main.Item
    {
    }
}
