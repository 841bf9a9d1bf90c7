/*
 * Tests cover the main window's menu: items chosen by system mode, exit, help, and the update
 * manager. They also cover the Delete Payment list, whose grid allows one ticked row and whose
 * second grid shows the focused payment's items. Menu items are found by caption and clicked as
 * the user would, and prompts are answered through Answer.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EFTFPX.MainCenter;
using Xunit;

namespace EFTFPX.Tests
{
    public class MainWindowTests : UiTest
    {
        [Theory]
        [InlineData("EFT", true)]
        [InlineData("EFTFPX", false)]
        [InlineData(null, false)]
        public void SystemModeChoosesTheMenuItems(string mode, bool eftMode)
        {
            // No mode: the parameter table holds no rows.
            Db.Scalar(mode == null ? "DELETE FROM EFTPARA" : "UPDATE EFTPARA SET SYSTEM_MODE = @p0", mode ?? "");
            // EFT mode shows Digital Sign and Submit Message and hides FSPG  Approval. Every other
            // mode does the reverse, including a missing parameter row.
            Assert.Equal(eftMode, MenuItem("Digital Sign").Available);
            Assert.Equal(eftMode, MenuItem("Submit Message").Available);
            Assert.Equal(!eftMode, MenuItem("FSPG  Approval").Available);
        }

        [Fact]
        public void ExitApplicationClosesTheWindow()
        {
            MenuItem("Exit Application").PerformClick();
            // Exit disposes the main window.
            Assert.True(Main.IsDisposed);
        }

        [Fact]
        public void HelpWithoutTheHelpFileSaysSo()
        {
            // Without the help file the menu item only shows this message.
            Assert.Equal(new[] { "Cannot file the help file in" }, Answer(() => MenuItem("Help").PerformClick()));
        }

        [Fact]
        public void UpdateManagerStartsTheUpdaterOnYesOnly()
        {
            // The log lies in the startup folder. It is deleted first so the wait below only sees
            // this run's log.
            string log = Path.Combine(Application.StartupPath, "RAUpdate_MainShell.log");
            File.Delete(log);
            // Answering No keeps the application running; Yes closes the main window and starts
            // the updater.
            Answer(() => MenuItem("Update Manager").PerformClick(), DialogResult.No);
            Assert.False(Main.IsDisposed);
            Answer(() => MenuItem("Update Manager").PerformClick(), DialogResult.Yes);
            Assert.True(Main.IsDisposed);
            // This polls up to 100 times 100 ms, about 10 seconds, for the updater to write its
            // log.
            for (int i = 0; i < 100 && !File.Exists(log); i++) Thread.Sleep(100);
            Assert.Equal("EFTFPX", File.ReadAllText(log).Trim());
        }

        [Fact]
        public void DeletePaymentRemovesItAndUnlinksItsItems()
        {
            Db.Payment("0000001", "B1", "D", 5m);
            Db.Payment("0000002", "B1", "D", 30m);
            Db.Item("J1", "0000002", 10m);
            Db.Item("J2", "0000002", 20m);
            Form list = Open("Delete Payment");
            // Nothing is ticked yet, so deleting is refused.
            Assert.Equal(new[] { "Please select one record." }, Answer(() => Click(list, "btnAction")));
            // Row 1 is 0000002. Confirming the prompt deletes it and unlinks its two items.
            ClickTick(list, 1);
            Answer(() => Click(list, "btnAction"), DialogResult.Yes);
            Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM PAYMENT"));
            // Unlinked items get an empty EFT_NO, so none remain pointing at a payment.
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM PAYITEM WHERE EFT_NO <> ''"));
            ClickTick(list, 0);
            // After the reload the remaining row can still be ticked.
            Assert.Equal(true, Rows(list).Rows[0]["SELECT"]);
        }

        [Fact]
        public void ATickInASortedListUnticksTheRowTickedBefore()
        {
            foreach (string eftNo in new[] { "0000001", "0000002", "0000003" }) Db.Payment(eftNo, "B1", "D", 5m);
            Form list = Open("Delete Payment");
            // Sorted by EFT no descending, the grid rows read 0000003, 0000002, 0000001.
            Grid(list).Sort(Grid(list).Columns[1], ListSortDirection.Descending);
            ClickTick(list, 0);
            // Ticking grid row 2 unticks row 0 and marks 0000001, not the third data row, so only
            // 0000001 is deleted.
            ClickTick(list, 2);
            Answer(() => Click(list, "btnAction"), DialogResult.Yes);
            Assert.Equal("0000002 0000003", Db.Scalar("SELECT GROUP_CONCAT(EFT_NO ORDER BY EFT_NO SEPARATOR ' ') FROM PAYMENT"));
        }

        [Fact]
        public void PaymentListIsReloadedWhenItComesBackAndShowsTheFocusedItems()
        {
            foreach (string eftNo in new[] { "0000001", "0000004", "0000005", "0000006" })
            {
                Db.Payment(eftNo, "B1", "D", 5m);
                Db.Item("J" + eftNo, eftNo, 5m);
            }
            Form older = Open("Delete Payment");
            // A second Delete Payment form opens rather than reusing the first.
            Form newer = Open("Delete Payment");
            ClickTick(newer, 1);
            Answer(() => Click(newer, "btnAction"), DialogResult.Yes);
            // The items grid is the last DataGridView in the same parent as the payment grid.
            DataGridView items = Grid(newer).Parent.Controls.OfType<DataGridView>().Last();
            // After 0000004 is deleted, focus moves to 0000005 and its item J0000005 is shown.
            Assert.Equal("J0000005", items.Rows[0].Cells[1].Value);
            Click(newer, "btnExit");
            // Closing the newer form brings the older one back, which reloads to the three
            // remaining payments.
            Assert.Equal(3, Rows(older).Rows.Count);
        }
    }
}
