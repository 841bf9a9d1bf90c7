namespace SolvoRio.ERMS.ShareTable
{
    /// <summary>
    /// Names of the tables shared by the applications: EFTPARA in SystemDB, the others in TableDB.
    /// </summary>
    public class TableName
    {
        public const string EFTPara = "EFTPARA";
        public const string Bank = "BANK";
        public const string BankAccount = "BANKACCOUNT";
        public const string Receiver = "RECEIVER";
        public const string Company = "COMPANY";
        public const string Bizlink = "BIZLINK";
        public const string CDSPara = "CDSPARA";
        public const string Product = "PRODUCT";
    }
}
