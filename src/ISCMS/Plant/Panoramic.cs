/*
 * A BaseVisibility screen built with false, 1 and 1, adding nothing.
 */
namespace ISCMS.Plant
{
    public class Panoramic : ISCMS.Main.BaseVisibility
    {
        public Panoramic() : base(false, 1, 1)
        {
        }
    }
}
