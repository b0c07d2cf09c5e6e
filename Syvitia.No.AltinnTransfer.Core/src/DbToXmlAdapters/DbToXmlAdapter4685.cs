/*
 * Builds a schema 4685 order message from the Schema4685Data block of the submit request and
 * returns it as text. GetXml fills the order with the income year, a month range converted to the
 * schema's month enum, two requested-information flags from the request and two fixed values, then
 * strips parts of the generated XML by plain string edits. As in the 4166 adapter, the base
 * repository and validation path is not used.
 */
using System;
using Syvitia.No.AltinnTransfer.Api.Dto;
using Syvitia.No.Liquid.Schema4685.tns;
using static Syvitia.No.Liquid.Schema4685.tns.Enumerations;
using LiquidTechnologies.Runtime.Net35;

namespace Syvitia.No.AltinnTransfer.Core.DbToXmlAdapters
{
    internal class DbToXmlAdapter4685 : DbToXmlAdapterBase
    {
        private SubmitSchemaRequestDto SubmitSchemaRequest { get; set; }

        public DbToXmlAdapter4685(SubmitSchemaRequestDto request) : base(request.ConnectionString, request.SchemaId)
        {
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            // GetXml reads Schema4685Data without further checks, so a missing block is rejected
            // here at construction.
            if (request.Schema4685Data == null)
            {
                throw new ArgumentException("Schema4685Data object in SubmitSchemaRequestDto must not be null");
            }

            SubmitSchemaRequest = request;
        }

        public override string GetXml()
        {
            var meldingDoc = new Melding();
            meldingDoc.Bestilling = new Bestilling_Nillable();

            meldingDoc.Bestilling.OensketInntektsaar = SubmitSchemaRequest.Schema4685Data.Year;
            // A month outside 1 to 12 makes the conversion throw, so GetXml returns nothing for
            // such a request.
            meldingDoc.Bestilling.OensketPeriodeFra = ConvertFromIntToMaaned(SubmitSchemaRequest.Schema4685Data.PeriodMonthFrom);
            meldingDoc.Bestilling.OensketPeriodeTil = ConvertFromIntToMaaned(SubmitSchemaRequest.Schema4685Data.PeriodMonthTo);
            meldingDoc.Bestilling.OensketInformasjon = new OensketInformasjon
                {
                    Arbeidsforhold = SubmitSchemaRequest.Schema4685Data.IsWorkingConditionReported,
                    Inntekt = SubmitSchemaRequest.Schema4685Data.IsIncomeAndPayrollTaxReported,
                    OpplysningerPerPerson = true
                };
            meldingDoc.Bestilling.OensketRapportType = "xmlFormatV2";

            // The first 22 characters of the generated text are dropped unconditionally, so any
            // change to the generator's output prefix changes what is cut.
            var xmlData = meldingDoc.ToXml().Substring(22);
            // These are plain text replacements over the whole string: the generator comment and
            // the namespace declarations are removed only where they match exactly, and every
            // "AA:" substring is deleted, which leaves the element names unprefixed.
            return xmlData
                .Replace("<!--Created by Liquid XML Data Binding Libraries (www.liquid-technologies.com) for Kari Nordmann (1 * Developer Bundle)-->", "")
                .Replace("xmlns:AA=\"urn:eff:loesning:meldinger a-ordningen-2.1:a06a07avstemming:a06bestillingavstemming\" xmlns:xs=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:skatt=\"http://www.skatteetaten.no/xsd\"", "")
                .Replace("AA:", ""); 
        }

        /// <summary>
        /// Maps 1 to n01 through 12 to n12. Any other value throws.
        /// </summary>
        private static Maaned ConvertFromIntToMaaned(int monthNumber)
        {
            switch (monthNumber)
            {
                case 1:
                    return Maaned.n01;
                case 2:
                    return Maaned.n02;
                case 3:
                    return Maaned.n03;
                case 4:
                    return Maaned.n04;
                case 5:
                    return Maaned.n05;
                case 6:
                    return Maaned.n06;
                case 7:
                    return Maaned.n07;
                case 8:
                    return Maaned.n08;
                case 9:
                    return Maaned.n09;
                case 10:
                    return Maaned.n10;
                case 11:
                    return Maaned.n11;
                case 12:
                    return Maaned.n12;
            }

            throw new InvalidCastException("Could not cast monthNumber " + monthNumber + " to Manned");
        }
    }
}
