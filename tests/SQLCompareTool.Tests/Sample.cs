/*
 * Shared helpers for the test classes. It holds the connection details, builders for selected
 * servers, one reused main window, and reflection access to the private fields and methods of
 * forms. Select replaces SQLCompare.Instance.userSQLServers, the list the compare and dependency
 * windows read, so each test sets it before building a window. Test parallelization is off for the
 * assembly, because every test shares this window and those static lists.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SQLCompareTool;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SQLCompareTool.Tests
{
    /// <summary>
    /// The SQL Server stand-in that tests/run.sh starts with stubs/SqlServer/sample.sql, and the
    /// program's own windows opened against it.
    /// </summary>
    public static class Sample
    {
        /// <summary>
        /// SqlClient reads the part after the comma as a TCP port.
        /// </summary>
        public const string Instance = "localhost,14330";
        public const string Login = "compare_user";
        public const string Password = "Compare#2026";

        /// <summary>
        /// Every server gets the shared login and password whatever its authentication type, and
        /// query stays null unless given.
        /// </summary>
        public static UserSQLServers Server(string database, int authenticationType = 0, string query = null)
        {
            return new UserSQLServers { SQLInstance = Instance, Database = database, AuthenticationType = authenticationType, Login = Login, Password = Password, Query = query };
        }

        /// <summary>Sets the selected servers the way the Servers window does.</summary>
        public static void Select(params UserSQLServers[] servers)
        {
            SQLCompare.Instance.userSQLServers.Clear();
            SQLCompare.Instance.userSQLServers.AddRange(servers);
        }

        /// <summary>
        /// One main window kept across tests, rebuilt only once it has been disposed.
        /// </summary>
        static MainForm mainForm;

        /// <summary>The main window, shown and active as when a user works in it.</summary>
        public static MainForm MainForm()
        {
            if (mainForm == null || mainForm.IsDisposed)
            {
                mainForm = new MainForm();
                mainForm.Show();
            }
            // Closes every child except the Servers window, so each test starts with only that
            // list open. MdiChildren returns a fresh array, so closing children does not disturb
            // the loop.
            foreach (Form child in mainForm.MdiChildren.Where(c => !(c is Servers))) child.Close();
            mainForm.Activate();
            // Pumps messages until some form is active, giving up after 100 rounds of 20 ms, about
            // two seconds.
            for (int i = 0; i < 100 && Form.ActiveForm == null; i++) { Application.DoEvents(); Thread.Sleep(20); }
            return mainForm;
        }

        public static T Field<T>(object owner, string name)
        {
            // GetField returns null for an unknown name, so a misspelt field ends here in a
            // NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void Invoke(object owner, string method, params object[] args)
        {
            // GetMethod throws AmbiguousMatchException if the name has overloads, and arguments
            // are passed as given.
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        public static T Child<T>(MainForm form) where T : Form
        {
            // Last takes the final child of that type in MdiChildren order.
            return form.MdiChildren.OfType<T>().Last();
        }

        public static string ScriptText(MainForm form)
        {
            // Single fails unless the script window holds exactly one TextBox.
            return Child<ShowTextResults>(form).Controls.OfType<TextBox>().Single().Text;
        }
    }
}
