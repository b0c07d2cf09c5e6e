/*
 * Input to IAltinnTransferService.SubmitSchema: environment flag, shipment references,
 * attachments, company and message ids, reporting period and optional schema 4685 settings.
 * ConnectionString and SchemaId have the same shape as the first two parameters of
 * IDbToXmlAdapter.GetXmlData.
 */
using System;
using Syvitia.No.AltinnTransfer.Api.Dto.FormTask;

namespace Syvitia.No.AltinnTransfer.Api.Dto
{
    public class SubmitSchemaRequestDto
    {
        public bool IsProduction { get; set; }
        public string ConnectionString { get; set; }
        public string SchemaId { get; set; }
        public bool Completed { get; set; }
        public string EndUserSystemReference { get; set; }
        public string Reportee { get; set; }
        public string ExternalShipmentReference { get; set; }
        public AttachmentDto[] AttachmentDtos { get; set; }
        public string BedriftNamn { get; set; }
        public string MeldingsId { get; set; }
        /// <summary>
        /// Year is Int16 and Month a byte, so the types allow 0–255 for Month; no 1–12 limit is
        /// applied here.
        /// </summary>
        public Int16 Year { get; set; }
        public byte Month { get; set; }
        public string OrganisationNumber { get; set; }
        public Schema4685Request Schema4685Data { get; set; }
    }
}
