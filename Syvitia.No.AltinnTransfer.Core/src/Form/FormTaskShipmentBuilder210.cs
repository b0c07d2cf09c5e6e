/*
 * Builds the shipment for schema 210. It holds one main form, whose XML comes from the request's
 * adapter, followed by one attached form of schema 1083 for each employee id read from the payroll
 * database. Service code and edition are looked up for the request's schema id, and every attached
 * form points back to the main form through its ParentReference.
 */
using Syvitia.No.AltinnTransfer.Api.Dto;
using Syvitia.No.AltinnTransfer.Api.Dto.FormTask;
using Syvitia.No.AltinnTransfer.Core.DbToXmlAdapters;
using Syvitia.No.AltinnTransfer.Dal.Repository;
using System.Collections.Generic;
using System.Linq;

namespace Syvitia.No.AltinnTransfer.Core.Form
{
    class FormTaskShipmentBuilder210 : FormTaskShipmentBuilderBase
    {
        internal FormTaskShipmentBuilder210()
            : base("210")
        {
        }

        public override FormTaskShipmentDto GetFormTaskShipment(SubmitSchemaRequestDto shipmentDto)
        {
            FormTaskShipmentDto result = new FormTaskShipmentDto();
            result.ExternalShipmentReference = shipmentDto.ExternalShipmentReference;
            result.Reportee = shipmentDto.Reportee;

            List<FormDto> formsList = new List<FormDto>();
            FormDto generalForm = new FormDto();
            formsList.Add(generalForm);

            result.FormTasks = new FormTaskDto()
            {
                ServiceCode = GetExternalServiceCodeBySchemaId(shipmentDto.SchemaId),
                ServiceEdition = GetExternalServiceEditionCodeBySchemaId(shipmentDto.SchemaId)
            };

            generalForm.Completed = shipmentDto.Completed;
            generalForm.DataFormatId = SchemaId;
            generalForm.DataFormatVersion = GetDataFormatVersionBySchemaId(shipmentDto.SchemaId);
            generalForm.EndUserSystemReference = shipmentDto.EndUserSystemReference;
            // The main form's XML is produced from the request itself, with no filter passed to
            // the adapter factory.
            generalForm.FormData = DbToXmlAdapterFactory.CreateDbToXmlAdapter(shipmentDto, null).GetXml();

            // Add additionalxmls as additional forms
            PayrollRepository additionalRepository = new PayrollRepository(shipmentDto.ConnectionString);
            // If the database returns no employee ids, the shipment holds only the main form.
            string[] employeeIds = additionalRepository.GetEmployeeIds();
            foreach (string employeeId in employeeIds)
            {
                var adapter = DbToXmlAdapterFactory.CreateDbToXmlAdapter("1083", shipmentDto.ConnectionString, new FilterDto { EmployeeName = employeeId });
                FormDto additionalForm = new FormDto();
                additionalForm.Completed = shipmentDto.Completed;
                additionalForm.DataFormatId = "1083";
                additionalForm.DataFormatVersion = GetDataFormatVersionBySchemaId("1083");
                // Each attached form gets a reference derived from the main one: for reference
                // "REF" and employee "42" it is "REF_42".
                additionalForm.EndUserSystemReference = shipmentDto.EndUserSystemReference + "_" + employeeId;
                // Reads the main form's reference, which is set before the loop, so that
                // assignment must come first.
                additionalForm.ParentReference = generalForm.EndUserSystemReference;
                additionalForm.FormData = adapter.GetXml();
                formsList.Add(additionalForm);
            }
            // The main form was added first, so it stays at index 0, ahead of the attached forms.
            result.FormTasks.Forms = formsList.ToArray();
            return result;
        }
    }
}
