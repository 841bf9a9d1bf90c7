/*
 * Tests cover building payments from pay items: creating and editing a payment, uploading duty
 * from customs declarations into pay items, and reloading duty. The constructor seeds banks,
 * accounts, a receiver and a company so the entry form's combo boxes have keys to pick. A pay item
 * whose EFT_NO is null or empty counts as not yet paid, and the lists built from declarations
 * filter on the status named in their caption.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace EFTFPX.Tests
{
    public class FundTransferTests : UiTest
    {
        /// <summary>
        /// xUnit runs the constructor before every test, so each test starts with these reference
        /// rows.
        /// </summary>
        public FundTransferTests()
        {
            Db.Scalar("INSERT INTO efttable.BANK VALUES ('B1', 'Bank One'), ('B2', 'Bank Two'); " +
                "INSERT INTO efttable.BANKACCOUNT VALUES ('ACC1', 'B1', 'Duty'), ('ACC2', 'B2', 'Duty'); " +
                "INSERT INTO efttable.RECEIVER VALUES ('R1', 'Customs'); INSERT INTO efttable.COMPANY VALUES ('FA1', 'Agent', 'Street')");
        }

        /// <summary>
        /// This sets the bound value, not the shown text, so callers pass a key such as 'B1', not
        /// 'Bank One'.
        /// </summary>
        private static void Choose(Form form, string combo, string value)
        {
            ((ComboBox)form.Controls.Find(combo, true)[0]).SelectedValue = value;
        }

        [Fact]
        public void NewPaymentPaysTheTickedItems()
        {
            Db.Payment("0000041", "B1", "D", 1m);
            // J1 with a null EFT_NO and J2 with an empty one are both offered as unpaid items.
            Db.Item("J1", null, 10.5m);
            Db.Item("J2", "", 20m);
            Db.Item("J3", null, 7m);
            Form entry = Open("New Payment");
            Tick(Rows(entry, "gridPayItem"), "JOB_NO", "J1", "J2");
            Choose(entry, "cboBank", "B1");
            Choose(entry, "cboBankAccount", "ACC1");
            // Bank and account alone are not enough: the save stops at the receiver check.
            Assert.Equal(new[] { "Please select the receiver." }, Answer(() => Click(entry, "btnSave")));
            Choose(entry, "cboReceiver", "R1");
            // The new number follows the highest existing one: 0000041 + 1 gives 0000042.
            Assert.Equal(new[] { "EFT No 0000042 is saved." }, Answer(() => Click(entry, "btnSave")));
            // The amount is the sum of the ticked items, 10.5 + 20 = 30.5; the unticked J3 is left
            // out. F_AGENT comes from the seeded company.
            Assert.Equal(30.5m, Db.Scalar("SELECT AMOUNT FROM PAYMENT WHERE EFT_NO = '0000042' AND RECEIVER = 'R1' AND F_AGENT = 'FA1' AND OPEN_DATE = CURDATE()"));
            Assert.Equal(2L, Db.Scalar("SELECT COUNT(*) FROM PAYITEM WHERE EFT_NO = '0000042'"));
        }

        [Fact]
        public void NewPaymentWithNoItemTickedSavesNothing()
        {
            Db.Item("J1", null, 10m);
            Form entry = Open("New Payment");
            Choose(entry, "cboBank", "B1");
            Choose(entry, "cboBankAccount", "ACC1");
            Choose(entry, "cboReceiver", "R1");
            // Without a ticked item nothing is written, even with every combo set.
            Assert.Equal(new[] { "Please select one or more pay items." }, Answer(() => Click(entry, "btnSave")));
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM PAYMENT"));
        }

        [Fact]
        public void EditPaymentChangesDateAndItems()
        {
            Db.Payment("0000007", "B1", "D", 30m);
            Db.Item("J1", "0000007", 10m);
            Db.Item("J2", "0000007", 20m);
            Form list = Open("Edit Payment");
            Tick(Rows(list), "EFT_NO", "0000007");
            Click(list, "btnAction");
            // The action opens the entry form for the ticked payment as the active MDI child.
            Form entry = Main.ActiveMdiChild;
            ((DateTimePicker)entry.Controls.Find("dtpValueDate", true)[0]).Value = new DateTime(2026, 12, 24);
            // Unticking an item in the entry grid unlinks it from the payment on save.
            Rows(entry, "gridPayItem").Select("JOB_NO = 'J2'")[0]["SELECT"] = false;
            Answer(() => Click(entry, "btnSave"));
            // The amount is recomputed from the items still linked, so only J1's 10 remains.
            Assert.Equal(10m, Db.Scalar("SELECT AMOUNT FROM PAYMENT WHERE EFT_NO = '0000007' AND VALUE_DATE = '2026-12-24'"));
            // An unlinked item gets an empty EFT_NO, not null.
            Assert.Equal("", Db.Scalar("SELECT EFT_NO FROM PAYITEM WHERE JOB_NO = 'J2'"));
            // The list form, still open, shows the saved amount and date.
            DataRow shown = Rows(list).Rows[0];
            Assert.Equal(new object[] { 10m, new DateTime(2026, 12, 24) }, new[] { shown["AMOUNT"], shown["VALUE_DATE"] });
            // The "Level1" relation now yields only J1 under the payment row.
            Assert.Single(shown.GetChildRows("Level1"));
        }

        [Fact]
        public void UploadApproveDutyMakesPayItems()
        {
            // J1 and J2 have status "20" and J3 has "10", so only the first two match this list's
            // caption.
            Db.Declaration("J1", 100m, "20");
            Db.Declaration("J2", 50m, "20");
            Db.Declaration("J3", 9m, "10");
            Form list = Open("Upload Approve Duty (20)");
            // The list opens without blocking the main window.
            Assert.True(Main.Enabled);
            Tick(Rows(list), "JOB_NO", "J1", "J2");
            Assert.Equal(2, Rows(list).Rows.Count);
            Click(list, "btnAction");
            // Uploaded items are given branch 'HQ'; the total is 100 + 50 = 150.
            Assert.Equal(150m, Db.Scalar("SELECT SUM(AMOUNT) FROM PAYITEM WHERE BRANCH = 'HQ'"));
            // Uploaded declarations drop out of the list.
            Assert.Equal(0, Rows(list).Rows.Count);
        }

        [Fact]
        public void JobPendingDutyUploadsTheOthers()
        {
            Db.Declaration("J1", 100m, "20");
            Db.Declaration("J3", 9m, "10");
            // J4 has only a job no and status, with no duty amount.
            Db.Scalar("INSERT INTO cds.DECLARATION (JOB_NO, STATUS) VALUES ('J4', '00')");
            Form list = Open("Job Pending Duty (00, 10, Error)");
            Tick(Rows(list), "JOB_NO", "J3", "J4");
            // Statuses 00 and 10 are listed, so J3 and J4 appear and J1, with status 20, does not.
            Assert.Equal(2, Rows(list).Rows.Count);
            Click(list, "btnAction");
            // J4's missing duty becomes 0.00; amounts are ordered J3, then J4.
            Assert.Equal("9.00 0.00", Db.Scalar("SELECT GROUP_CONCAT(AMOUNT ORDER BY JOB_NO SEPARATOR ' ') FROM PAYITEM"));
        }

        [Fact]
        public void ReloadDutyWritesTheNewDuty()
        {
            Db.Declaration("J1", 80m, "20");
            Db.Item("J1", null, 10m);
            // J2 is already linked to a payment, and only J1 is ticked below.
            Db.Item("J2", "0000001", 10m);
            Form list = Open("Reload Duty Again");
            // Clicking with nothing ticked only shows this message.
            Assert.Equal(new[] { "Please select one or more records." }, Answer(() => Click(list, "btnAction")));
            Tick(Rows(list), "JOB_NO", "J1");
            Click(list, "btnAction");
            // The item's amount is replaced by the declaration's 80, not added to its former 10.
            Assert.Equal(80m, Db.Scalar("SELECT AMOUNT FROM PAYITEM WHERE JOB_NO = 'J1'"));
        }
    }
}
