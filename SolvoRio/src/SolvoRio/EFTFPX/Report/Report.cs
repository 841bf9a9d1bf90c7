using SolvoRio.EFTFPX.ApplInfo;
using SolvoRio.Library_Resources.StandardForm;

namespace SolvoRio.EFTFPX.Report
{
    /// <summary>The advance payments (record type A).</summary>
    public class Advance_Payment : RecordList
    {
        public Advance_Payment(ref bool lTrue)
            : base(ref lTrue, "SystemDB", new string[] { EFTTableName.Payment }, EFTTableName.Payment,
                "SELECT * FROM PAYMENT WHERE REC_TYPE = 'A' ORDER BY EFT_NO", null) { }
    }

    /// <summary>The payments sent to the bank, by send date.</summary>
    public class Electronic_Payment : RecordList
    {
        public Electronic_Payment(ref bool lTrue)
            : base(ref lTrue, "SystemDB", new string[] { EFTTableName.Payment }, EFTTableName.Payment,
                "SELECT * FROM PAYMENT WHERE SEND_CTRL = 1 ORDER BY SEND_DATE, SEND_TIME, EFT_NO", null) { }
    }

    /// <summary>Duty Payment: per bank, the number and the sum of the duty payments (record type D).</summary>
    public class Payment_By_Bank : RecordList
    {
        public Payment_By_Bank(ref bool lTrue)
            : base(ref lTrue, "SystemDB", new string[] { EFTTableName.Payment }, EFTTableName.Payment,
                "SELECT BANK, COUNT(*) AS PAYMENTS, SUM(AMOUNT) AS AMOUNT FROM PAYMENT WHERE REC_TYPE = 'D' GROUP BY BANK ORDER BY BANK", null) { }
    }

    /// <summary>Each payment with the pay items it pays.</summary>
    public class Payment_Instruction : RecordList
    {
        public Payment_Instruction(ref bool lTrue)
            : base(ref lTrue, "SystemDB", new string[] { EFTTableName.Payment, EFTTableName.PayItem }, EFTTableName.Payment,
                "SELECT P.EFT_NO, P.VALUE_DATE, P.BANK, P.BANK_ACCOUNT, P.RECEIVER, I.JOB_NO, I.REG_NO, I.CONS_NAME, I.AMOUNT " +
                "FROM PAYMENT P JOIN PAYITEM I ON I.EFT_NO = P.EFT_NO ORDER BY P.EFT_NO, I.JOB_NO", null) { }
    }
}
