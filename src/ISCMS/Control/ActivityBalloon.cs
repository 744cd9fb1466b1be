namespace ISCMS.Control
{
    public class ActivityBalloon : Pritavik.CBalloonBase
    {
        public ActivityBalloon(int transaction_ID, System.Drawing.Color color)
        {
        }
    }
}
