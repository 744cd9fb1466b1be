/*
 * Helpers shared by every test class. Root finds the repository folder, and Fresh builds a new
 * SQLite file from the schema script in a new temporary folder that becomes the current folder.
 * Execute and Scalar each open their own connection with the same relative connection string, so
 * they always reach the latest Fresh database. CloseModal runs an action that may open a modal
 * window and closes that window.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ISCMS;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ISCMS.Tests
{
    /// <summary>
    /// A fresh database made from data/ISCMS.sql in a folder of its own, which becomes the current folder,
    /// so that the program's connection string ("Data Source=ISCMS.db") opens it.
    /// </summary>
    public static class Database
    {
        /// <summary>
        /// Climbs from the test binary's folder until it reaches one that holds data/ISCMS.sql. If
        /// no such folder exists, GetDirectoryName eventually returns null and Path.Combine throws.
        /// </summary>
        public static string Root
        {
            get
            {
                string root = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(root, "data", "ISCMS.sql")))
                    root = Path.GetDirectoryName(root);
                return root;
            }
        }

        public static string Fresh(string sql = "")
        {
            string root = Root;
            // The GUID in "N" format is 32 hex digits without hyphens, so every call gets a folder
            // of its own. Earlier folders are left in place.
            string folder = Path.Combine(Path.GetTempPath(), "iscms-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // This must come before Execute, because the relative "ISCMS.db" is created and opened
            // in the current folder.
            Environment.CurrentDirectory = folder;
            // The schema script and the extra SQL run as one command text; the default empty
            // string runs the schema alone.
            Execute(File.ReadAllText(Path.Combine(root, "data", "ISCMS.sql")) + sql);
            // Clears the dataset cached from an earlier database. MainFormTests expects a new
            // MainForm to fill it again.
            Base.dsData = null;
            return folder;
        }

        public static void Execute(string sql)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=ISCMS.db"))
            {
                connection.Open();
                using (SqliteCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    command.ExecuteNonQuery();
                }
            }
        }

        public static object Scalar(string sql)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=ISCMS.db"))
            {
                connection.Open();
                using (SqliteCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    // Returns the first column of the first row. Integers come back as long and
                    // text as string, which is why the asserts compare against 0L or string
                    // values.
                    return command.ExecuteScalar();
                }
            }
        }

        /// <summary>
        /// Runs the action and closes the first modal window (dialog or message) it shows; returns that window.
        /// </summary>
        public static Form CloseModal(Action action)
        {
            Form shown = null;
            // A Windows Forms timer ticks through the message loop, and a modal window pumps its
            // own loop, so ticks still fire while the action is blocked in it.
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    // Polls every 50 ms for the first open form whose Modal is true.
                    Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (modal != null)
                    {
                        // Stopping first keeps later ticks from closing a second modal window.
                        timer.Stop();
                        shown = modal;
                        // Closing the window ends its modal loop, so the action can return.
                        modal.Close();
                    }
                };
                // The timer starts before the action because the action does not return while the
                // modal window is open.
                timer.Start();
                action();
            }
            // This is null when the action showed no modal window.
            return shown;
        }
    }
}
