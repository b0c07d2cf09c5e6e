/*
 * Result of GetFormTaskSchemaDefinitions: base status fields plus the array of form schema
 * definitions.
 */
using Syvitia.No.AltinnTransfer.Api.Dto.MetaData;

namespace Syvitia.No.AltinnTransfer.Api.Dto.ReturnValue
{
    public class ReturnValueLogicalFormsSchemaDefinitionsDto : ReturnValueBaseDto
    {
        public LogicalFormSchemaDefinitionDto[] LogicalFormsSchemaDefinitions { get; set; }
    }
}
