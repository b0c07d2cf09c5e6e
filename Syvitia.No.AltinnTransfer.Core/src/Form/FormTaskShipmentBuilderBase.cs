/*
 * Base for form-task shipment builders. It holds the schema id a builder was created for and
 * offers static lookup tables that map a schema id to the service code, service edition, data
 * format version and data format id used when filling a shipment. Every table covers the same
 * eight ids and throws ArgumentOutOfRangeException for any other, so a lookup only succeeds for a
 * schema listed here.
 */
using Syvitia.No.AltinnTransfer.Api.Dto;
using Syvitia.No.AltinnTransfer.Api.Dto.FormTask;
using Syvitia.No.AltinnTransfer.Core.DbToXmlAdapters;
using System;
using System.Resources;

namespace Syvitia.No.AltinnTransfer.Core.Form
{
    abstract class FormTaskShipmentBuilderBase : IFormTaskShipmentBuilder
    {
        /// <summary>
        /// Has a public setter, so the value fixed by the constructor can be changed later; derived
        /// builders such as the 210 builder read it when filling forms.
        /// </summary>
        public string SchemaId { get; set; }

        internal FormTaskShipmentBuilderBase(string schemaId)
        {
            SchemaId = schemaId;
        }

        /// <summary>
        /// Derived classes build the full shipment from the request; the lookups below are static
        /// and take the schema id as an argument rather than reading SchemaId.
        /// </summary>
        public abstract FormTaskShipmentDto GetFormTaskShipment(SubmitSchemaRequestDto shipmentDto);

        protected static int GetExternalServiceEditionCodeBySchemaId(string schemaId)
        {
            // Schemas 210 and 1083 share the same edition here and the same service code below,
            // matching the 210 builder, which places 1083 forms in the same shipment as the 210
            // form.
            switch (schemaId)
            {
                case "669":
                    return 111012;
                case "210":
                    return 120927;
                case "1083":
                    return 120927;
                case "1548":
                    return 180925;
                case "RA0500":
                    return 1;
                case "4166":
                    return 130429;
                case "4685":
                    return 170607;
                case "1460":
                    return 1;
                default:
                    // Lookups are exact, case-sensitive string matches; null or an unknown id
                    // falls to this branch.
                    throw new ArgumentOutOfRangeException("GetExternalServiceEditionCodeBySchemaId don't yet support schema " + schemaId);
            }
        }

        protected static string GetExternalServiceCodeBySchemaId(string schemaId)
        {
            switch (schemaId)
            {
                case "669":
                    return "1036";
                case "210":
                    return "2827";
                case "1083":
                    return "2827";
                case "1548":
                    return "3103";
                case "RA0500":
                    return "3257";
                case "4166":
                    return "3357";
                case "4685":
                    return "3736";
                case "1460":
                    return "1460";
                default:
                    throw new ArgumentOutOfRangeException("GetExternalServiceCodeBySchemaId don't yet support schema " + schemaId);
            }
        }

        protected static int GetDataFormatVersionBySchemaId(string schemaId)
        {
            switch (schemaId)
            {
                case "669":
                    return 10454;
                case "210":
                    return 10696;
                case "1083":
                    return 10682;
                case "1548":
                    return 12174;
                case "RA0500":
                    return 35484;
                case "4166":
                    return 35895;
                case "4685":
                    return 1706091129;
                case "1460":
                    return 1;
                default:
                    throw new ArgumentOutOfRangeException("GetDataFormatVersionBySchemaId don't yet support schema " + schemaId);
            }
        }

        /// <summary>
        /// Returns the schema id unchanged for every supported id except RA0500, which maps to a
        /// different id.
        /// </summary>
        protected static string GetDataFormatIdBySchemaId(string schemaId)
        {
            switch (schemaId)
            {
                case "RA0500":
                    return "3109";
                case "669":
                    return "669";
                case "210":
                    return "210";
                case "1083":
                    return "1083";
                case "1548":
                    return "1548";
                case "4166":
                    return "4166";
                case "4685":
                    return "4685";
                case "1460":
                    return "1460";
                default:
                    throw new ArgumentOutOfRangeException("GetDataFormatIdBySchemaId don't yet support schema " + schemaId);
            }
        }
    }
}
