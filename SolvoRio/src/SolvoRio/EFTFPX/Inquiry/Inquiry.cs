using System;
using System.Data;
using SolvoRio.EFTFPX.ApplInfo;
using SolvoRio.EFTFPX.EFTEntry;
using SolvoRio.Library_Resources.StandardForm;

namespace SolvoRio.EFTFPX.Inquiry
{
    /// <summary>Respone Status: the sent payments with the status the bank answered.</summary>
    public class InquiryList : RecordList
    {
        public InquiryList(ref bool lTrue)
            : base(ref lTrue, "SystemDB", new string[] { EFTTableName.Payment }, EFTTableName.Payment,
                "SELECT EFT_NO, VALUE_DATE, BANK, AMOUNT, SEND_DATE, SEND_TIME, STATUS FROM PAYMENT WHERE SEND_CTRL = 1 ORDER BY EFT_NO", null) { }
    }

    /// <summary>The sent payments the bank has not answered yet.</summary>
    public class OutStandingList : RecordList
    {
        public OutStandingList(ref bool lTrue)
            : base(ref lTrue, "SystemDB", new string[] { EFTTableName.Payment }, EFTTableName.Payment,
                "SELECT EFT_NO, VALUE_DATE, BANK, AMOUNT, SEND_DATE, SEND_TIME FROM PAYMENT WHERE SEND_CTRL = 1 AND (STATUS IS NULL OR STATUS = '') ORDER BY EFT_NO", null) { }
    }

    /// <summary>Reset: makes ticked sent payments unsent again, to be sent once more.</summary>
    public class ResetList : RecordList
    {
        public ResetList(ref bool lTrue)
            : base(ref lTrue, "SystemDB", new string[] { EFTTableName.Payment }, EFTTableName.Payment,
                "SELECT * FROM PAYMENT WHERE SEND_CTRL = 1 ORDER BY EFT_NO", "Reset") { }

        protected override void ActionRecords(DataRow[] rows)
        {
            foreach (DataRow dr in rows)
            {
                // A reply may have set STATUS after the list was loaded, and the save writes only the
                // fields that differ from the loaded ones; so STATUS is first taken as loaded with "".
                dr["STATUS"] = "";
                dr.AcceptChanges();
                dr["SEND_CTRL"] = false;
                dr["SEND_DATE"] = DBNull.Value;
                dr["SEND_TIME"] = DBNull.Value;
                dr["STATUS"] = DBNull.Value;
            }
            new Payment_DBRoutine().UpdatePaymentDB(EFTTableName.Payment, ref this.ListDataset);
        }
    }
}
