/*
 * Dialog for one supplier. It loads the supplier by key and saves the three text boxes as an
 * insert or an update, then reloads Base.dsData so lists bound to it include the change.
 */
namespace ISCMS.MasterFiles.Supplier
{
    public class Supplier : ISCMS.MasterFiles.NamedRecord
    {
        public Supplier()
        {
            this.InitializeComponent();
        }

        protected override void ShowRecord()
        {
            this.ShowRow(new ISCMS.DataAccess.Supplier().GetRecord(this.ID));
        }

        protected override void SaveRecord()
        {
            ISCMS.DataAccess.Supplier supplier = new ISCMS.DataAccess.Supplier();
            if (this.Tag == null)
                supplier.Insert(Value(this.textBox1), Value(this.textBox2), Value(this.textBox3));
            else
                supplier.Update(this.ID, Value(this.textBox1), Value(this.textBox2), Value(this.textBox3));
            // An exception from Insert or Update skips this reload.
            Base.dsData = new ISCMS.DataAccess.Access().LoadParameters();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Text = "Supplier Name";
            // 
            // Supplier
            // 
            this.Name = "Supplier";
            this.Text = "Supplier";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
