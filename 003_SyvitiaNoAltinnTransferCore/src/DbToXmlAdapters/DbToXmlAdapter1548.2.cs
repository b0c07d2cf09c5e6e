using Syvitia.No.AltinnTransfer.Dal.Repository;

namespace Syvitia.No.AltinnTransfer.Core.DbToXmlAdapters
{
    /// <summary>
    /// Uses the base behaviour: unfiltered payroll data, validated against the 1548 schema.
    /// </summary>
    internal class DbToXmlAdapter1548 : DbToXmlAdapterBase
    {
        internal DbToXmlAdapter1548(string connStr, string schemaId)
            : base(connStr, schemaId)
        { }
    }
}
