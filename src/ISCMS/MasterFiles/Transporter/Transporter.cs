/*
 * Dialog for one transporter. It loads by key and saves textBox1 to textBox3 as an insert when Tag
 * is null, or otherwise as an update of ID. Unlike the supplier dialog, it does not reload
 * Base.dsData after saving.
 */
namespace ISCMS.MasterFiles.Transporter
{
    public class Transporter : ISCMS.MasterFiles.NamedRecord
    {
        public Transporter()
        {
            this.InitializeComponent();
        }

        protected override void ShowRecord()
        {
            this.ShowRow(new ISCMS.DataAccess.Transporter().GetRecord(this.ID));
        }

        protected override void SaveRecord()
        {
            ISCMS.DataAccess.Transporter transporter = new ISCMS.DataAccess.Transporter();
            if (this.Tag == null)
                transporter.Insert(Value(this.textBox1), Value(this.textBox2), Value(this.textBox3));
            else
                transporter.Update(this.ID, Value(this.textBox1), Value(this.textBox2), Value(this.textBox3));
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Text = "Transporter Name";
            // 
            // Transporter
            // 
            this.Name = "Transporter";
            this.Text = "Transporter";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
