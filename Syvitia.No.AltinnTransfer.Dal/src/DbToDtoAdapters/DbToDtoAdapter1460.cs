/*
 * Builds the data elements for the 1460 RF1212 data set from the AltInnSkattekort table.
 * GetPayrollDataDto first loads the table through a table adapter, using the connection string
 * held by the base class, and exposes the filled data set through AdapterDataSet. It then turns
 * the first row into five DataElemDto entries with company name, organisation number and contact
 * details.
 */
using System.Collections.Generic;
using System.Linq;
using Syvitia.No.AltinnTransfer.Api.Dto;
using Syvitia.No.AltinnTransfer.Dal.DataSets;
using Syvitia.No.AltinnTransfer.Dal.DataSets.DataSet1460RF1212TableAdapters;

namespace Syvitia.No.AltinnTransfer.Dal.DbToDtoAdapters
{
    internal class DbToDtoAdapter1460 : DbToDtoAdapterBase
    {
        /// <summary>
        /// Created once per adapter instance; every LoadDataFromDb call fills this same data set.
        /// </summary>
        private readonly DataSet1460RF1212 _ds1460;

        public DbToDtoAdapter1460(string connectionString)
            : base(connectionString)
        {
            _ds1460 = new DataSet1460RF1212();
        }

        protected override void LoadDataFromDb()
        {
            var tableAdapter = new AltInnSkattekortTableAdapter();
            // The table adapter's own connection string is overwritten, so it reads from the
            // database this adapter was constructed with.
            tableAdapter.Connection.ConnectionString = ConnectionString;
            tableAdapter.Fill(_ds1460.AltInnSkattekort);

            AdapterDataSet = _ds1460;
        }

        internal override IList<DataElemDto> GetPayrollDataDto()
        {
            LoadDataFromDb();

            var dataElements = new List<DataElemDto>();

            // Only the first row is used; any further rows are ignored. An empty table fails with
            // the exception below instead of returning an empty list.
            var row = _ds1460.AltInnSkattekort.FirstOrDefault();

            if (row == null)
            {
                throw new System.ApplicationException("AltInnSkattekort table contains no data and can therefore not retrieve any RF1212 data.");
            }

            dataElements.Add(new DataElemDto(1, 1, row.Firmanavn));                          // E1010
            dataElements.Add(new DataElemDto(18, 1, row.Organisasjonsnummer));               // E0020
            dataElements.Add(new DataElemDto(30541, 1, row.Mobiltelefon));                   // taxcardlist/record/telephoneNumbers 
            dataElements.Add(new DataElemDto(30542, 1, row.Kontaktperson));                  // taxcardlist/record/contactName
            dataElements.Add(new DataElemDto(32573, 1, row.EpostKontaktperson));             // taxcardlist/record/eMailAdress

            return dataElements;
        }
    }
}
