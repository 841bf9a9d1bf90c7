/*
 * Helpers for the UI tests, which run one at a time because they share the test database and the
 * process's open forms. Db runs SQL through a fresh connection from the SystemDB connection string
 * and seeds PAYMENT, PAYITEM and cds.DECLARATION rows. UiTest empties the tables in its
 * constructor and opens the main window on first use. It drives menus and answers dialogs and
 * message boxes through a WinForms timer whose ticks run inside their modal loops, reads the
 * forms' grids, and disposes every open form at the end.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using EFTFPX.MainCenter;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EFTFPX.Tests
{
    /// <summary>SQL on the test server, values as parameters @p0, @p1, ...</summary>
    public static class Db
    {
        public static object Scalar(string sql, params object[] values)
        {
            using (var connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["SystemDB"].ConnectionString))
            {
                connection.Open();
                var cmd = new MySqlCommand(sql, connection);
                // Values bind by position: values[0] goes to @p0, so Payment's eight values fill
                // @p0 to @p7.
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                // The connection is opened for each call and disposed by the using block; INSERT
                // and DELETE statements come through here too.
                return cmd.ExecuteScalar();
            }
        }

        public static void Payment(string eftNo, string bank, string recType, decimal amount, bool sent = false, bool signed = false, string status = null)
        {
            // SEND_DATE gets a date only for a sent payment; the other columns are fixed test
            // values.
            Scalar("INSERT INTO PAYMENT (EFT_NO, OPEN_DATE, AMOUNT, BANK, BANK_ACCOUNT, VALUE_DATE, RECEIVER, REC_TYPE, SEND_CTRL, SEND_DATE, F_AGENT, SIGN_CTRL, STATUS) " +
                "VALUES (@p0, '2026-12-01', @p1, @p2, 'ACC1', '2026-12-02', 'R1', @p3, @p4, @p5, 'FA1', @p6, @p7)",
                eftNo, amount, bank, recType, sent, sent ? (object)new DateTime(2026, 12, 3) : null, signed, status);
        }

        public static void Item(string jobNo, string eftNo, decimal amount)
        {
            // REG_NO is "R" plus the job number, so job "J7" gets "RJ7", the same rule Declaration
            // uses.
            Scalar("INSERT INTO PAYITEM (JOB_NO, TYPE, CONSIGNEE, CONS_NAME, AMOUNT, REG_NO, REG_DATE, BRANCH, EFT_NO) " +
                "VALUES (@p0, 'K1', 'C1', 'Consignee One', @p1, @p2, '2026-11-30', 'HQ', @p3)", jobNo, amount, "R" + jobNo, eftNo);
        }

        public static void Declaration(string jobNo, decimal duty, string status)
        {
            // With no column list, the values must follow the table's own column order.
            Scalar("INSERT INTO cds.DECLARATION VALUES (@p0, 'K1', 'C1', 'Consignee One', @p1, @p2, '2026-11-30', @p3)", jobNo, duty, "R" + jobNo, status);
        }
    }

    /// <summary>
    /// Each test starts on emptied tables with the main window open, as the program starts, and
    /// closes every window at its end.
    /// </summary>
    public abstract class UiTest : IDisposable
    {
        /// <summary>
        /// Identifies message box windows, so Answer handles them and Use passes over them.
        /// </summary>
        private static readonly Type MessageBoxForm = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
        private EFTMainCenter main;

        protected UiTest()
        {
            // REPLACE writes the EFTPARA row whether or not it exists, and the one CDSPARA row
            // points EFTFPX at the cds schema.
            Db.Scalar("DELETE FROM PAYMENT; DELETE FROM PAYITEM; DELETE FROM cds.DECLARATION; REPLACE INTO EFTPARA (APPL_ID, SYSTEM_MODE, FPX_URL) VALUES ('EFTFPX', 'EFTFPX', NULL); " +
                "DELETE FROM efttable.BANK; DELETE FROM efttable.BANKACCOUNT; DELETE FROM efttable.RECEIVER; DELETE FROM efttable.COMPANY; " +
                "DELETE FROM efttable.BIZLINK; DELETE FROM efttable.PRODUCT; DELETE FROM efttable.CDSPARA; INSERT INTO efttable.CDSPARA VALUES ('EFTFPX', 'cds')");
        }

        /// <summary>The main window, started on first use.</summary>
        protected EFTMainCenter Main
        {
            get
            {
                // A test that only touches Db never opens a window.
                if (main == null)
                {
                    main = new EFTMainCenter();
                    main.Show();
                }
                return main;
            }
        }

        public void Dispose()
        {
            // The list is copied first because disposing a form changes Application.OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
        }

        /// <summary>Runs act, answering every message box it shows with answer; returns their texts.</summary>
        protected static List<string> Answer(Action act, DialogResult answer = DialogResult.OK)
        {
            var texts = new List<string>();
            // The timer ticks on the UI thread, so each tick runs inside the modal loop of a
            // message box that act is still waiting on.
            using (var timer = new Timer { Interval = 20 })
            {
                timer.Tick += (s, e) =>
                {
                    // A box whose DialogResult is already set is closing, so skipping it records
                    // each text only once.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType() == MessageBoxForm && f.DialogResult == DialogResult.None).ToList())
                    {
                        texts.Add((string)MessageBoxForm.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.DialogResult = answer;
                    }
                };
                timer.Start();
                act();
            }
            return texts;
        }

        /// <summary>The main window's menu item with this caption.</summary>
        protected ToolStripMenuItem MenuItem(string caption)
        {
            var items = new List<ToolStripMenuItem>(Main.Controls.OfType<MenuStrip>().Single().Items.OfType<ToolStripMenuItem>());
            // The list grows as it is walked, so submenus at every depth are appended and searched
            // too.
            for (int i = 0; i < items.Count; i++) items.AddRange(items[i].DropDownItems.OfType<ToolStripMenuItem>());
            // Throws when no item, or more than one, has the caption.
            return items.Single(m => m.Text == caption);
        }

        /// <summary>Clicks the menu item and returns the form it opened in the main window.</summary>
        protected Form Open(string caption)
        {
            MenuItem(caption).PerformClick();
            // The form the click opened is taken to be the active MDI child.
            return Main.ActiveMdiChild;
        }

        /// <summary>
        /// Clicks the menu item and runs act on the form it opens: a dialog, closed afterwards, or
        /// else the form it opened in the main window.
        /// </summary>
        protected void Use(string caption, Action<Form> act)
        {
            bool done = false;
            ExceptionDispatchInfo error = null;
            using (var timer = new Timer { Interval = 20 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.GetType() != MessageBoxForm);
                    // done stops a later tick from handling a second dialog, such as one that act
                    // itself opens.
                    if (dialog == null || done) return;
                    done = true;
                    // A throw inside a tick would surface on the message loop, so it is captured
                    // here and rethrown after the click returns, keeping its stack.
                    try { act(dialog); } catch (Exception ex) { error = ExceptionDispatchInfo.Capture(ex); }
                    dialog.Close();
                };
                timer.Start();
                // PerformClick returns only once any dialog it showed is closed, which the tick
                // does after act.
                MenuItem(caption).PerformClick();
            }
            // No modal dialog appeared, so the menu opened an MDI child and act gets that instead.
            if (!done) act(Main.ActiveMdiChild);
            if (error != null) error.Throw();
        }

        protected static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true).Single()).PerformClick();
        }

        /// <summary>The rows shown by the form's grid.</summary>
        protected static DataTable Rows(Form form, string grid = "gridListing")
        {
            object source = ((DevExpress.XtraGrid.GridControl)form.Controls.Find(grid, true).Single()).DataSource;
            // The grid may be bound to a DataTable or a DataView; any other source fails the cast.
            return source as DataTable ?? ((DataView)source).Table;
        }

        /// <summary>The grid that shows the rows of the form's grid control.</summary>
        protected static DataGridView Grid(Form form, string grid = "gridListing")
        {
            return form.Controls.Find(grid, true)[0].Controls.OfType<DataGridView>().First();
        }

        /// <summary>Clicks the tick box in the first column of the row, as the mouse does.</summary>
        protected static void ClickTick(Form form, int row)
        {
            DataGridView grid = Grid(form);
            grid.CurrentCell = grid[0, row];
            // Calls the protected handler directly as a content click on column 0, with the
            // current cell already moved to that row.
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });
        }

        /// <summary>
        /// Sets SELECT to true on each row whose trimmed column value is one of the keys, so "E1 "
        /// matches "E1"; other rows keep their value.
        /// </summary>
        protected static void Tick(DataTable rows, string column, params string[] keys)
        {
            foreach (DataRow dr in rows.Rows)
                if (keys.Contains(dr[column].ToString().Trim())) dr["SELECT"] = true;
        }
    }
}
