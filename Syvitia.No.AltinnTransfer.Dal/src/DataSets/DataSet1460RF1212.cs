// Typed DataSet for the tax-card table read by DbToDtoAdapter1460, in the shape of the designer's
// output with only the members the Dal uses.
using System;
using System.Data;
using System.Data.OleDb;

namespace Syvitia.No.AltinnTransfer.Dal.DataSets
{
    public class DataSet1460RF1212 : DataSet
    {
        /// <summary>
        /// The table is created once and added to Tables, so the AltInnSkattekort property and the
        /// DataSet's table collection hold the same instance.
        /// </summary>
        public DataSet1460RF1212()
        {
            DataSetName = "DataSet1460RF1212";
            AltInnSkattekort = new AltInnSkattekortDataTable();
            Tables.Add(AltInnSkattekort);
        }

        public AltInnSkattekortDataTable AltInnSkattekort { get; private set; }

        public class AltInnSkattekortDataTable : TypedTableBase<AltInnSkattekortRow>
        {
            public AltInnSkattekortDataTable()
            {
                TableName = "AltInnSkattekort";
                // All five columns are strings, and their names match the SELECT in the adapter's
                // Fill, which maps columns by name.
                foreach (var name in new[] { "Firmanavn", "Organisasjonsnummer", "Mobiltelefon", "Kontaktperson", "EpostKontaktperson" })
                {
                    Columns.Add(name, typeof(string));
                }
            }

            protected override Type GetRowType()
            {
                return typeof(AltInnSkattekortRow);
            }

            /// <summary>
            /// Together with GetRowType, this makes every row created for this table, including
            /// those added by Fill, an AltInnSkattekortRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AltInnSkattekortRow(builder);
            }
        }

        public class AltInnSkattekortRow : DataRow
        {
            internal AltInnSkattekortRow(DataRowBuilder rb) : base(rb)
            {
            }

            /// <summary>
            /// Each getter reads by column name and uses as string, so a DBNull cell gives null
            /// rather than throwing.
            /// </summary>
            public string Firmanavn { get { return this["Firmanavn"] as string; } }
            public string Organisasjonsnummer { get { return this["Organisasjonsnummer"] as string; } }
            public string Mobiltelefon { get { return this["Mobiltelefon"] as string; } }
            public string Kontaktperson { get { return this["Kontaktperson"] as string; } }
            public string EpostKontaktperson { get { return this["EpostKontaktperson"] as string; } }
        }
    }
}

namespace Syvitia.No.AltinnTransfer.Dal.DataSets.DataSet1460RF1212TableAdapters
{
    public class AltInnSkattekortTableAdapter
    {
        private OleDbConnection _connection;

        public OleDbConnection Connection
        {
            // On first read with no connection set, an OleDbConnection without a connection string
            // is created, so one must be given before Fill can open it.
            get { return _connection ?? (_connection = new OleDbConnection()); }
            set { _connection = value; }
        }

        /// <summary>Clears the table and fills it with every AltInnSkattekort row.</summary>
        public int Fill(DataSet1460RF1212.AltInnSkattekortDataTable dataTable)
        {
            // Clearing first keeps a repeated Fill from appending the same rows again; the return
            // value is the count of rows added.
            dataTable.Clear();
            var command = new OleDbCommand("SELECT Firmanavn, Organisasjonsnummer, Mobiltelefon, Kontaktperson, EpostKontaktperson FROM AltInnSkattekort", Connection);
            return new OleDbDataAdapter(command).Fill(dataTable);
        }
    }
}
