/*
 * Example caller: builds the sample payroll database, creates the library's services and calls each
 * job once against the portal that PORTAL_BASE_URL points at (the stand-in, see examples/run.sh).
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using Syvitia.No.AltinnTransfer.Api;
using Syvitia.No.AltinnTransfer.Api.Dto;
using Syvitia.No.AltinnTransfer.Api.Dto.AuthenticationChallenge;
using Syvitia.No.AltinnTransfer.Api.Dto.FormTask;
using Syvitia.No.AltinnTransfer.Core;

namespace Syvitia.No.AltinnTransfer.Example
{
    public static class Program
    {
        public static void Main()
        {
            var database = Path.Combine(AppContext.BaseDirectory, "payroll.db");
            // Starts each run from an empty database; File.Delete does not throw when the file
            // does not exist yet.
            File.Delete(database);
            // With Pooling=False, disposing the connection closes the file, so the library can
            // open it afterwards without a pooled handle keeping it open.
            using (var connection = new SqliteConnection("Data Source=" + database + ";Pooling=False"))
            {
                connection.Open();
                var command = connection.CreateCommand();
                // The whole SQL script goes into one command; Microsoft.Data.Sqlite runs every
                // statement in the text, not just the first.
                command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "payroll.sql"));
                command.ExecuteNonQuery();
            }
            // The library's services take this OLE DB style string naming the same file, not the
            // Sqlite string used above.
            var connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + database;
            var attachment = Path.Combine(AppContext.BaseDirectory, "vedlegg.txt");
            // The attachment must exist on disk, since the submission below names it by Path.
            File.WriteAllText(attachment, "Vedlegg til skattekortbestilling");

            IAltinnTransferService service = new AltinnTransferService();
            IDbToXmlAdapter adapter = new DbToXmlAdapter();
            var system = new AltinnSystemAuthenticationDto { SystemUserName = "sys", SystemPassword = "pw" };
            var user = new SubmitFormTaskAuthenticationDto { SystemUserName = "sys", SystemPassword = "pw", UserSsn = "01017012345", UserPassword = "secret", AuthenticationMethod = "SMSPin" };
            // The same system user and password appear in all three credential objects; 1044 is
            // the language code used again in GetAvailableServices.
            var context = new AltinnCallContext { SystemUserName = "sys", SystemPassword = "pw", UserSsn = "01017012345", LanguageCode = 1044 };

            Console.WriteLine("GetXmlData 1460:\n" + adapter.GetXmlData(connectionString, "1460", null));

            // GetReceipt below reads submitted.ReceiptExternal without a null check, so this first
            // submission must return a receipt for the run to get past that point.
            var submitted = service.SubmitSchema(new SubmitSchemaRequestDto
            {
                SchemaId = "1460", ConnectionString = connectionString, Reportee = "910123456",
                AttachmentDtos = new[] { new AttachmentDto { Name = "Vedlegg", FileName = "vedlegg.txt", Path = attachment } }
            }, user);
            Console.WriteLine("SubmitSchema 1460 with attachment: IsOk={0} receipt {1} {2}", submitted.IsOk, submitted.ReceiptExternal?.ReceiptId, submitted.ReceiptExternal?.ReceiptStatusCode);
            // One request shape serves both schema IDs: it carries the period fields and the
            // Schema4685Data, so each schema reads what it needs.
            foreach (var schemaId in new[] { "4166", "4685" })
            {
                try
                {
                    var result = service.SubmitSchema(new SubmitSchemaRequestDto
                    {
                        SchemaId = schemaId, Reportee = "910123456", OrganisationNumber = "910123456", MeldingsId = "m-1", Year = 2026, Month = 3,
                        Schema4685Data = new Schema4685Request { Year = 2026, PeriodMonthFrom = 1, PeriodMonthTo = 12 }
                    }, user);
                    Console.WriteLine("SubmitSchema {0}: IsOk={1} receipt {2}", schemaId, result.IsOk, result.ReceiptExternal?.ReceiptId);
                }
                catch (TypeInitializationException e)
                {
                    Console.WriteLine("SubmitSchema {0}: refused: {1}", schemaId, e.GetBaseException().Message);
                }
            }

            var receipt = service.GetReceipt(submitted.ReceiptExternal.ReceiptId, system);
            Console.WriteLine("GetReceipt: IsOk={0} {1}", receipt.IsOk, receipt.ReceiptExternal?.ReceiptText);

            // Both filters are passed as null; AltinnServices is then used without a null check.
            var services = service.GetAvailableServices(null, null, 1044, system);
            Console.WriteLine("GetAvailableServices: " + string.Join(", ", services.AltinnServices.Select(s => s.ExternalServiceCode + " " + s.ServiceName)));

            var definitions = service.GetFormTaskSchemaDefinitions("1460", 1, system);
            // The ?. operators print an empty count instead of throwing when no definitions come
            // back.
            Console.WriteLine("GetFormTaskSchemaDefinitions 1460/1: IsOk={0}, {1} XSD(s)", definitions.IsOk, definitions.LogicalFormsSchemaDefinitions?.Length);

            var challenge = service.GetAuthenticationChallenge(new AuthenticationChallengeRequestDto { AuthMethod = "SMSPin", SystemUserName = "sys", UserSSN = "01017012345", UserPassword = "secret" });
            Console.WriteLine("GetAuthenticationChallenge: {0} {1}", challenge.AuthenticationChallenge?.Status, challenge.AuthenticationChallenge?.Message);

            var elements = service.GetReporteeElementListExternal(new SearchCriteraDto { Reportee = "910123456", SentAndArchived = true }, context);
            // A null DeliveredDocuments is replaced by an empty array, so Join prints nothing
            // instead of throwing.
            Console.WriteLine("GetReporteeElementListExternal: IsOk={0} {1}", elements.IsOk, string.Join(", ", (elements.DeliveredDocuments ?? new Syvitia.No.AltinnTransfer.Api.Dto.ReturnValue.DeliveredDocumentMetaData[0]).Select(d => d.ArchiveReference + " " + d.Title)));

            // The search window runs from one day before to one day after the current local time.
            var correspondence = service.GetCorrespondenceListForReportee("910123456", DateTime.Now.AddDays(-1), DateTime.Now.AddDays(1), context);
            Console.WriteLine("GetCorrespondenceListForReportee: IsOk={0}\n{1}", correspondence.IsOk, correspondence.ResponseXml);
        }
    }
}
