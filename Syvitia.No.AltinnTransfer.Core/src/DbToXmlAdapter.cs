using Syvitia.No.AltinnTransfer.Api;
using Syvitia.No.AltinnTransfer.Api.Dto;
using Syvitia.No.AltinnTransfer.Core.DbToXmlAdapters;

namespace Syvitia.No.AltinnTransfer.Core
{
    /// <summary>
    /// Gives a form's validated XML from the payroll database, through the adapter for its schema.
    /// </summary>
    public class DbToXmlAdapter : IDbToXmlAdapter
    {
        public string GetXmlData(string connectionStr, string schemaId, FilterDto queryFilter)
        {
            return DbToXmlAdapterFactory.CreateDbToXmlAdapter(schemaId, connectionStr, queryFilter).GetXml();
        }
    }
}
