/*
 * Declares an internal class whose only member is an empty parameterless constructor.
 */
namespace EFTFPX.FundTransfer
{
    internal class FundTransferStub
    {
        public FundTransferStub()
        {
        }
    }
}
