/*
 * Tests call the data routines directly, the way the forms do. They pass a DBMethods connection to
 * "SystemDB" and a DataSet that successive Load and Update calls fill and write back by ref.
 * Static fields such as PaymentFields.EFT_No and PayItemFields.Job_No feed the routines' values,
 * so they are set before each call that reads them. Results are read back through Db.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SolvoRio.EFTFPX.DBFunction;
using SolvoRio.EFTFPX.EFTEntry;
using SolvoRio.Library.DBComponents;
using Xunit;

namespace EFTFPX.Tests
{
    /// <summary>The rules the jobs rest on, through the library as the forms use it.</summary>
    public class LibraryTests : UiTest
    {
        /// <summary>
        /// The constructor asserts this connection opens, so every test fails early if "SystemDB"
        /// is unreachable.
        /// </summary>
        private readonly DBMethods connection = new DBMethods();
        /// <summary>
        /// Load routines add tables named after the database tables, such as "PAYMENT" and
        /// "PAYITEM".
        /// </summary>
        private DataSet ds = new DataSet();

        public LibraryTests()
        {
            Assert.True(connection.OpenDBConnection("SystemDB"));
        }

        [Fact]
        public void PaymentAdapterInsertsUpdatesAndDeletesButKeepsTheReceiver()
        {
            Db.Payment("0000001", "B1", "D", 1m);
            Db.Payment("0000002", "B1", "D", 2m);
            Assert.True(new Payment_DBRoutine().LoadTableRecord_PaymentHeader(ref ds, connection));
            DataTable payment = ds.Tables["PAYMENT"];
            payment.Rows[0]["AMOUNT"] = 11m;
            payment.Rows[0]["RECEIVER"] = "R9";
            // Both the key and the receiver change here. The final check shows the update writes
            // the new EFT_NO and amount but keeps RECEIVER at R1.
            payment.Rows[0]["EFT_NO"] = "0000004";
            payment.Rows[1].Delete();
            DataRow added = payment.NewRow();
            added["EFT_NO"] = "0000003";
            added["AMOUNT"] = 3m;
            added["RECEIVER"] = "R3";
            // SEND_CTRL is set on the new row before it is added.
            added["SEND_CTRL"] = false;
            payment.Rows.Add(added);
            Assert.True(Payment_DBRoutine.UpdateDBAdapter_Payment(ref ds, connection));
            // The deleted 0000002 is gone, and the inserted row keeps its receiver R3, unlike the
            // update.
            Assert.Equal("0000003:3.00:R3 0000004:11.00:R1", Db.Scalar("SELECT GROUP_CONCAT(EFT_NO, ':', AMOUNT, ':', RECEIVER ORDER BY EFT_NO SEPARATOR ' ') FROM PAYMENT"));
        }

        [Fact]
        public void LinkingAnItemThatIsNotThereChangesNothing()
        {
            Db.Item("J1", null, 1m);
            Assert.True(Payment_DBRoutine.LoadPayItemRecords(ref ds, connection));
            DataRow item = ds.Tables["PAYITEM"].Rows[0];
            PaymentFields.EFT_No = "0000005";
            item["REG_NO"] = "other";
            // Changing REG_NO in the row makes the update match no stored item, so it returns
            // false and links nothing.
            Assert.False(new Payment_DBRoutine().UpdatePayItem_EFTNo(connection, item));
            item.RejectChanges();
            // After RejectChanges the row matches again, and the item is linked to the number set
            // in PaymentFields.EFT_No.
            Assert.True(new Payment_DBRoutine().UpdatePayItem_EFTNo(connection, item));
            Assert.Equal("0000005", Db.Scalar("SELECT EFT_NO FROM PAYITEM"));
        }

        [Fact]
        public void SavePayItemReportsAFailedSave()
        {
            Assert.True(Payment_DBRoutine.LoadPayItemRecords(ref ds, connection));
            PayItemFields.Job_No = new string('J', 30);
            // The 30-character job no makes the save fail. It returns false and shows exactly one
            // message.
            Assert.Single(Answer(() => Assert.False(new Payment_DBRoutine().SavePayItem("PAYITEM", true, ref ds))));
        }

        [Theory]
        [InlineData("D", "Duty Payment")]
        [InlineData("A", "Advance Payment")]
        [InlineData("X", "X")]
        public void RecordTypeIsShownByName(string code, string name)
        {
            // An unknown code comes back unchanged.
            Assert.Equal(name, GetArrayValue.ScanRecType(code));
        }

        [Fact]
        public void RequestFormsOpenOnceAndReportFormsAgain()
        {
            Form first = Open("New Payment");
            Assert.Same(first, Open("New Payment"));
            Open("Edit Payment");
            Open("Edit Payment");
            // New Payment is reused while Edit Payment opens a new form each time: 1 + 2 = 3
            // children.
            Assert.Equal(3, Main.MdiChildren.Length);
        }
    }
}
