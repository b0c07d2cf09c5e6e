/*
 * Adds the raw response XML to the shared status fields of ReturnValueBaseDto.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto.ReturnValue
{
    public class GenericXmlResponseDto : ReturnValueBaseDto
    {
        public string ResponseXml { get; set; }
    }
}
