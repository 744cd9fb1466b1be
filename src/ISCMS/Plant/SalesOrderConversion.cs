namespace ISCMS.Plant
{
    public class SalesOrderConversion : ISCMS.Main.BaseControl
    {
    }
}
