// Typed DataSet for the employee log table read by PayrollRepository.GetEmployeeIds, in the shape
// of the designer's output with only the members the Dal uses.
using System;
using System.Data;
using System.Data.OleDb;

namespace Syvitia.No.AltinnTransfer.Dal.DataSets
{
    public class DataSet1083RF1015U : DataSet
    {
        /// <summary>
        /// The table is created on its own and not added to a DataSet's Tables, with one string
        /// column whose name must match the SELECT below so that Fill puts the values into it.
        /// </summary>
        public class AltinnLogToppgave1DataTable : TypedTableBase<AltinnLogToppgave1Row>
        {
            public AltinnLogToppgave1DataTable()
            {
                TableName = "AltinnLogToppgave1";
                Columns.Add("Ansatt", typeof(string));
            }

            protected override Type GetRowType()
            {
                return typeof(AltinnLogToppgave1Row);
            }

            /// <summary>
            /// With GetRowType, this makes Fill and NewRow create AltinnLogToppgave1Row, so rows
            /// can be cast to the typed class.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AltinnLogToppgave1Row(builder);
            }
        }

        public class AltinnLogToppgave1Row : DataRow
        {
            internal AltinnLogToppgave1Row(DataRowBuilder rb) : base(rb)
            {
            }

            /// <summary>
            /// A DBNull cell reads as null instead of throwing.
            /// </summary>
            public string Ansatt { get { return this["Ansatt"] as string; } }
        }
    }
}

namespace Syvitia.No.AltinnTransfer.Dal.DataSets.DataSet1083RF1015UTableAdapters
{
    public class AltinnLogToppgave1TableAdapter
    {
        public System.Data.OleDb.OleDbConnection Connection { get; set; }

        public DataSet1083RF1015U.AltinnLogToppgave1DataTable GetAllEmployeeIDs()
        {
            var dataTable = new DataSet1083RF1015U.AltinnLogToppgave1DataTable();
            // Connection must be set first; the adapter opens a closed connection for the fill and
            // closes it again, and each call returns a new table.
            new OleDbDataAdapter(new OleDbCommand("SELECT Ansatt FROM AltinnLogToppgave1", Connection)).Fill(dataTable);
            return dataTable;
        }
    }
}
