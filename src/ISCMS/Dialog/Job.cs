/*
 * The constructor binds the finished goods and raw material lists to Transaction.GoodsView and
 * sets both dates to today. A Tag read at load turns the form into a read-only view of that job
 * through DataAccess.Job.GetJob. Save writes, in order, the job with status 2 (Pending in
 * Balloon.Job_Status), its first phase, and a raw material transaction. The phase and the
 * transaction use the new job's key, taken from LastJobID.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ISCMS.Dialog
{
    /// <summary>
    /// A manufacturing job: finished goods and units from raw material and units, start to end.
    /// Save adds the job (pending), its first phase and the raw material reserved for it;
    /// with a job's key in Tag it shows that job.
    /// </summary>
    public class Job : Hasan.FormCustom
    {
        private System.Windows.Forms.Label lblFinishedGoods;
        private System.Windows.Forms.ComboBox finishedGoods;
        private System.Windows.Forms.Label lblFinishedUnit;
        private System.Windows.Forms.NumericUpDown finishedUnit;
        private System.Windows.Forms.Label lblRawMaterial;
        private System.Windows.Forms.ComboBox rawMaterial;
        private System.Windows.Forms.Label lblRawUnit;
        private System.Windows.Forms.NumericUpDown rawUnit;
        private System.Windows.Forms.Label lblUnitCost;
        private System.Windows.Forms.NumericUpDown unitCost;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.DateTimePicker start;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.DateTimePicker end;
        private System.Windows.Forms.Button save;
        private System.Windows.Forms.Button cancel;

        public Job()
        {
            this.InitializeComponent();
            this.finishedGoods.DataSource = Transaction.GoodsView(false);
            this.rawMaterial.DataSource = Transaction.GoodsView(true);
            // DateTime.Today has no time part, so both pickers start at midnight of the current
            // day.
            this.start.Value = this.end.Value = DateTime.Today;
        }

        private void InitializeComponent()
        {
            this.lblFinishedGoods = new System.Windows.Forms.Label();
            this.finishedGoods = new System.Windows.Forms.ComboBox();
            this.lblFinishedUnit = new System.Windows.Forms.Label();
            this.finishedUnit = new System.Windows.Forms.NumericUpDown();
            this.lblRawMaterial = new System.Windows.Forms.Label();
            this.rawMaterial = new System.Windows.Forms.ComboBox();
            this.lblRawUnit = new System.Windows.Forms.Label();
            this.rawUnit = new System.Windows.Forms.NumericUpDown();
            this.lblUnitCost = new System.Windows.Forms.Label();
            this.unitCost = new System.Windows.Forms.NumericUpDown();
            this.lblStart = new System.Windows.Forms.Label();
            this.start = new System.Windows.Forms.DateTimePicker();
            this.lblEnd = new System.Windows.Forms.Label();
            this.end = new System.Windows.Forms.DateTimePicker();
            this.save = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.finishedUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rawUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitCost)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFinishedGoods
            // 
            this.lblFinishedGoods.Location = new System.Drawing.Point(20, 20);
            this.lblFinishedGoods.Name = "lblFinishedGoods";
            this.lblFinishedGoods.Size = new System.Drawing.Size(110, 20);
            this.lblFinishedGoods.Text = "Finished Goods";
            // 
            // finishedGoods
            // 
            this.finishedGoods.DisplayMember = "Name";
            this.finishedGoods.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.finishedGoods.Location = new System.Drawing.Point(130, 17);
            this.finishedGoods.Name = "finishedGoods";
            this.finishedGoods.Size = new System.Drawing.Size(180, 21);
            this.finishedGoods.TabIndex = 0;
            this.finishedGoods.ValueMember = "Goods_ID";
            // 
            // lblFinishedUnit
            // 
            this.lblFinishedUnit.Location = new System.Drawing.Point(20, 50);
            this.lblFinishedUnit.Name = "lblFinishedUnit";
            this.lblFinishedUnit.Size = new System.Drawing.Size(110, 20);
            this.lblFinishedUnit.Text = "Units";
            // 
            // finishedUnit
            // 
            this.finishedUnit.DecimalPlaces = 2;
            this.finishedUnit.Location = new System.Drawing.Point(130, 47);
            this.finishedUnit.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.finishedUnit.Name = "finishedUnit";
            this.finishedUnit.Size = new System.Drawing.Size(100, 21);
            this.finishedUnit.TabIndex = 1;
            // 
            // lblRawMaterial
            // 
            this.lblRawMaterial.Location = new System.Drawing.Point(20, 80);
            this.lblRawMaterial.Name = "lblRawMaterial";
            this.lblRawMaterial.Size = new System.Drawing.Size(110, 20);
            this.lblRawMaterial.Text = "Raw Material";
            // 
            // rawMaterial
            // 
            this.rawMaterial.DisplayMember = "Name";
            this.rawMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rawMaterial.Location = new System.Drawing.Point(130, 77);
            this.rawMaterial.Name = "rawMaterial";
            this.rawMaterial.Size = new System.Drawing.Size(180, 21);
            this.rawMaterial.TabIndex = 2;
            this.rawMaterial.ValueMember = "Goods_ID";
            // 
            // lblRawUnit
            // 
            this.lblRawUnit.Location = new System.Drawing.Point(20, 110);
            this.lblRawUnit.Name = "lblRawUnit";
            this.lblRawUnit.Size = new System.Drawing.Size(110, 20);
            this.lblRawUnit.Text = "Units";
            // 
            // rawUnit
            // 
            this.rawUnit.DecimalPlaces = 2;
            this.rawUnit.Location = new System.Drawing.Point(130, 107);
            this.rawUnit.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.rawUnit.Name = "rawUnit";
            this.rawUnit.Size = new System.Drawing.Size(100, 21);
            this.rawUnit.TabIndex = 3;
            // 
            // lblUnitCost
            // 
            this.lblUnitCost.Location = new System.Drawing.Point(20, 140);
            this.lblUnitCost.Name = "lblUnitCost";
            this.lblUnitCost.Size = new System.Drawing.Size(110, 20);
            this.lblUnitCost.Text = "Unit Cost";
            // 
            // unitCost
            // 
            this.unitCost.DecimalPlaces = 2;
            this.unitCost.Location = new System.Drawing.Point(130, 137);
            this.unitCost.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.unitCost.Name = "unitCost";
            this.unitCost.Size = new System.Drawing.Size(100, 21);
            this.unitCost.TabIndex = 4;
            // 
            // lblStart
            // 
            this.lblStart.Location = new System.Drawing.Point(20, 170);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(110, 20);
            this.lblStart.Text = "Start";
            // 
            // start
            // 
            this.start.CustomFormat = "yyyy-MM-dd HH:mm";
            this.start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.start.Location = new System.Drawing.Point(130, 167);
            this.start.Name = "start";
            this.start.Size = new System.Drawing.Size(180, 21);
            this.start.TabIndex = 5;
            // 
            // lblEnd
            // 
            this.lblEnd.Location = new System.Drawing.Point(20, 200);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(110, 20);
            this.lblEnd.Text = "End";
            // 
            // end
            // 
            this.end.CustomFormat = "yyyy-MM-dd HH:mm";
            this.end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.end.Location = new System.Drawing.Point(130, 197);
            this.end.Name = "end";
            this.end.Size = new System.Drawing.Size(180, 21);
            this.end.TabIndex = 6;
            // 
            // save
            // 
            this.save.Location = new System.Drawing.Point(130, 235);
            this.save.Name = "save";
            this.save.Size = new System.Drawing.Size(85, 25);
            this.save.TabIndex = 7;
            this.save.Text = "Save";
            this.save.Click += new System.EventHandler(this.save_Click);
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(225, 235);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(85, 25);
            this.cancel.TabIndex = 8;
            this.cancel.Text = "Cancel";
            // 
            // Job
            // 
            this.AcceptButton = this.save;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(335, 280);
            this.Controls.Add(this.lblFinishedGoods);
            this.Controls.Add(this.finishedGoods);
            this.Controls.Add(this.lblFinishedUnit);
            this.Controls.Add(this.finishedUnit);
            this.Controls.Add(this.lblRawMaterial);
            this.Controls.Add(this.rawMaterial);
            this.Controls.Add(this.lblRawUnit);
            this.Controls.Add(this.rawUnit);
            this.Controls.Add(this.lblUnitCost);
            this.Controls.Add(this.unitCost);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.start);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.end);
            this.Controls.Add(this.save);
            this.Controls.Add(this.cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Job";
            this.Text = "Job";
            this.Load += new System.EventHandler(this.Job_Load);
            ((System.ComponentModel.ISupportInitialize)(this.finishedUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rawUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitCost)).EndInit();
            this.ResumeLayout(false);
        }

        private void Job_Load(object sender, EventArgs e)
        {
            // Without a Tag the form stays blank for a new job.
            if (this.Tag == null)
                return;
            DataRow job = new DataAccess.Job().GetJob(Convert.ToInt32(this.Tag)).Tables[0].Rows[0];
            this.Text = "Job " + job["Job_ID"];
            this.finishedGoods.SelectedValue = job["Goods_ID"];
            this.finishedUnit.Value = Convert.ToDecimal(job["Unit"]);
            this.rawMaterial.SelectedValue = job["Raw_Goods_ID"];
            // Null raw units or cost show as 0, so Value never receives DBNull.
            this.rawUnit.Value = Convert.ToDecimal(job["Raw_Unit"] == DBNull.Value ? 0 : job["Raw_Unit"]);
            this.unitCost.Value = Convert.ToDecimal(job["Raw_Unit_Cost"] == DBNull.Value ? 0 : job["Raw_Unit_Cost"]);
            this.start.Value = (DateTime)job["Start_Date_Time"];
            this.end.Value = (DateTime)job["End_Date_Time"];
            // Every non-label control is disabled except Cancel, which is the only way left to
            // close the view.
            foreach (System.Windows.Forms.Control control in this.Controls)
                if (!(control is Label))
                    control.Enabled = control == this.cancel;
            this.save.Visible = false;
        }

        private void save_Click(object sender, EventArgs e)
        {
            DataAccess.Job job = new DataAccess.Job();
            try
            {
                // This is checked before anything is written, so a missing raw material adds no
                // job row.
                if (this.rawMaterial.SelectedValue == null)
                    throw new ApplicationException("Data error: NOT NULL constraint failed: Transaction.Goods_ID");
                job.AddJob(this.finishedGoods.SelectedValue, (double)this.finishedUnit.Value, this.start.Value, this.end.Value, 2);
                // LastJobID must follow AddJob directly, since both the phase and the raw material
                // transaction take the key it returns.
                int job_ID = job.LastJobID();
                job.AddJobTransaction(job_ID, this.start.Value, this.end.Value, 2);
                job.AddTransaction(this.rawMaterial.SelectedValue, job_ID, this.start.Value, (double)this.rawUnit.Value, (double)this.unitCost.Value, (int)Transaction.Transactions.Kill_Stock, (int)Transaction.Areas.In_Transit, true);
                // Setting DialogResult closes the dialog when it is shown modally.
                this.DialogResult = DialogResult.OK;
            }
            catch (ApplicationException ex)
            {
                // Only ApplicationException is caught here; the dialog stays open with the message
                // so the entry can be corrected.
                MessageBox.Show(ex.Message, this.Text);
            }
        }
    }
}
