using System.Xml.Schema;
using Syvitia.No.AltinnTransfer.Dal.Repository;

using Syvitia.No.AltinnTransfer.Api.Dto;

namespace Syvitia.No.AltinnTransfer.Core.DbToXmlAdapters
{
    /// <summary>
    /// Adds no members. All its behaviour comes from DbToXmlAdapterBase, given the connection
    /// string and schema id passed through.
    /// Uses the base behaviour: unfiltered payroll data, validated against the 1548 schema.
    /// </summary>
    class DbToXmlAdapter1548 : DbToXmlAdapterBase
    {
        internal DbToXmlAdapter1548(string connStr, string schemaId)
            : base(connStr, schemaId)
        { }
    }
}
