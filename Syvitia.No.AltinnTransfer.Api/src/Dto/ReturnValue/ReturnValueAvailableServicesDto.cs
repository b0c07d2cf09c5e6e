/*
 * Result of GetAvailableServices: the base status fields plus the array of services found.
 */
using Syvitia.No.AltinnTransfer.Api.Dto.MetaData;

namespace Syvitia.No.AltinnTransfer.Api.Dto.ReturnValue
{
    public class ReturnValueAvailableServicesDto : ReturnValueBaseDto
    {
        public AvailableServiceDto[] AltinnServices { get; set; }
    }
}
