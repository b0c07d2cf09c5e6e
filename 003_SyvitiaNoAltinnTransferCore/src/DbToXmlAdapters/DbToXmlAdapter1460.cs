namespace Syvitia.No.AltinnTransfer.Core.DbToXmlAdapters
{
    /// <summary>
    /// Adds no members. All behaviour comes from DbToXmlAdapterBase.
    /// </summary>
    public class DbToXmlAdapter1460 : DbToXmlAdapterBase
    {
        public DbToXmlAdapter1460(string connectionString, string schemaId)
            : base(connectionString, schemaId)
        {
        }
    }
}
