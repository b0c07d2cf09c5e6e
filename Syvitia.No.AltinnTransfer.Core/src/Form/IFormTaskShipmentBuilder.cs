/*
 * Contract for turning a submit request into a shipment for a settable schema id.
 */
using Syvitia.No.AltinnTransfer.Api.Dto;
using Syvitia.No.AltinnTransfer.Api.Dto.FormTask;

namespace Syvitia.No.AltinnTransfer.Core.Form
{
    interface IFormTaskShipmentBuilder
    {
        string SchemaId { get; set; }

        FormTaskShipmentDto GetFormTaskShipment(SubmitSchemaRequestDto shipmentDto);
    }
}
