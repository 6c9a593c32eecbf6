/*
 * Base for database tests. The constructor gives each test its own temp folder holding a copy of
 * the built database, and resets Config's static path and session fields. Helpers run first-run
 * setup, dismiss message boxes and execute raw SQL. Tests run one at a time because they all share
 * Config's static fields.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TELMEVEL.Tests
{
    /// <summary>
    /// Each test runs on its own copy of the built empty database: Config reads _AppPath when it is
    /// constructed.
    /// </summary>
    public abstract class DatabaseTest
    {
        protected readonly string AppPath;
        /// <summary>
        /// A date a year ahead in yyyy-MM-dd form, so the setup data counts as not yet expired
        /// whenever the tests run.
        /// </summary>
        protected static readonly string Future = DateTime.Now.AddYears(1).ToString("yyyy-MM-dd");

        protected DatabaseTest()
        {
            // The GUID keeps each test's folder, and so its database, apart from every other
            // test's.
            AppPath = Path.Combine(Path.GetTempPath(), "telmevel-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(AppPath, "database"));
            string built = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "database", "POSDB.sdf");
            File.Copy(built, Path.Combine(AppPath, "database", "POSDB.sdf"));
            // This must happen before any Config is constructed, because Config reads _AppPath
            // then. Clearing the session fields stops a login from an earlier test carrying over.
            Config._AppPath = AppPath;
            Config._ENTERPRISENO = Config._WAREHOUSENO = Config._WAREHOUSENAME = Config._NAME = Config._ACCOUNT = "";
        }

        /// <summary>First-run setup from a cloud reply, then the store login of its super user.</summary>
        protected static void SetUpAndLogIn()
        {
            Config config = new Config();
            config.InsertWebENTERPRISE("E001", "Shop", Future);
            // The enterprise, user and store go in first; LocalLogin must then succeed and fill
            // the session fields.
            config.InsertWebPOSUSER("E001", Future, "Amy", "2026-01-01", "2026-01-01", "A01", 0, "pw", "amy", "0912", "1", "1", "");
            config.InsertWebWAREHOUSE("E001", "Shop", "A01");
            Assert.True(config.LocalLogin("amy", "pw") > 0);
        }

        /// <summary>Runs the action, closing each message box it shows; gives how many it showed.</summary>
        protected static int Answering(Action action)
        {
            int shown = 0;
            // A WinForms timer ticks whenever messages are pumped, and a modal message box pumps
            // them. Each tick closes and counts every open MessageBoxForm, so a blocking box hands
            // control back to the action.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm").ToList())
                {
                    shown++;
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing the timer in finally stops it even when the action throws.
                timer.Dispose();
            }
            return shown;
        }

        protected DataTable Query(string sql)
        {
            DataTable table = new DataTable();
            SqlCeConnection con = new SqlCeConnection(new Config().DB_Connection);
            con.Open();
            // SQL starting with SELECT fills the returned table. Any other SQL runs as a command
            // and gives back an empty table. The prefix check is case-sensitive.
            if (sql.StartsWith("SELECT"))
                new SqlCeDataAdapter(sql, con).Fill(table);
            else
                new SqlCeCommand(sql, con).ExecuteNonQuery();
            con.Close();
            return table;
        }
    }
}
