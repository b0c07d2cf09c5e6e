using System.Xml.Schema;
using Syvitia.No.AltinnTransfer.Core.Class1548;
using Syvitia.No.AltinnTransfer.Dal.Repository;
using Syvitia.No.AltinnTransfer.Dal.DTO;
using Syvitia.No.AltinnTransfer.Dal.Utils;

using Syvitia.No.AltinnTransfer.Api.Dto;
using Syvitia.No.AltinnTransfer.Api.Dto.DbToXmlAdapter;

namespace Syvitia.No.AltinnTransfer.Core.DbToXmlAdapters
{
    /// <summary>
    /// Adds no members. All its behaviour comes from DbToXmlAdapterBase, given the connection
    /// string and schema id passed through.
    /// </summary>
    class DbToXmlAdapter1548 : DbToXmlAdapterBase
    {
        internal DbToXmlAdapter1548(string connStr, string schemaId)
            : base(connStr, schemaId)
        { }
    }
}
