/*
 * Narrows the payroll data behind the base GetXml to one company: the name given at construction
 * is passed to the repository as the company filter, and the base class then builds and validates
 * the XML.
 */
using System.Collections.Generic;
using Syvitia.No.AltinnTransfer.Api.Dto;

namespace Syvitia.No.AltinnTransfer.Core.DbToXmlAdapters
{
    internal class DbToXmlAdapter868 : DbToXmlAdapterBase
    {
        private string Bedrift { get; set; }

        internal DbToXmlAdapter868(string connStr, string schemaId, string bedrift)
            : base(connStr, schemaId)
        {
            Bedrift = bedrift;
        }

        protected override IList<DataElemDto> GetPayrollData()
        {
            var filter = new FilterDto{Bedriftsnavn = Bedrift};

            return PayrollRepository.GetPayrollData(SchemaId, filter);
        }
    }
}
