/*
 * Checks the payroll database side against the SQLite database that the fixture of the "portal"
 * xUnit collection provides. DbToXmlAdapter must turn a table row into form XML that passes XSD
 * validation, and it must refuse schema ids it cannot build. PayrollRepository must read form
 * elements and employee ids, and must refuse a table with no rows. The collection attribute shares
 * the fixture with JobTests and keeps the two classes from running in parallel. A last test
 * round-trips a call context through XmlSerializer.
 */
using System;
using System.Xml.Linq;
using Syvitia.No.AltinnTransfer.Api.Dto;
using Syvitia.No.AltinnTransfer.Core;
using Syvitia.No.AltinnTransfer.Dal.Repository;
using Syvitia.No.CommonLib;
using Xunit;

namespace Syvitia.No.AltinnTransfer.Tests
{
    /// <summary>The payroll database side, the form XML and the DTO serializer.</summary>
    [Collection("portal")]
    public class DataTests
    {
        private readonly PortalFixture _fixture;

        public DataTests(PortalFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void GetXmlData1460_GivesTheValidatedFormFromTheFirstRow()
        {
            // The third argument is null, and the result is a string that must parse as XML. The
            // asserts follow the organisation number and the contact e-mail into their form
            // groups.
            var xml = XDocument.Parse(new DbToXmlAdapter().GetXmlData(_fixture.ConnectionString, "1460", null));
            Assert.Equal("Skjema", xml.Root.Name.LocalName);
            Assert.Equal("910123456", xml.Root.Element("Arbeidsgiver-grp-9001").Element("Organisasjonsnummer").Value);
            Assert.Equal("kari@fjordbakeriet.no", xml.Root.Element("Kontakt-grp-9002").Element("EpostKontaktperson").Value);
        }

        [Fact]
        public void GetXmlData_UnknownOrXsdLessSchema_ThrowsArgumentException()
        {
            // The asserts only require an ArgumentException for both ids. A null or empty XML
            // string would make this test fail.
            Assert.Throws<ArgumentException>(() => new DbToXmlAdapter().GetXmlData(_fixture.ConnectionString, "9999", null));
            Assert.Throws<ArgumentException>(() => new DbToXmlAdapter().GetXmlData(_fixture.ConnectionString, "1548", null));
        }

        [Fact]
        public void GetXmlData1460_InvalidOrganisationNumber_FailsValidation()
        {
            // The database holds its own one-row table in which the organisation number is only
            // two digits. With that row the read succeeds, and it is the XSD validation that must
            // throw.
            var connection = PortalFixture.CreateDatabase("invalid.db",
                "CREATE TABLE AltInnSkattekort (Firmanavn TEXT, Organisasjonsnummer TEXT, Mobiltelefon TEXT, Kontaktperson TEXT, EpostKontaktperson TEXT);" +
                "INSERT INTO AltInnSkattekort VALUES ('A', '12', '1', 'B', 'c@d');");
            Assert.Throws<System.Xml.Schema.XmlSchemaValidationException>(() => new DbToXmlAdapter().GetXmlData(connection, "1460", null));
        }

        [Fact]
        public void PayrollRepository_ReadsElementsAndEmployees_AndRefusesAnEmptyTable()
        {
            var repository = new PayrollRepository(_fixture.ConnectionString);
            var elements = repository.GetPayrollData("1460", null);
            // Assert.Equal compares the sequences in order, so the repository must also return the
            // elements sorted as listed.
            Assert.Equal(new[] { 1, 18, 30541, 30542, 32573 }, System.Linq.Enumerable.Select(elements, e => e.Id));
            Assert.Equal("Fjordbakeriet AS", elements[0].StringValue);
            Assert.Equal(new[] { "01017012345", "02028054321", "03039067890" }, repository.GetEmployeeIds());

            // The table exists but has no rows. That must end in an ApplicationException rather
            // than an empty element list.
            var empty = PortalFixture.CreateDatabase("empty.db", "CREATE TABLE AltInnSkattekort (Firmanavn TEXT, Organisasjonsnummer TEXT, Mobiltelefon TEXT, Kontaktperson TEXT, EpostKontaktperson TEXT);");
            Assert.Throws<ApplicationException>(() => new PayrollRepository(empty).GetPayrollData("1460", null));
        }

        [Fact]
        public void XmlSerializer_RoundTripsACallContext()
        {
            var context = new AltinnCallContext { SystemUserName = "sys", ReporteeNumber = "910123456", LanguageCode = 1044, IsProduction = true,
                SystemPassword = "syspass", UserPassword = "userpass", PinCode = "4321", UserSsn = "01017012345" };
            // ToString gives the XML text. The four secret values must be absent from it, yet the
            // next assert shows they stay set on the object itself.
            var xml = context.ToString();
            Assert.Contains("<ReporteeNumber>910123456</ReporteeNumber>", xml);
            foreach (var secret in new[] { "syspass", "userpass", "4321", "01017012345" })
                Assert.DoesNotContain(secret, xml);
            Assert.Equal("syspass", context.SystemPassword);
            var back = XmlSerializer<AltinnCallContext>.DeserializeFromXmlToObject(xml);
            Assert.Equal("910123456", back.ReporteeNumber);
            Assert.True(back.IsProduction);
            // An empty string deserializes to null rather than throwing.
            Assert.Null(XmlSerializer<AltinnCallContext>.DeserializeFromXmlToObject(""));
        }
    }
}
