using System;
using Syvitia.No.AltinnTransfer.Api.Dto;

namespace Syvitia.No.AltinnTransfer.Dal.DbToDtoAdapters
{
    /// <summary>
    /// Maps schema IDs to data adapters by exact string match. An unknown ID throws ArgumentException.
    /// </summary>
    internal static class DbToDtoAdapterFactory
    {
        internal static DbToDtoAdapterBase CreateDbToDtoAdapter(string schemaId, string connectionString, FilterDto filter)
        {
            if (schemaId == "1460")
            {
                return new DbToDtoAdapter1460(connectionString);
            }
            throw new ArgumentException("Schema with schema ID: " + schemaId + " is not supported!", "schemaId");
        }
    }
}
