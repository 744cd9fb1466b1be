/*
 * Edits one goods record. Besides the three NamedRecord texts, it has a unit drop-down bound to
 * the cached Goods_Unit table and a raw-material check box, and saves both with the texts.
 */
using System.Data;
using System.Windows.Forms;

namespace ISCMS.MasterFiles.Goods
{
    public class Goods : ISCMS.MasterFiles.NamedRecord
    {
        private Label label4;
        private ComboBox unitComboBox;
        private CheckBox rawMaterialCheckBox;

        public Goods()
        {
            this.InitializeComponent();
            // Binds after InitializeComponent has set DisplayMember and ValueMember; the units are
            // those in Base.dsData when the dialog is built.
            this.unitComboBox.DataSource = Base.dsData.Tables["Goods_Unit"];
        }

        protected override void ShowRecord()
        {
            DataRow row = this.ShowRow(new ISCMS.DataAccess.Goods().GetRecord(this.ID));
            this.unitComboBox.SelectedValue = row["Goods_Unit_ID"];
            // The cast throws if Is_Raw_Material is DBNull.
            this.rawMaterialCheckBox.Checked = (bool)row["Is_Raw_Material"];
        }

        protected override void SaveRecord()
        {
            ISCMS.DataAccess.Goods goods = new ISCMS.DataAccess.Goods();
            if (this.Tag == null)
                goods.Insert(Value(this.textBox1), Value(this.textBox2), Value(this.textBox3), this.unitComboBox.SelectedValue, this.rawMaterialCheckBox.Checked);
            else
                goods.Update(this.ID, Value(this.textBox1), Value(this.textBox2), Value(this.textBox3), this.unitComboBox.SelectedValue, this.rawMaterialCheckBox.Checked);
            // Reloads Base.dsData so readers of its Goods table, such as the JobList name lookup
            // and the Invoice goods drop-down, see this change.
            Base.dsData = new ISCMS.DataAccess.Access().LoadParameters();
        }

        private void InitializeComponent()
        {
            this.label4 = new System.Windows.Forms.Label();
            this.unitComboBox = new System.Windows.Forms.ComboBox();
            this.rawMaterialCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Text = "Description";
            // 
            // label3
            // 
            this.label3.Text = "Code";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.Text = "Unit";
            // 
            // unitComboBox
            // 
            this.unitComboBox.DisplayMember = "Goods_Unit_Name";
            this.unitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.unitComboBox.Location = new System.Drawing.Point(130, 93);
            this.unitComboBox.Name = "unitComboBox";
            this.unitComboBox.Size = new System.Drawing.Size(222, 21);
            this.unitComboBox.TabIndex = 3;
            this.unitComboBox.ValueMember = "Goods_Unit_ID";
            // 
            // rawMaterialCheckBox
            // 
            this.rawMaterialCheckBox.Checked = true;
            this.rawMaterialCheckBox.Location = new System.Drawing.Point(130, 120);
            this.rawMaterialCheckBox.Name = "rawMaterialCheckBox";
            this.rawMaterialCheckBox.Size = new System.Drawing.Size(222, 21);
            this.rawMaterialCheckBox.TabIndex = 4;
            this.rawMaterialCheckBox.Text = "Raw Material";
            // 
            // Goods
            // 
            this.ClientSize = new System.Drawing.Size(364, 193);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.unitComboBox);
            this.Controls.Add(this.rawMaterialCheckBox);
            this.Name = "Goods";
            this.Text = "Goods";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
