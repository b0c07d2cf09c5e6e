namespace Syvitia.No.AltinnTransfer.Core.DbToXmlAdapters
{
    /// <summary>
    /// Adds no members. All behaviour comes from DbToXmlAdapterBase.
    /// Uses the base behaviour: unfiltered payroll data, validated against the 1460 schema.
    /// </summary>
    public class DbToXmlAdapter1460 : DbToXmlAdapterBase
    {
        internal DbToXmlAdapter1460(string connectionString, string schemaId)
            : base(connectionString, schemaId)
        {
        }
    }
}
