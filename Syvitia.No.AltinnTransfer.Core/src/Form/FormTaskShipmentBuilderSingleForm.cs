/*
 * Assembles a shipment carrying exactly one form for a submit request. Service code, edition, data
 * format id and version are looked up by schema id through the base class, the form data is the
 * XML produced by the matching adapter, and attachments are converted one by one through
 * AttachmentManager.
 */
using System.Linq;
using Syvitia.No.AltinnTransfer.Api.Dto;
using Syvitia.No.AltinnTransfer.Api.Dto.FormTask;
using Syvitia.No.AltinnTransfer.Core.DbToXmlAdapters;

namespace Syvitia.No.AltinnTransfer.Core.Form
{
    internal class FormTaskShipmentBuilderSingleForm : FormTaskShipmentBuilderBase
    {
        public FormTaskShipmentBuilderSingleForm(string schemaId) : base(schemaId)
        { }

        public override FormTaskShipmentDto GetFormTaskShipment(SubmitSchemaRequestDto shipmentDto)
        { 

            var formTaskShipment = new FormTaskShipmentDto
            {
                ExternalShipmentReference = shipmentDto.ExternalShipmentReference, 
                Reportee = shipmentDto.Reportee
            };

            var form = new FormDto();

            formTaskShipment.FormTasks = new FormTaskDto();
            // The array holds the same form object, so the fields set below still reach the
            // shipment.
            formTaskShipment.FormTasks.Forms = new[] { form };
            formTaskShipment.FormTasks.ServiceCode = GetExternalServiceCodeBySchemaId(shipmentDto.SchemaId);
            formTaskShipment.FormTasks.ServiceEdition = GetExternalServiceEditionCodeBySchemaId(shipmentDto.SchemaId);

            form.Completed = shipmentDto.Completed;
            form.EndUserSystemReference = shipmentDto.EndUserSystemReference;
            form.DataFormatId = GetDataFormatIdBySchemaId(shipmentDto.SchemaId);
            form.DataFormatVersion = GetDataFormatVersionBySchemaId(shipmentDto.SchemaId);


            // Adapter construction or GetXml can throw, for unsupported ids or failed validation,
            // which ends the build with no shipment.
            form.FormData = DbToXmlAdapterFactory.CreateDbToXmlAdapter(shipmentDto, null).GetXml();

            // Attachments stays unset when the request has none.
            if (shipmentDto.AttachmentDtos != null && shipmentDto.AttachmentDtos.Any())
            {
                formTaskShipment.Attachments = shipmentDto
                    .AttachmentDtos
                    .Select(attachment => new AttachmentManager(attachment))
                    .Select(attachmentManager => attachmentManager.GetAttachmentDataDto())
                    .ToArray();
            }

            return formTaskShipment;
        }
    }
}
