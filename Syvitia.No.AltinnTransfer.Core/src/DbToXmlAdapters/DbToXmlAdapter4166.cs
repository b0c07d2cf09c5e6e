/*
 * Builds the form XML for schema 4166 straight from the submit request, without the payroll
 * repository or XSD validation that the base GetXml uses. The organisation number becomes the
 * submitter identifier, and the message id and calendar month are copied into the submission.
 */
using Syvitia.No.AltinnTransfer.Api.Dto;
using Syvitia.No.Liquid.Schema4166.melding4166Lib;
using LiquidTechnologies.Runtime.Net35;

namespace Syvitia.No.AltinnTransfer.Core.DbToXmlAdapters
{
    internal class DbToXmlAdapter4166 : DbToXmlAdapterBase
    {
        private SubmitSchemaRequestDto SubmitSchemaRequest { get; set; }

        public DbToXmlAdapter4166(SubmitSchemaRequestDto request)
            : base(request.ConnectionString, request.SchemaId)
        {
            SubmitSchemaRequest = request;
        }

        public override string GetXml()
        {
            var meldingDoc = new Melding();
            meldingDoc.InformasjonOmInnsender.Innsender = new Innsender_Nillable();
            meldingDoc.InformasjonOmInnsender.Innsender.NorskIdentifikator = SubmitSchemaRequest.OrganisationNumber;
            meldingDoc.InnsendtInformasjon.Innsending.MeldingsId = SubmitSchemaRequest.MeldingsId;
            // Day is fixed at 1, so Year and Month name a whole month: Month 3 gives the first day
            // of month 3.
            meldingDoc.InnsendtInformasjon.Innsending.Kalendermaaned = new XmlDateTime(SubmitSchemaRequest.Year, SubmitSchemaRequest.Month, 1); 

            return meldingDoc.ToXml();
        }


    }
}
