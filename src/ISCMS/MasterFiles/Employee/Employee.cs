/*
 * Edits one employee: ShowRecord fills the text boxes from the employee row for ID, and SaveRecord
 * inserts when Tag is null or updates row ID. Unlike Client and Goods, it does not reload
 * Base.dsData.
 */
namespace ISCMS.MasterFiles.Employee
{
    public class Employee : ISCMS.MasterFiles.NamedRecord
    {
        public Employee()
        {
            this.InitializeComponent();
        }

        protected override void ShowRecord()
        {
            this.ShowRow(new ISCMS.DataAccess.Employee().GetRecord(this.ID));
        }

        protected override void SaveRecord()
        {
            ISCMS.DataAccess.Employee employee = new ISCMS.DataAccess.Employee();
            if (this.Tag == null)
                employee.Insert(Value(this.textBox1), Value(this.textBox2), Value(this.textBox3));
            else
                employee.Update(this.ID, Value(this.textBox1), Value(this.textBox2), Value(this.textBox3));
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Text = "Employee Name";
            // 
            // Employee
            // 
            this.Name = "Employee";
            this.Text = "Employee";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
