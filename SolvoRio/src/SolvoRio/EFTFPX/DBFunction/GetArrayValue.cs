namespace SolvoRio.EFTFPX.DBFunction
{
    public class GetArrayValue
    {
        /// <summary>
        /// The name of a payment's record type; a code with no name is shown as it is.
        /// </summary>
        public static string ScanRecType(string sCode)
        {
            switch (sCode)
            {
                case "D":
                    return "Duty Payment";
                case "A":
                    return "Advance Payment";
                default:
                    return sCode;
            }
        }
    }
}
