/*
 * Receipt outcome; NotSet is 0 and the default, OK is 1.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto.Receipt
{
    public enum ReceiptEnumStatus
    {
        NotSet,
        OK,
        UnExpectedError,
        ValidationFailed,
        Rejected
    }
}
