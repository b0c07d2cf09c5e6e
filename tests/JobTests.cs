using System;
using System.IO;
using System.Linq;
using Syvitia.No.AltinnTransfer.Api;
using Syvitia.No.AltinnTransfer.Api.Dto;
using Syvitia.No.AltinnTransfer.Api.Dto.AuthenticationChallenge;
using Syvitia.No.AltinnTransfer.Api.Dto.FormTask;
using Syvitia.No.AltinnTransfer.Api.Dto.Receipt;
using Syvitia.No.AltinnTransfer.Core;
using Syvitia.No.AltinnTransfer.Dal.Repository;
using Xunit;

namespace Syvitia.No.AltinnTransfer.Tests
{
    /// <summary>One test per job of the library, through the service a caller creates.</summary>
    [Collection("portal")]
    public class JobTests
    {
        private readonly PortalFixture _fixture;
        private readonly IAltinnTransferService _service = new AltinnTransferService();
        private readonly AltinnSystemAuthenticationDto _system = new AltinnSystemAuthenticationDto { SystemUserName = "sys", SystemPassword = "pw" };
        /// <summary>
        /// Submitting carries the user's SSN, password and authentication method on top of the
        /// system login. Calls that only read use _system or _context.
        /// </summary>
        private readonly SubmitFormTaskAuthenticationDto _user = new SubmitFormTaskAuthenticationDto
        {
            SystemUserName = "sys", SystemPassword = "pw", UserSsn = "01017012345", UserPassword = "secret", AuthenticationMethod = "SMSPin"
        };
        private readonly AltinnCallContext _context = new AltinnCallContext { SystemUserName = "sys", SystemPassword = "pw", UserSsn = "01017012345", LanguageCode = 1044 };

        public JobTests(PortalFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// Only the reportee and the attachments differ between the 1460 submissions. The form data
        /// always comes from the fixture database.
        /// </summary>
        private SubmitSchemaRequestDto Request1460(string reportee, params AttachmentDto[] attachments)
        {
            return new SubmitSchemaRequestDto { SchemaId = "1460", ConnectionString = _fixture.ConnectionString, Reportee = reportee, AttachmentDtos = attachments };
        }

        [Fact]
        public void Submit1460_SendsTheFormAndReadsItsReceiptBack()
        {
            var submitted = _service.SubmitSchema(Request1460("910000001"), _user);
            Assert.True(submitted.IsOk, submitted.GenericErrorMessage);
            Assert.Equal(ReceiptEnumStatus.OK, submitted.ReceiptExternal.ReceiptStatusCode);

            // The receipt id returned by the submission must be found again both by GetReceipt and
            // in the repository's receipt list.
            var receipt = _service.GetReceipt(submitted.ReceiptExternal.ReceiptId, _system);
            Assert.True(receipt.IsOk);
            Assert.Contains("910000001", receipt.ReceiptExternal.ReceiptText);
            Assert.Contains(new Altinn2Repository(false).GetReceiptListExternal(_system).ReceiptsExternal, r => r.ReceiptId == submitted.ReceiptExternal.ReceiptId);
        }

        [Fact]
        public void GetReceipt_UnknownId_MapsTheFaultToIsOkFalse()
        {
            var receipt = _service.GetReceipt(987654, _system);
            Assert.False(receipt.IsOk);
            Assert.Contains("AltinnErrorMessage:No receipt or correspondence has id 987654.", receipt.GenericErrorMessage);
        }

        [Fact]
        public void Submit_WithAttachment_TheAttachmentTravelsInTheShipment()
        {
            var path = Path.GetFullPath("attachment.txt");
            File.WriteAllText(path, "vedlegg");
            var submitted = _service.SubmitSchema(Request1460("910000002", new AttachmentDto { Name = "Vedlegg", FileName = "attachment.txt", Path = path }), _user);
            Assert.True(submitted.IsOk, submitted.GenericErrorMessage);

            var correspondence = new Altinn2Repository(false).GetCorrespondence(submitted.ReceiptExternal.ReceiptId, _context);
            Assert.True(correspondence.IsOk, correspondence.GenericErrorMessage);
            // The correspondence fetched by the receipt id carries the shipment's attachments. Its
            // single attachment must hold the UTF-8 bytes of the text written to the file.
            Assert.Equal("vedlegg", System.Text.Encoding.UTF8.GetString(correspondence.Attachments.Single().Data.AttachementData));
            Assert.False(new Altinn2Repository(false).GetCorrespondence(987654, _context).IsOk);
        }

        [Theory]
        [InlineData("4166")]
        [InlineData("4685")]
        public void Submit4166And4685_AreRefusedByTheDataBindingLicenceCheck(string schemaId)
        {
            var request = new SubmitSchemaRequestDto
            {
                SchemaId = schemaId, Reportee = "910000003", OrganisationNumber = "910000003", MeldingsId = "m-1", Year = 2026, Month = 3,
                Schema4685Data = new Schema4685Request { Year = 2026, PeriodMonthFrom = 1, PeriodMonthTo = 12 }
            };
            // The TypeInitializationException escapes SubmitSchema rather than being mapped to
            // IsOk false, so the test asserts the throw itself.
            Assert.Throws<TypeInitializationException>(() => _service.SubmitSchema(request, _user));
        }

        [Fact]
        public void GetAvailableServices_FiltersByCodeAndFreeText()
        {
            Assert.Equal(3, _service.GetAvailableServices(null, null, 1044, _system).AltinnServices.Length);
            Assert.Equal("3357", _service.GetAvailableServices(null, "4166", 1044, _system).AltinnServices.Single().ExternalServiceCode);
            Assert.Empty(_service.GetAvailableServices("3357", "4685", 1044, _system).AltinnServices);
        }

        [Fact]
        public void GetFormTaskSchemaDefinitions_ReturnsTheEditionsXsd_OrAFaultForAnUnknownOne()
        {
            var definitions = _service.GetFormTaskSchemaDefinitions("1460", 1, _system);
            Assert.True(definitions.IsOk);
            Assert.Contains("gruppeid", definitions.LogicalFormsSchemaDefinitions.Single().DataFormatXsd);
            Assert.False(_service.GetFormTaskSchemaDefinitions("1460", 2, _system).IsOk);
        }

        [Fact]
        public void GetAuthenticationChallenge_OkForAUser_InvalidCredentialsWithoutPassword()
        {
            var request = new AuthenticationChallengeRequestDto { AuthMethod = "SMSPin", SystemUserName = "sys", UserSSN = "01017012345", UserPassword = "secret" };
            Assert.True(_service.GetAuthenticationChallenge(request).IsOk);

            request.UserPassword = null;
            var refused = _service.GetAuthenticationChallenge(request);
            Assert.False(refused.IsOk);
            Assert.Equal(ChallengeRequestResultEnumType.InvalidCredentials, refused.AuthenticationChallenge.Status);
            Assert.Equal("Unknown user or wrong password.", refused.GenericErrorMessage);
        }

        [Fact]
        public void ReporteeElementsAndCorrespondence_ListWhatWasSubmitted()
        {
            var submitted = _service.SubmitSchema(Request1460("910000004"), _user);
            var elements = _service.GetReporteeElementListExternal(new SearchCriteraDto { Reportee = "910000004", SentAndArchived = true }, _context);
            Assert.True(elements.IsOk, elements.GenericErrorMessage);
            Assert.Equal("AR" + submitted.ReceiptExternal.ReceiptId, elements.DeliveredDocuments.Single().ArchiveReference);

            // The window from a day back to a day ahead holds the submission's receive time. The
            // window starting a day ahead excludes it, so no ReporteeElementId appears.
            var correspondence = _service.GetCorrespondenceListForReportee("910000004", DateTime.Now.AddDays(-1), DateTime.Now.AddDays(1), _context);
            Assert.True(correspondence.IsOk);
            Assert.Contains("<ReporteeElementId>" + submitted.ReceiptExternal.ReceiptId + "</ReporteeElementId>", correspondence.ResponseXml);
            Assert.DoesNotContain("ReporteeElementId", _service.GetCorrespondenceListForReportee("910000004", DateTime.Now.AddDays(1), DateTime.Now.AddDays(2), _context).ResponseXml);
        }

        [Fact]
        public void PortalTest_EveryServiceAnswers()
        {
            // The test passes when Test returns without throwing.
            new Altinn2Repository(false).Test();
        }
    }
}
