/*
 * Tests cover the setup table forms, each an editable grid with Save and Delete buttons over one
 * table. Cases cover saving added, changed and deleted rows, typing through the grid's own key
 * handling, deleting the focused row, the read-only application id, the refusal of rows without a
 * key, and Data Synchronization rebuilding a dropped table.
 */
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace EFTFPX.Tests
{
    public class TableTests : UiTest
    {
        private static void Save(Form form)
        {
            // Every save must show exactly this one message, even when nothing changed.
            Assert.Equal(new[] { "The records are saved." }, Answer(() => Click(form, "btnSave")));
        }

        [Theory]
        [InlineData("Receiver", "RECEIVER", "REC_NAME", false)]
        [InlineData("Bank Code", "BANK", "BANK_NAME", false)]
        [InlineData("Bank Account", "BANKACCOUNT", "ACC_NAME", false)]
        [InlineData("Company Profile", "COMPANY", "COMP_NAME", false)]
        [InlineData("EFT Serial No", "PRODUCT", "SERIAL_NO", true)]
        [InlineData("Application Setting", "EFTPARA", "FPX_URL", true)]
        [InlineData("Bizlink Setting", "BIZLINK", "OUT_DIR", true)]
        [InlineData("Cargo Declare Setting", "CDSPARA", "CDS_DB", true)]
        public void TableFormSavesItsRows(string caption, string table, string column, bool applicationRow)
        {
            // EFTPARA lives in the eftfpx schema; the other tables are in efttable.
            string db = table == "EFTPARA" ? "eftfpx." : "efttable.";
            // The key column is looked up so one test body serves every table, with RECEIVER for
            // Receiver, for example.
            string key = Db.Scalar("SELECT COLUMN_NAME FROM information_schema.COLUMNS WHERE TABLE_NAME = @p0 AND COLUMN_KEY = 'PRI'", table).ToString();
            Use(caption, form =>
            {
                DataTable rows = Rows(form, "gridTable");
                // Settings tables hold one row keyed by the application id 'EFTFPX'. Two saves
                // check that the second updates that row instead of adding one.
                if (applicationRow)
                {
                    // The form may already show the application row, so it is reused when present.
                    DataRow row = rows.Rows.Count > 0 ? rows.Rows[0] : rows.Rows.Add();
                    row[column] = "first";
                    Save(form);
                    row[column] = "second";
                    Save(form);
                    Assert.Equal("second", Db.Scalar("SELECT " + column + " FROM " + db + table + " WHERE " + key + " = 'EFTFPX'"));
                    return;
                }
                // This adds K1 and K2, saves, then changes K1 and deletes K2 in one further save.
                rows.Rows.Add()[key] = "K1";
                rows.Rows.Add()[key] = "K2";
                Save(form);
                Assert.Equal(2L, Db.Scalar("SELECT COUNT(*) FROM " + db + table));
                rows.Rows[0][column] = "changed";
                var grid = Grid(form, "gridTable");
                ((CurrencyManager)grid.BindingContext[grid.DataSource]).Position = 1;
                Click(form, "btnDelete");
                Save(form);
                Assert.Equal("K1 changed", Db.Scalar("SELECT GROUP_CONCAT(" + key + ", ' ', " + column + ") FROM " + db + table));
            });
        }

        /// <summary>Types each text into the grid's current cell, and presses each key, as the keyboard does.</summary>
        private static void Type(DataGridView grid, params object[] input)
        {
            // ProcessDialogKey is protected, so it is called through reflection to pass Tab and
            // Enter through the grid's own key handling.
            MethodInfo press = typeof(DataGridView).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (object x in input)
            {
                if (x is Keys)
                    press.Invoke(grid, new[] { x });
                else
                {
                    // Opening the editor with its text selected lets the assigned text replace the
                    // cell's value.
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = (string)x;
                }
                // This lets the grid handle queued messages before the next input.
                Application.DoEvents();
            }
        }

        [Fact]
        public void TableFormKeepsWhatIsTypedIntoItsGrid()
        {
            Db.Scalar("INSERT INTO efttable.BANK VALUES ('BOC', 'Bank of China'), ('HSBC', 'HSBC Ltd')");
            Form form = Open("Bank Code");
            var grid = Grid(form, "gridTable");
            foreach (string bank in new[] { "SCB", "MBB", "AMB" })
            {
                // RowCount - 1 is the grid's new-row line at the bottom.
                grid.CurrentCell = grid[0, grid.RowCount - 1];
                // Tab moves from the code to the name column, and Enter commits the row.
                Type(grid, bank, Keys.Tab, bank + " Bank", Keys.Enter);
            }
            // Row 1 is HSBC, seeded after BOC.
            grid.CurrentCell = grid[1, 1];
            Type(grid, "HSBC Ltd Changed", Keys.Enter);
            // Row 2 is SCB, the first bank typed, which is deleted before saving.
            grid.CurrentCell = grid[0, 2];
            Click(form, "btnDelete");
            Save(form);
            // A second save with nothing changed must neither fail nor duplicate rows.
            Save(form);
            Assert.Equal("AMB AMB Bank,BOC Bank of China,HSBC HSBC Ltd Changed,MBB MBB Bank",
                Db.Scalar("SELECT GROUP_CONCAT(BANK, ' ', BANK_NAME ORDER BY BANK) FROM efttable.BANK"));
        }

        [Fact]
        public void DeleteRemovesTheFocusedRowEachTime()
        {
            Db.Scalar("INSERT INTO efttable.RECEIVER VALUES ('RX01', 'One'), ('RX02', 'Two'), ('RX03', 'Three'), ('RX04', 'Four')");
            Form form = Open("Receiver");
            var grid = Grid(form, "gridTable");
            // Focus stays on row 0, so each Delete removes the row that has moved up into it:
            // RX01, RX02, then RX03.
            grid.CurrentCell = grid[1, 0];
            for (int i = 0; i < 3; i++) Click(form, "btnDelete");
            Save(form);
            Assert.Equal("RX04", Db.Scalar("SELECT GROUP_CONCAT(RECEIVER) FROM efttable.RECEIVER"));
        }

        [Fact]
        public void ApplicationIdCannotBeEditedInItsOwnSettings()
        {
            Db.Scalar("INSERT INTO efttable.PRODUCT VALUES ('EFTFPX', 'S1')");
            Use("EFT Serial No", form =>
            {
                var grid = Grid(form, "gridTable");
                // The column is found by its bound name, so the test does not rely on column
                // order.
                grid.CurrentCell = grid[grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "APPL_ID").Index, 0];
                // BeginEdit returns false on a read-only cell.
                Assert.False(grid.BeginEdit(true));
            });
        }

        [Fact]
        public void RowWithoutKeyIsRefusedWithAMessage()
        {
            Form form = Open("Bank Code");
            Rows(form, "gridTable").Rows.Add()["BANK_NAME"] = "No code";
            // The keyless row makes the save show one message naming the key column, and nothing
            // is written.
            string message = Answer(() => Click(form, "btnSave")).Single();
            Assert.Contains("BANK", message);
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM efttable.BANK"));
        }

        [Fact]
        public void DataSynchronizationBringsBackADroppedTable()
        {
            // RECEIVER keeps a row while BANK is dropped, so the sync must recreate one table
            // without emptying the other.
            Db.Scalar("INSERT INTO efttable.RECEIVER VALUES ('R1', 'Customs'); DROP TABLE efttable.BANK");
            Use("Data Synchronization", form =>
            {
                Click(form, "btnSync");
                var lines = ((ListBox)form.Controls.Find("lstStatements", true)[0]).Items.Cast<string>().ToList();
                // Only statements reported as starting with "OK" are counted.
                Assert.Equal(12, lines.Count(l => l.StartsWith("OK")));
            });
            // BANK is recreated empty, and RECEIVER keeps its one row.
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM efttable.BANK"));
            Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM efttable.RECEIVER"));
        }
    }
}
