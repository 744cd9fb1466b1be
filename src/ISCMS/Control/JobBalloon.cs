namespace ISCMS.Control
{
    public class JobBalloon : Pritavik.CBalloonBase
    {
        public JobBalloon(int job_ID, int job_Transaction_ID, bool is_Final_Job_Status, System.Drawing.Color color)
        {
        }
    }
}
