/*
 * On load it finds the job in JobByDate. A final-status balloon takes its status and dates from
 * that job row, and a phase balloon takes them from its Job_TransactionByDate row. Goods and units
 * always come from the job.
 */
using System;
using System.Data;
using System.Drawing;

namespace ISCMS.Control
{
    /// <summary>
    /// Shows a job (its whole bar) or one of its phases (MainForm.data "JobByDate", "Job_TransactionByDate").
    /// </summary>
    public class JobBalloon : Balloon
    {
        int job_ID;
        int job_Transaction_ID;
        bool is_Final_Job_Status;
        Color statusColor;

        public JobBalloon(int job_ID, int job_Transaction_ID, bool is_Final_Job_Status, Color color)
        {
            this.job_ID = job_ID;
            this.job_Transaction_ID = job_Transaction_ID;
            this.is_Final_Job_Status = is_Final_Job_Status;
            statusColor = color;
            this.Load += new EventHandler(this.JobBalloon_Load);
        }

        private void JobBalloon_Load(object sender, EventArgs e)
        {
            DataRow job = MainForm.data.Tables["JobByDate"].Select("Job_ID = " + job_ID)[0];
            DataRow row = is_Final_Job_Status ? job : MainForm.data.Tables["Job_TransactionByDate"].Select("Job_Transaction_ID = " + job_Transaction_ID)[0];
            string[] goods = Goods(job["Goods_ID"], job["Unit"]);
            // Status 5 gives "Job 7: Finished" for job 7, or "Phase: Finished" for a phase.
            SetHeader((is_Final_Job_Status ? "Job " + job_ID + ": " : "Phase: ") + Job_Status[Convert.ToInt32(row["Status_ID"])], statusColor);
            SetLines("Goods", goods[0], "Unit", goods[1], "Start", Day(row["Start_Date_Time"]), "End", Day(row["End_Date_Time"]));
        }
    }
}
