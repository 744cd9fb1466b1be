namespace ISCMS.Main
{
    public class BaseVisibility : BaseControl
    {
        public BaseVisibility(bool is_Event, int perspective_ID, int option_ID)
        {
        }
    }
}
