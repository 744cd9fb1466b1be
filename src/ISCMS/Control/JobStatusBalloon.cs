namespace ISCMS.Control
{
    public class JobStatusBalloon : Pritavik.CBalloonBase
    {
        public static void ShowBox(Bars.Bar bar, System.Drawing.Point point, MainForm mainForm)
        {
        }
    }
}
