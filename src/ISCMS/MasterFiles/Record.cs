using System;
using System.Windows.Forms;

namespace ISCMS.MasterFiles
{
    /// <summary>
    /// Base of the master files' record dialogs: opened with a key in Tag it shows that record and Save
    /// updates it, without one Save inserts a new record. A save the database refuses shows its reason.
    /// </summary>
    public class Record : Hasan.FormCustom
    {
        private Panel buttonPanel;
        private Button saveButton;
        private Button cancelButton;

        public Record()
        {
            this.InitializeComponent();
        }

        protected int ID
        {
            get { return Convert.ToInt32(this.Tag); }
        }

        /// <summary>
        /// Fills the fields from the record whose key is ID.
        /// </summary>
        protected virtual void ShowRecord()
        {
        }

        /// <summary>
        /// Inserts the fields as a new record (Tag null), or updates record ID.
        /// </summary>
        protected virtual void SaveRecord()
        {
        }

        /// <summary>
        /// A text field's value; an empty field is saved as no value, so that a required column refuses it.
        /// </summary>
        protected static string Value(TextBox textBox)
        {
            return textBox.Text.Length == 0 ? null : textBox.Text;
        }

        private void Record_Load(object sender, EventArgs e)
        {
            if (this.Tag != null)
                this.ShowRecord();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.SaveRecord();
                this.DialogResult = DialogResult.OK;
            }
            catch (ApplicationException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void InitializeComponent()
        {
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.saveButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.saveButton);
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location = new System.Drawing.Point(0, 98);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(364, 40);
            this.buttonPanel.TabIndex = 100;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(196, 8);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 0;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(277, 8);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            // 
            // Record
            // 
            this.AcceptButton = this.saveButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(364, 138);
            this.Controls.Add(this.buttonPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Record";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Record_Load);
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
