namespace SolvoRio.EFTFPX.ApplInfo
{
    /// <summary>
    /// Names of the payment tables in SystemDB.
    /// </summary>
    public class EFTTableName
    {
        public const string Payment = "PAYMENT";
        public const string PayItem = "PAYITEM";
    }
}
