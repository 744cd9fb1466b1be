/*
 * A BaseVisibility screen built with false, 2 and 0, adding nothing.
 */
namespace ISCMS.Warehouse
{
    public class Stock : ISCMS.Main.BaseVisibility
    {
        public Stock() : base(false, 2, 0)
        {
        }
    }
}
