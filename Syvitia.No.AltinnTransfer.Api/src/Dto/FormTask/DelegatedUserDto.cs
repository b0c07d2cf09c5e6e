/*
 * User delegated on a shipment; uint keeps the allowed signature count from going negative.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto.FormTask
{
    public class DelegatedUserDto
    {
        public string SSN { get; set; }

        public string Name { get; set; }

        public uint NumberOfSignaturesAllowed { get; set; }
    }
}
