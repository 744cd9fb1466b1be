namespace ISCMS.Control
{
    /// <summary>
    /// Says that nothing is recorded where the mouse is.
    /// </summary>
    public class VacantBalloon : Balloon
    {
        public VacantBalloon(string tag, string id)
        {
            SetHeader("Nothing recorded here", System.Drawing.Color.Gray);
            SetLines(tag, id);
        }
    }
}
