/*
 * Shared result base: an IsOk flag, a generic error message and raw XML data.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto.ReturnValue
{
    public class ReturnValueBaseDto
    {
        public bool IsOk { get; set; }

        public string GenericErrorMessage { get; set; }

        public string XmlData { get; set; }
    }
}
