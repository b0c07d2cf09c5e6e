/*
 * One form schema definition from GetFormTaskSchemaDefinitions: data format id, version and
 * provider type, the XSD text and the logical form id.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto.MetaData
{
    public class LogicalFormSchemaDefinitionDto
    {
        public string DataFormatID { get; set; }
        public int DataFormatProviderTypeID { get; set; }
        public int DataFormatVersion { get; set; }
        public string DataFormatXsd { get; set; }
        public int LogicalFormID { get; set; }
    }
}
