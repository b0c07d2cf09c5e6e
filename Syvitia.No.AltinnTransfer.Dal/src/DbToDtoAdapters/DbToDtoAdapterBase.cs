using System.Collections.Generic;
using System.Data;
using Syvitia.No.AltinnTransfer.Api.Dto;

namespace Syvitia.No.AltinnTransfer.Dal.DbToDtoAdapters
{
    /// <summary>
    /// Reads one schema's payroll data through the connection string and turns it into data elements.
    /// </summary>
    internal abstract class DbToDtoAdapterBase
    {
        protected DbToDtoAdapterBase(string connectionString)
        {
            ConnectionString = connectionString;
        }

        internal string ConnectionString { get; private set; }
        protected DataSet AdapterDataSet { get; set; }

        protected abstract void LoadDataFromDb();
        internal abstract IList<DataElemDto> GetPayrollDataDto();
    }
}
