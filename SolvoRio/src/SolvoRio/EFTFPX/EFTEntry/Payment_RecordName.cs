using System;

namespace SolvoRio.EFTFPX.EFTEntry
{
    /// <summary>
    /// The payment header fields that Payment_DBRoutine.UpdateFieldName_Payment copies from a row.
    /// </summary>
    public class Payment_RecordName
    {
        public string EFT_No = "";
        public DateTime Open_Date;
        public DateTime Value_Date;
        public string Bank = "";
        public string BankAccount = "";
        public string Receiver = "";
    }
}
