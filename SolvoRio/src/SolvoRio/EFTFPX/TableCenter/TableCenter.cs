using SolvoRio.ERMS.ShareTable;
using SolvoRio.Library_Resources.StandardForm;

namespace SolvoRio.EFTFPX.TableCenter
{
    /// <summary>The receivers of payments (RECEIVER).</summary>
    public class ReceiverModule : TableForm
    {
        public ReceiverModule(ref bool lTrue) : base(ref lTrue, "TableDB", TableName.Receiver) { }
    }

    /// <summary>The bank codes (BANK).</summary>
    public class BankInfo : TableForm
    {
        public BankInfo(ref bool lTrue) : base(ref lTrue, "TableDB", TableName.Bank) { }
    }

    /// <summary>The bank accounts payments are made from (BANKACCOUNT).</summary>
    public class BankAccount : TableForm
    {
        public BankAccount(ref bool lTrue) : base(ref lTrue, "TableDB", TableName.BankAccount) { }
    }

    /// <summary>Application Setting: the system mode and the approval address (EFTPARA).</summary>
    public class EFTPara : TableForm
    {
        public EFTPara() : base("SystemDB", TableName.EFTPara) { }
    }
}
