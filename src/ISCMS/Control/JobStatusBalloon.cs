/*
 * ShowBox reads the job's status from MainForm.data and opens the balloon only for status 2 or 3,
 * switching Bars hover off first. Yes calls DataAccess.Manufacturing.MoveJob with the current
 * time, closes the balloon, then reloads through the main form's base view. OnClosed turns hover
 * back on however the balloon closes.
 */
using System;
using System.Data;
using System.Drawing;
using Pritavik;

namespace ISCMS.Control
{
    /// <summary>
    /// Asks to move a job to its next phase (pending to in manufacturing, in manufacturing to finished),
    /// moves it, and loads the view again. Hover balloons stay off while it is open.
    /// </summary>
    public class JobStatusBalloon : Balloon
    {
        private System.Windows.Forms.Button Yes;
        private System.Windows.Forms.Button No;
        int job_ID;
        MainForm mainForm;

        public JobStatusBalloon(int job_ID, int status_ID, MainForm mainForm)
        {
            InitializeComponent();
            this.job_ID = job_ID;
            this.mainForm = mainForm;
            SetHeader("Job " + job_ID, Color.SteelBlue);
            // The next phase is 3 after 2 and 5 after 3; the third row has an empty caption so the
            // question stands alone.
            SetLines("Now", Job_Status[status_ID], "Next", Job_Status[status_ID == 2 ? 3 : 5], "", "Move the job to its next phase?");
        }

        public static void ShowBox(Bars.Bar bar, Point point, MainForm mainForm)
        {
            int status = Convert.ToInt32(MainForm.data.Tables["JobByDate"].Select("Job_ID = " + bar.ID)[0]["Status_ID"]);
            // Any other status, Finished included, gets a short message at the click point
            // instead.
            if (status != 2 && status != 3)
            {
                CMessageBoxSmall.ShowBox("No further transition is possible", 3, point.X, point.Y);
                return;
            }
            Bars.Is_HoverEnable = false;
            JobStatusBalloon box = new JobStatusBalloon(bar.ID, status, mainForm);
            box.setBalloonPosition(mainForm, point);
            box.Show();
        }

        private void Yes_Click(object sender, EventArgs e)
        {
            new DataAccess.Manufacturing().MoveJob(job_ID, DateTime.Now);
            // Closing first runs OnClosed, so hover is enabled again before LoadB_Click rebuilds
            // the view.
            this.Close();
            ((ISCMS.Main.BaseVisibility)mainForm.FormBase).LoadB_Click(this, EventArgs.Empty);
        }

        private void No_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void OnClosed(EventArgs e)
        {
            Bars.Is_HoverEnable = true;
            base.OnClosed(e);
        }

        private void InitializeComponent()
        {
            this.Yes = new System.Windows.Forms.Button();
            this.No = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Yes
            // 
            this.Yes.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.Yes.Location = new System.Drawing.Point(165, 150);
            this.Yes.Name = "Yes";
            this.Yes.Size = new System.Drawing.Size(75, 24);
            this.Yes.TabIndex = 1;
            this.Yes.Text = "Yes";
            this.Yes.Click += new System.EventHandler(this.Yes_Click);
            // 
            // No
            // 
            this.No.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold);
            this.No.Location = new System.Drawing.Point(246, 150);
            this.No.Name = "No";
            this.No.Size = new System.Drawing.Size(75, 24);
            this.No.TabIndex = 2;
            this.No.Text = "No";
            this.No.Click += new System.EventHandler(this.No_Click);
            // 
            // JobStatusBalloon
            // 
            this.ClientSize = new System.Drawing.Size(345, 190);
            this.Controls.Add(this.Yes);
            this.Controls.Add(this.No);
            this.Name = "JobStatusBalloon";
            this.ResumeLayout(false);
        }
    }
}
