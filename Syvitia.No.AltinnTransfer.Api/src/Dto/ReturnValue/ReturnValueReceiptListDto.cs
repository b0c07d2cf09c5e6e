/*
 * Result wrapper holding an array of receipts beside the base status fields.
 */
using Syvitia.No.AltinnTransfer.Api.Dto.Receipt;

namespace Syvitia.No.AltinnTransfer.Api.Dto.ReturnValue
{
    public class ReturnValueReceiptListDto : ReturnValueBaseDto
    {
        public ReceiptExternalDto[] ReceiptsExternal { get; set; }
    }
}
