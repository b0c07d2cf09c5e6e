/*
 * Chooses the builder for a schema id. The 210 schema gets its own multi-form builder and the
 * listed ids share the single-form builder, while any other id, null included, throws
 * ArgumentException.
 */
namespace Syvitia.No.AltinnTransfer.Core.Form
{
    using System;

    class FormTaskShipmentBuilderFactory
    {
        internal static IFormTaskShipmentBuilder CreateFormTaskShipmentBuilder(string schemaId)
        {
            switch (schemaId)
            {
                case "4685":
                case "4166":
                case "1548":
                case "RA0500":
                case "868":
                case "1460":
                case "669":
                    // The schema id is passed on so the shared builder knows which schema it
                    // serves.
                    return new FormTaskShipmentBuilderSingleForm(schemaId);
                case "210":
                    return new FormTaskShipmentBuilder210();
                default:
                    throw new ArgumentException("Schema id : " + schemaId + " is not supported by FormTaskShipmentBuilderFactory.", "schemaId");
            }
        }
    }
}
