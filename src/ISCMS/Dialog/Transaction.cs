namespace ISCMS.Dialog
{
    public class Transaction : Hasan.FormCustom
    {
        public enum Transactions { Receive = 1, Kill_Stock = 2 }

        public enum Areas { General_Inventory = 1, In_Transit = 2, Sales = 4, Waste = 6 }

        public Transaction(MainForm mf, int area, int transaction, bool isRawMaterial, bool isEdit, int id)
        {
        }
    }
}
