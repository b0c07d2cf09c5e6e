/*
 * Result of GetReporteeElementListExternal: response XML plus metadata of the delivered documents.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto.ReturnValue
{
    public class ReturnValueReporteeElementListExternalDto : GenericXmlResponseDto
    {
        public DeliveredDocumentMetaData[] DeliveredDocuments { get; set; }
    }
}
