/*
 * Produces form XML from database content: from a connection string, a schema id and a FilterDto
 * it returns the form content as XML, or null when no form is found, by its documented contract.
 */
using Syvitia.No.AltinnTransfer.Api.Dto;

namespace Syvitia.No.AltinnTransfer.Api
{
    public interface IDbToXmlAdapter
    {
        /// <summary>
        /// Gets the form content based on the {schemaId}. Returns null if no form found.
        /// </summary>
        /// <param name="connectionStr"></param>
        /// <param name="schemaId">for ex: 4694</param>
        /// <param name="queryFilter">for ex: employee name</param>
        /// <returns></returns>
        string GetXmlData(string connectionStr, string schemaId, FilterDto queryFilter);
    }
}
