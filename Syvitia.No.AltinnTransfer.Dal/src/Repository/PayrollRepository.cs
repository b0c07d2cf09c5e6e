/*
 * Reads payroll data from a database identified by a connection string. GetPayrollData asks
 * DbToDtoAdapterFactory for the adapter that matches the schema id and filter, then returns that
 * adapter's data elements. GetEmployeeIds returns the Ansatt value of every row from an
 * AltinnLogToppgave1 query.
 */
using System.Collections.Generic;
using System.Linq;
using Syvitia.No.AltinnTransfer.Api.Dto;
using Syvitia.No.AltinnTransfer.Dal.DataSets.DataSet1083RF1015UTableAdapters;
using Syvitia.No.AltinnTransfer.Dal.DbToDtoAdapters;

namespace Syvitia.No.AltinnTransfer.Dal.Repository
{
    public class PayrollRepository : IPayrollRepository
    {
        public PayrollRepository(string connStr)
        {
            ConnectionString = connStr;
        }

        public string ConnectionString { get; private set; }

        public IList<DataElemDto> GetPayrollData(string schemaId, FilterDto queryFilter)
        {
            var adapter = DbToDtoAdapterFactory.CreateDbToDtoAdapter(schemaId, ConnectionString, queryFilter);
            return adapter.GetPayrollDataDto();
        }

        public string[] GetEmployeeIds()
        {
            var adapter = new AltinnLogToppgave1TableAdapter();
            // A new OLE DB connection is created on each call, so the adapter targets this
            // repository's database.
            adapter.Connection = new System.Data.OleDb.OleDbConnection { ConnectionString = ConnectionString };
            return adapter.GetAllEmployeeIDs().Select(e => e.Ansatt).ToArray();
        }
    }
}
