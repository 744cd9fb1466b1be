namespace ISCMS.MasterFiles.Employee
{
    public class Employee : Hasan.FormCustom
    {
    }
}
