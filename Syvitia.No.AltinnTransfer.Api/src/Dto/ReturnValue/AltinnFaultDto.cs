/*
 * Fault details from the portal: plain, extended and localized error messages, a numeric error id,
 * an error GUID and user identifiers. Unlike the result types, it does not derive from
 * ReturnValueBaseDto.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto.ReturnValue
{
    public class AltinnFaultDto
    {
        public string AltinnErrorMessage { get; set; }
        public string AltinnExtendedErrorMessage { get; set; }
        public string AltinnLocalizedErrorMessage { get; set; }
        public string ErrorGuid { get; set; }
        public int ErrorID { get; set; }
        public string UserGuid { get; set; }
        public string UserId { get; set; }
    }
}
