/*
 * Holds the three label and text box pairs shared by the simple record dialogs. A subclass renames
 * the labels in its own InitializeComponent, which runs after this one because the base
 * constructor runs first.
 */
using System.Data;
using System.Windows.Forms;

namespace ISCMS.MasterFiles
{
    /// <summary>
    /// Base of the record dialogs whose record is its key, a name and two texts (carrier, client, supplier,
    /// transporter, employee; goods adds its unit and kind): each sets the labels and saves through its table.
    /// </summary>
    public class NamedRecord : ISCMS.MasterFiles.Record
    {
        protected Label label1;
        protected Label label2;
        protected Label label3;
        protected TextBox textBox1;
        protected TextBox textBox2;
        protected TextBox textBox3;

        public NamedRecord()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Shows a record whose columns are its key, then the three texts; gives its row.
        /// </summary>
        protected DataRow ShowRow(DataSet record)
        {
            // Column 0, the key, is skipped. A missing row throws, and DBNull columns show as
            // empty text.
            DataRow row = record.Tables[0].Rows[0];
            this.textBox1.Text = row[1].ToString();
            this.textBox2.Text = row[2].ToString();
            this.textBox3.Text = row[3].ToString();
            return row;
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.Text = "Name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.Text = "Address";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.Text = "Email";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(130, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(222, 21);
            this.textBox1.TabIndex = 0;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(130, 39);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(222, 21);
            this.textBox2.TabIndex = 1;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(130, 66);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(222, 21);
            this.textBox3.TabIndex = 2;
            // 
            // NamedRecord
            // 
            this.ClientSize = new System.Drawing.Size(364, 139);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox3);
            this.Name = "NamedRecord";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
