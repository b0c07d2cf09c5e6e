using Syvitia.No.AltinnTransfer.Dal.Repository;

namespace Syvitia.No.AltinnTransfer.Core.DbToXmlAdapters
{
    /// <summary>
    /// Uses the base behaviour: unfiltered payroll data, validated against the 1460 schema.
    /// </summary>
    internal class DbToXmlAdapter1460 : DbToXmlAdapterBase
    {
        internal DbToXmlAdapter1460(string connStr, string schemaId)
            : base(connStr, schemaId)
        { }
    }
}
