/*
 * Edits one carrier record: ShowRecord fills the three text boxes from the carrier row for ID, and
 * SaveRecord inserts when Tag is null and otherwise updates row ID with the three texts.
 */
namespace ISCMS.MasterFiles.Carrier
{
    public class Carrier : ISCMS.MasterFiles.NamedRecord
    {
        public Carrier()
        {
            this.InitializeComponent();
        }

        protected override void ShowRecord()
        {
            this.ShowRow(new ISCMS.DataAccess.Carrier().GetRecord(this.ID));
        }

        protected override void SaveRecord()
        {
            ISCMS.DataAccess.Carrier carrier = new ISCMS.DataAccess.Carrier();
            if (this.Tag == null)
                carrier.Insert(Value(this.textBox1), Value(this.textBox2), Value(this.textBox3));
            else
                carrier.Update(this.ID, Value(this.textBox1), Value(this.textBox2), Value(this.textBox3));
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Text = "Carrier Name";
            // 
            // label2
            // 
            this.label2.Text = "Personal";
            // 
            // label3
            // 
            this.label3.Text = "Identity";
            // 
            // Carrier
            // 
            this.Name = "Carrier";
            this.Text = "Carrier";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
