using System;
using System.Data;
using System.Data.OleDb;

namespace ISCMS.DataAccess
{
    public class Manufacturing : Access
    {
        public DataSet GetList()
        {
            return this.Fill("select * from vAllEventList where Event_Type = 'manufacturing'", CommandType.Text);
        }

        /// <summary>
        /// The jobs that run at some time from start_Date to end_Date (yyyy-MM-dd), into table "JobByDate".
        /// </summary>
        public DataSet JobByDate(string start_Date, string end_Date)
        {
            // The where clause added by ByDate tests the stored j dates, not the widened
            // End_Date_Time.
            return this.ByDate("select j.Job_ID, j.Goods_ID, j.Unit, j.Start_Date_Time, " + End("j") + ", j.Status_ID from Job j", "JobByDate", start_Date, end_Date);
        }

        /// <summary>
        /// The phases of those jobs, into table "Job_TransactionByDate".
        /// </summary>
        public DataSet Job_TransactionByDate(string start_Date, string end_Date)
        {
            // The join to Job lets ByDate's filter on j apply here too, so phases are chosen by
            // their job's dates, not their own.
            return this.ByDate("select p.Job_Transaction_ID, p.Job_ID, p.Start_Date_Time, " + End("p") + ", p.Status_ID from Job_Transaction p join Job j on j.Job_ID = p.Job_ID", "Job_TransactionByDate", start_Date, end_Date);
        }

        /// <summary>
        /// Bars places bars by whole hours, so a job or phase shorter than an hour would have no width to show or click: it ends an hour after its start at the earliest.
        /// </summary>
        private static string End(string table)
        {
            // For example, a start of 10:00 and an end of 10:20 gives 11:00, while an end of 13:00
            // stays 13:00.
            return "max(" + table + ".End_Date_Time, datetime(" + table + ".Start_Date_Time, '+1 hour')) as End_Date_Time";
        }

        private DataSet ByDate(string select, string table, string start_Date, string end_Date)
        {
            // This keeps rows that overlap the period: those ending on or after start_Date and
            // starting on or before end_Date. Parameters bind by position, start then end. "order
            // by 1" sorts by the id column.
            DataSet ds = this.Fill(select + " where date(j.End_Date_Time) >= @Start_Date and date(j.Start_Date_Time) <= @End_Date order by 1", CommandType.Text,
                new OleDbParameter("@Start_Date", start_Date),
                new OleDbParameter("@End_Date", end_Date));
            ds.Tables[0].TableName = table;
            return ds;
        }

        /// <summary>
        /// Moves a pending job (2) into manufacturing (3), or a job in manufacturing to finished (5), on that date:
        /// its raw material follows it (2/2 to 2/3, 2/3 to 2/5), its finished goods are recorded in manufacturing (1/3)
        /// and become current (1/1); the current phase closes and the next one opens. Returns the new status.
        /// </summary>
        public int MoveJob(int job_ID, DateTime date)
        {
            // total() gives 0 rather than NULL when the job has no raw material. An unknown job_ID
            // makes Rows[0] throw.
            DataRow job = this.Fill("select j.*, (select total(t.Unit * t.Unit_Cost) from [Transaction] t where t.Job_ID = j.Job_ID and t.Is_Raw_Material) as Cost from Job j where Job_ID = ?", CommandType.Text,
                new OleDbParameter("@Job_ID", job_ID)).Tables[0].Rows[0];
            int status = Convert.ToInt32(job["Status_ID"]);
            // Any status other than 2 is treated as manufacturing and moved to 5.
            int next = status == 2 ? 3 : 5;
            double unit = Convert.ToDouble(job["Unit"]);

            // Each step opens its own connection with no enclosing transaction, so a failure part
            // way leaves the earlier steps done.
            this.Execute("update [Transaction] set Transaction_Status_ID = ? where Job_ID = ? and Is_Raw_Material and Transaction_Type_ID = 2 and Transaction_Status_ID = ?",
                new OleDbParameter("@Next", next), new OleDbParameter("@Job_ID", job_ID), new OleDbParameter("@Status", status));
            // Unit cost spreads the raw material cost over the output. For example, a cost of 300
            // over 60 units gives 5. A unit of 0 gives Infinity or NaN, not an error.
            if (next == 3)
                this.AddTransaction(Convert.ToInt32(job["Goods_ID"]), job_ID, date, unit, Convert.ToDouble(job["Cost"]) / unit, 1, 3, false);
            else
                this.Execute("update [Transaction] set Transaction_Status_ID = 1 where Job_ID = ? and not Is_Raw_Material and Transaction_Type_ID = 1 and Transaction_Status_ID = 3",
                    new OleDbParameter("@Job_ID", job_ID));

            // Read from the row loaded before any update, so this is the job's planned end. A NULL
            // end makes the cast throw.
            DateTime end = (DateTime)job["End_Date_Time"];
            this.Execute("update Job_Transaction set End_Date_Time = ? where Job_ID = ? and Status_ID = ?",
                new OleDbParameter("@End_Date_Time", date), new OleDbParameter("@Job_ID", job_ID), new OleDbParameter("@Status_ID", status));
            // A job entering manufacturing keeps its planned end when that end is later than the
            // date. Otherwise the new phase ends on the date.
            new Job().AddJobTransaction(job_ID, date, next == 3 && end > date ? end : date, next);
            // The job's status changes last, after its transactions and phases.
            this.Execute("update Job set Status_ID = ? where Job_ID = ?", new OleDbParameter("@Status_ID", next), new OleDbParameter("@Job_ID", job_ID));
            return next;
        }
    }
}
