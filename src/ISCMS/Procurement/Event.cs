/*
 * A BaseVisibility screen built with true, 0 and 0, adding nothing.
 */
namespace ISCMS.Procurement
{
    public class Event : ISCMS.Main.BaseVisibility
    {
        public Event() : base(true, 0, 0)
        {
        }
    }
}
