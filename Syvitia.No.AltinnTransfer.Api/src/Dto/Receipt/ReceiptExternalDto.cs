/*
 * One receipt node: id, text, history, last change, type and status, plus references. SubReceipts
 * nests children of the same type. ParentReceiptId is a plain int, so an unset parent reads as 0.
 */
using System;
using System.Collections.Generic;

namespace Syvitia.No.AltinnTransfer.Api.Dto.Receipt
{
    public class ReceiptExternalDto
    {
        public int ReceiptId { get; set; }
        public string ReceiptText { get; set; }
        public string ReceiptHistory { get; set; }
        public DateTime LastChanged { get; set; }
        public ReceiptEnumType ReceiptTypeName { get; set; }
        public ReceiptEnumStatus ReceiptStatusCode { get; set; }
        public int ParentReceiptId { get; set; }

        public List<ReferenceDto> References { get; set; }
        public List<ReceiptExternalDto> SubReceipts { get; set; }
    }
}
