/*
 * Single-receipt result, returned by both GetReceipt and SubmitSchema.
 */
using Syvitia.No.AltinnTransfer.Api.Dto.Receipt;

namespace Syvitia.No.AltinnTransfer.Api.Dto.ReturnValue
{
    public class ReturnValueReceiptExternalDto : ReturnValueBaseDto
    {
        public ReceiptExternalDto ReceiptExternal { get; set; }
    }
}
