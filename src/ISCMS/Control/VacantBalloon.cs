namespace ISCMS.Control
{
    public class VacantBalloon : Pritavik.CBalloonBase
    {
        public VacantBalloon(string tag, string id)
        {
        }
    }
}
