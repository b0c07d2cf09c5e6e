/*
 * Batch-level receipt: schema version, batch and enterprise-system ids, a status string and the
 * per-unit receipts it contains.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto
{
    public class DataBatchInReceiptDto
    {
        public string SchemaVersion { get; set; }
        public string BatchId { get; set; }
        public string EnterpriseSystemId { get; set; }
        public string Status { get; set; }
        public DataUnitInReceiptDto[] DataUnitInReceiptDtos { get; set; }
    }
}
