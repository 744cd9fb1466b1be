/*
 * Edits one client through the shared NamedRecord text boxes, inserting when Tag is null and
 * updating row ID otherwise.
 */
namespace ISCMS.MasterFiles.Client
{
    public class Client : ISCMS.MasterFiles.NamedRecord
    {
        public Client()
        {
            this.InitializeComponent();
        }

        protected override void ShowRecord()
        {
            this.ShowRow(new ISCMS.DataAccess.Client().GetRecord(this.ID));
        }

        protected override void SaveRecord()
        {
            ISCMS.DataAccess.Client client = new ISCMS.DataAccess.Client();
            if (this.Tag == null)
                client.Insert(Value(this.textBox1), Value(this.textBox2), Value(this.textBox3));
            else
                client.Update(this.ID, Value(this.textBox1), Value(this.textBox2), Value(this.textBox3));
            // Reloads the shared Base.dsData after every save, so later reads of the cached tables
            // see the saved client.
            Base.dsData = new ISCMS.DataAccess.Access().LoadParameters();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Text = "Client Name";
            // 
            // Client
            // 
            this.Name = "Client";
            this.Text = "Client";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
