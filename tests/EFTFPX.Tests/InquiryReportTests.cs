/*
 * Tests cover the read-only inquiry lists and the Reset action over four payments. The payments
 * differ in sending state, answer status, bank and record type, and three items are linked to
 * them. Each list is opened by caption and its rows are flattened into one string to compare.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EFTFPX.Tests
{
    public class InquiryReportTests : UiTest
    {
        public InquiryReportTests()
        {
            // Only 0000001 has an answer status. 0000002 is sent without one, 0000003 is unsent,
            // and 0000004 is the only type 'A' payment.
            Db.Payment("0000001", "B1", "D", 30m, sent: true, status: "OK");
            Db.Payment("0000002", "B1", "D", 5m, sent: true);
            Db.Payment("0000003", "B2", "D", 7m);
            Db.Payment("0000004", "B2", "A", 12m);
            Db.Item("J1", "0000001", 10m);
            Db.Item("J2", "0000001", 20m);
            Db.Item("J3", "0000003", 7m);
        }

        [Theory]
        [InlineData("Respone Status", "EFT_NO,STATUS", "0000001:OK 0000002:")]
        [InlineData("Outstanding Payment", "EFT_NO", "0000002")]
        [InlineData("Advance Payment", "EFT_NO,AMOUNT", "0000004:12.00")]
        [InlineData("Electronic Payment", "EFT_NO", "0000001 0000002")]
        [InlineData("Duty Payment", "BANK,PAYMENTS,AMOUNT", "B1:2:35.00 B2:1:7.00")]
        [InlineData("Payment Instruction", "EFT_NO,JOB_NO,AMOUNT", "0000001:J1:10.00 0000001:J2:20.00 0000003:J3:7.00")]
        public void ListShowsItsRows(string caption, string columns, string expected)
        {
            DataTable rows = Rows(Open(caption));
            // Column values are joined with ':' and rows with ' '. For Duty Payment, bank B1 gives
            // 2 payments totalling 30 + 5 = 35.00 and B2 gives 0000003's 7.00, since 0000004 is an
            // advance.
            Assert.Equal(expected, string.Join(" ", rows.Rows.Cast<DataRow>().Select(r => string.Join(":", columns.Split(',').Select(c => r[c])))));
        }

        [Fact]
        public void ResetMakesAPaymentReadyToSendAgain()
        {
            Form list = Open("Reset");
            // The status changes after the list was opened; the reset still clears it.
            Db.Scalar("UPDATE PAYMENT SET STATUS = 'PAID' WHERE EFT_NO = '0000002'");
            Tick(Rows(list), "EFT_NO", "0000002");
            Click(list, "btnAction");
            Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM PAYMENT WHERE EFT_NO = '0000002' AND SEND_CTRL = 0 AND SEND_DATE IS NULL AND SEND_TIME IS NULL AND STATUS IS NULL"));
            // Once reset, the payment is offered for sending again.
            Assert.Contains("0000002", Rows(Open("Submit Electronic Payment")).Rows.Cast<DataRow>().Select(r => r["EFT_NO"]));
        }
    }
}
