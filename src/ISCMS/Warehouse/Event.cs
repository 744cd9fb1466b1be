/*
 * A BaseVisibility screen built with true, 2 and 0, adding nothing.
 */
namespace ISCMS.Warehouse
{
    public class Event : ISCMS.Main.BaseVisibility
    {
        public Event() : base(true, 2, 0)
        {
        }
    }
}
