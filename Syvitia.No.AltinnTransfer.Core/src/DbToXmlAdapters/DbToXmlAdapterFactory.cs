/*
 * Chooses the adapter for a schema id by exact string comparison. The request overload handles
 * five ids and hands the whole request to the 4166 and 4685 adapters; the connection-string
 * overload handles only 868, 1460 and 1548. Any other id throws ArgumentException naming the
 * parameter schemaId.
 */
using System;
using Syvitia.No.AltinnTransfer.Api.Dto;


namespace Syvitia.No.AltinnTransfer.Core.DbToXmlAdapters
{
    public static class DbToXmlAdapterFactory
    {
        public static DbToXmlAdapterBase CreateDbToXmlAdapter(SubmitSchemaRequestDto request, string employeeId)
        {
            DbToXmlAdapterBase result = null;

            if (request.SchemaId == "868")
            {
                // BedriftNamn becomes the company filter applied when payroll rows are read.
                result = new DbToXmlAdapter868(request.ConnectionString, request.SchemaId, request.BedriftNamn);
            }
            else if (request.SchemaId == "1460")
            {
                result = new DbToXmlAdapter1460(request.ConnectionString, request.SchemaId);
            }
            else if (request.SchemaId == "1548")
            {
                result = new DbToXmlAdapter1548(request.ConnectionString, request.SchemaId);
            }
            else if (request.SchemaId == "4166")
            {
                // These two adapters read more than the connection string and id from the request,
                // which is why they take it whole.
                result = new DbToXmlAdapter4166(request);
            }
            else if (request.SchemaId == "4685")
            {
                result = new DbToXmlAdapter4685(request);
            }
            else
            {
                throw new ArgumentException("Schema with schema ID: " + request.SchemaId + " is not supported!", "schemaId");
            }

            return result;
        }

        public static DbToXmlAdapterBase CreateDbToXmlAdapter(string schemaId, string connectionString, FilterDto filter)
        {
            DbToXmlAdapterBase result = null;

            if (schemaId == "868")
            {
                // filter is read only on this branch, so a null filter works for 1460 and 1548 but
                // fails here.
                result = new DbToXmlAdapter868(connectionString, schemaId, filter.Bedriftsnavn);
            }
            else if (schemaId == "1460")
            {
                result = new DbToXmlAdapter1460(connectionString, schemaId);
            }
            else if (schemaId == "1548")
            {
                result = new DbToXmlAdapter1548(connectionString, schemaId);
            }
            else
            {
                throw new ArgumentException("Schema with schema ID: " + schemaId + " is not supported!", "schemaId");
            }

            return result;
        }
    }
}
