namespace ISCMS.Order.Control
{
    /// <summary>
    /// A row of the list (docked at the top by the list's designer code).
    /// </summary>
    public class SalesItem : ISCMS.Main.Item
    {
    }
}
