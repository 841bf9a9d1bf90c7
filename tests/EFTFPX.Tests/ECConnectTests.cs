/*
 * Tests cover the sending side of payments: digital signing, writing payments and messages as
 * files to an out folder, reading answer files from an in folder, and opening the approval
 * address. Each test seeds rows through Db, opens a form by its menu caption, ticks rows by a key
 * column and clicks the action button. It then checks the database, the written files and the
 * grid. Bizlink registers the per-test temp folders only where a test needs them. Mode sets
 * SYSTEM_MODE, which decides which payments the lists offer.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EFTFPX.Tests
{
    public class ECConnectTests : UiTest
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test writes to its own empty folder
        /// and file assertions never see another test's output.
        /// </summary>
        private readonly string outDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        private readonly string inDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        private void Bizlink()
        {
            // The row is keyed 'EFTFPX' and holds the out folder, then the in folder. Without it,
            // sending refuses, as SendWithoutOutDirSendsNothing checks.
            Db.Scalar("INSERT INTO efttable.BIZLINK VALUES ('EFTFPX', @p0, @p1)", outDir, inDir);
        }

        private static void Mode(string mode)
        {
            // This updates every EFTPARA row. Tests that never call Mode run in whatever mode the
            // seeded parameters hold.
            Db.Scalar("UPDATE EFTPARA SET SYSTEM_MODE = @p0", mode);
        }

        [Fact]
        public void DigitalSignSignsTheTickedPayments()
        {
            Mode("EFT");
            Db.Payment("0000001", "B1", "D", 1m);
            Db.Payment("0000002", "B1", "D", 2m);
            Db.Payment("0000003", "B1", "D", 3m);
            Form list = Open("Digital Sign");
            Tick(Rows(list), "EFT_NO", "0000001", "0000002");
            Click(list, "btnAction");
            // The signer is stored as the Windows user name. The third, unticked payment stays
            // unsigned.
            Assert.Equal(2L, Db.Scalar("SELECT COUNT(*) FROM PAYMENT WHERE SIGN_CTRL = 1 AND S_USERNAME = @p0", Environment.UserName));
            // Signed payments leave the list after the action, so one of the three rows remains.
            Assert.Equal(1, Rows(list).Rows.Count);
        }

        [Fact]
        public void ListChosenAgainShowsTheRowsAsTheyAreNow()
        {
            Mode("EFT");
            Db.Payment("0000001", "B1", "D", 1m);
            Form sending = Open("Submit Electronic Payment");
            Form sign = Open("Digital Sign");
            Tick(Rows(sign), "EFT_NO", "0000001");
            Click(sign, "btnAction");
            // Opening a caption that is already open returns the same form. Its one row shows it
            // was reloaded after the signing in the other form, because in EFT mode only signed
            // payments are listed for sending.
            Assert.Same(sending, Open("Submit Electronic Payment"));
            Assert.Equal(1, Rows(sending).Rows.Count);
        }

        [Fact]
        public void SubmitElectronicPaymentWritesAFilePerPayment()
        {
            Bizlink();
            Db.Payment("0000001", "B1", "D", 30m);
            Db.Payment("0000002", "B2", "A", 5m);
            Db.Item("J1", "0000001", 10m);
            Db.Item("J2", "0000001", 20m);
            Form list = Open("Submit Electronic Payment");
            Tick(Rows(list), "EFT_NO", "0000001", "0000002");
            Click(list, "btnAction");
            // The header line carries the EFT no, bank 'B1', record type 'D' and the amount with
            // two decimals. Here 30.00 = 10 + 20 from the two items, each of which follows as a D
            // line in job order.
            Assert.Equal(new[] { "H|0000001|20261202|B1|ACC1|R1|D|30.00|FA1", "D|J1|RJ1|C1|10.00", "D|J2|RJ2|C1|20.00" },
                File.ReadAllLines(Path.Combine(outDir, "0000001.txt")));
            // 0000002 has no items, so its file holds the header line alone.
            Assert.Single(File.ReadAllLines(Path.Combine(outDir, "0000002.txt")));
            // The '__:__' pattern checks that the send time is stored as hours and minutes.
            Assert.Equal(2L, Db.Scalar("SELECT COUNT(*) FROM PAYMENT WHERE SEND_CTRL = 1 AND SEND_DATE = CURDATE() AND SEND_TIME LIKE '__:__'"));
        }

        [Fact]
        public void SubmitElectronicPaymentInEftModeListsSignedPaymentsOnly()
        {
            Mode("EFT");
            Db.Payment("0000001", "B1", "D", 30m, signed: true);
            Db.Payment("0000002", "B1", "D", 5m);
            Form list = Open("Submit Electronic Payment");
            // The unsigned 0000002 must not be listed; Single fails if more than one row is shown.
            Assert.Equal("0000001", Rows(list).Rows.Cast<System.Data.DataRow>().Single()["EFT_NO"]);
        }

        [Fact]
        public void SendWithoutOutDirSendsNothing()
        {
            Db.Payment("0000001", "B1", "D", 30m);
            Form list = Open("Submit Electronic Payment");
            Tick(Rows(list), "EFT_NO", "0000001");
            // No Bizlink row exists here, so the click only shows the message and no payment is
            // marked sent.
            Assert.Equal(new[] { "Please set the OUT_DIR of the Bizlink Setting." }, Answer(() => Click(list, "btnAction")));
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM PAYMENT WHERE SEND_CTRL = 1"));
        }

        [Fact]
        public void SubmitMessageWritesAFilePerItem()
        {
            Mode("EFT");
            Bizlink();
            Db.Payment("0000001", "B1", "D", 30m, sent: true);
            Db.Item("J1", "0000001", 10m);
            Db.Item("J2", "0000001", 20m);
            Form list = Open("Submit Message");
            Tick(Rows(list), "JOB_NO", "J1");
            Click(list, "btnAction");
            // One file is written per ticked item, named after its job no. J2 was not ticked, so
            // only J1 is written and marked.
            Assert.Equal("M|J1|RJ1|C1|Consignee One|10.00|0000001", File.ReadAllText(Path.Combine(outDir, "J1.txt")).Trim());
            Assert.Equal("J1", Db.Scalar("SELECT GROUP_CONCAT(JOB_NO) FROM PAYITEM WHERE SEND_CTRL = 1 AND SEND_DATE = CURDATE()"));
        }

        [Fact]
        public void ReceivingMessageSetsTheStatusOfEachPayment()
        {
            Bizlink();
            Db.Payment("0000001", "B1", "D", 30m, sent: true);
            Db.Payment("0000002", "B1", "D", 5m, sent: true);
            // 0000099 has no payment row. It is reported in the list box without stopping the
            // other two lines.
            File.WriteAllLines(Path.Combine(inDir, "answer.txt"), new[] { "0000001|OK", "0000002|REJECTED", "0000099|OK" });
            Use("Receiving Message", form =>
            {
                Click(form, "btnReceive");
                Assert.Contains("0000099: unknown EFT No", ((ListBox)form.Controls.Find("lstReceived", true)[0]).Items.Cast<string>());
            });
            // Statuses are ordered by EFT no, so OK belongs to 0000001 and REJECTED to 0000002, as
            // in the file.
            Assert.Equal("OK,REJECTED", Db.Scalar("SELECT GROUP_CONCAT(STATUS ORDER BY EFT_NO) FROM PAYMENT"));
            // A processed answer file is moved into a Done subfolder of the in folder, so it is
            // not read twice.
            Assert.True(File.Exists(Path.Combine(inDir, "Done", "answer.txt")));
            Assert.False(File.Exists(Path.Combine(inDir, "answer.txt")));
        }

        [Fact]
        public void FspgApprovalOpensTheSetAddress()
        {
            // Without FPX_URL the browser form does not open and only this message appears.
            Assert.Equal(new[] { "Application Setting has no FPX address." }, Answer(() => Open("FSPG  Approval")));
            Db.Scalar("UPDATE EFTPARA SET FPX_URL = 'http://127.0.0.1:9/approval'");
            // This closes the active child so the next Open does not reuse it and reads the
            // updated FPX_URL.
            Main.ActiveMdiChild.Close();
            Form browser = Open("FSPG  Approval");
            Assert.Equal("http://127.0.0.1:9/approval", browser.Controls.Find("txtAddress", true)[0].Text);
        }
    }
}
