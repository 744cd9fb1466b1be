/*
 * Event is a BaseVisibility constructed with the fixed arguments true, 1 and 0.
 */
namespace ISCMS.Manufacturing
{
    public class Event : ISCMS.Main.BaseVisibility
    {
        public Event() : base(true, 1, 0)
        {
        }
    }
}
