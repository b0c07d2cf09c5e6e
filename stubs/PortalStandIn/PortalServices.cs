// Stand-in for the government reporting portal: the work behind its services, kept in memory.
// Each submitted form task gets a new receipt and archive reference; receipts, reportee elements
// and correspondence are read back from what was submitted, and the service catalogue holds the
// forms of this library with the XSDs that Core embeds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Syvitia.No.AltinnTransfer.Core;
using Syvitia.No.AltinnTransfer.Dal.CorrespondenceExternalBasicServiceReference;
using Syvitia.No.AltinnTransfer.Dal.IntermediaryInboundBasicServiceReference;
using Syvitia.No.AltinnTransfer.Dal.ReceiptExternalServiceReference;
using Syvitia.No.AltinnTransfer.Dal.ReporteeElementListBasicServiceReference;
using Syvitia.No.AltinnTransfer.Dal.ServiceMetaDataExternalBasicServiceReference;
using Syvitia.No.AltinnTransfer.Dal.SystemAuthenticationServiceReference;
using AltinnFault = Syvitia.No.AltinnTransfer.Dal.IntermediaryInboundBasicServiceReference.AltinnFault;

namespace PortalStandIn
{
    /// <summary>
    /// Operations other than GetAuthenticationChallenge never check the system user name and
    /// password they are given, unlike the portal, which refuses calls with credentials it does not
    /// know. Submissions, receipts and correspondence live only in this object's memory.
    /// </summary>
    public class PortalServices : IIntermediaryInboundExternalBasic, IReceiptExternalBasic, IServiceMetaDataExternalBasic,
        IReporteeElementListExternalBasic, ICorrespondenceExternalBasic, ISystemAuthenticationExternal
    {
        private class Submission
        {
            public int Id;
            public string Reportee;
            public string Title;
            public DateTime Received;
            public Syvitia.No.AltinnTransfer.Dal.IntermediaryInboundBasicServiceReference.Attachment[] Attachments;
            public string ArchiveReference { get { return "AR" + Id; } }
        }

        /// <summary>Service code, edition, name, data format id and version of each form it takes.</summary>
        private static readonly (string Code, int Edition, string Name, string FormatId, int FormatVersion)[] Catalogue =
        {
            ("1460", 1, "Kontaktopplysninger for skattekort (1460)", "1460", 1),
            ("3357", 130429, "Melding om innsending (4166)", "4166", 35895),
            ("3736", 170607, "Bestilling av avstemmingsdata (4685)", "4685", 1706091129)
        };

        private readonly List<Submission> _submissions = new List<Submission>();

        public void Test()
        {
        }

        public SubmitFormTaskBasicResponse SubmitFormTaskBasic(SubmitFormTaskBasicRequest request)
        {
            var shipment = request.Body.formTaskShipment;
            if (shipment == null || string.IsNullOrEmpty(shipment.Reportee) || shipment.FormTasks == null || shipment.FormTasks.Forms == null ||
                shipment.FormTasks.Forms.Length == 0 || shipment.FormTasks.Forms.Any(f => string.IsNullOrEmpty(f.FormData)))
            {
                throw Fault("The form task shipment must name a reportee and hold forms with data.");
            }
            var service = FindService(shipment.FormTasks.ServiceCode, shipment.FormTasks.ServiceEdition);
            Submission submission;
            lock (_submissions)
            {
                submission = new Submission
                {
                    Id = _submissions.Count + 1, Reportee = shipment.Reportee, Title = service.Name,
                    Received = DateTime.Now, Attachments = shipment.Attachments
                };
                _submissions.Add(submission);
            }
            var receipt = ToReceipt(submission);
            return new SubmitFormTaskBasicResponse
            {
                Body = new SubmitFormTaskBasicResponseBody
                {
                    SubmitFormTaskBasicResult = new ReceiptExternalBE
                    {
                        ReceiptId = receipt.ReceiptId, ReceiptText = receipt.ReceiptText, LastChanged = receipt.LastChanged,
                        ReceiptTypeName = ReceiptTypeExternal.FormTask, ReceiptStatusCode = ReceiptStatusExternal.OK,
                        References = new[] { new ReferenceExternalBE { ReferenceValue = submission.ArchiveReference, ReferenceTypeName = ReferenceTypeExternal.ArchiveReference } }
                    }
                }
            };
        }

        public ReceiptExternalList GetReceiptListBasic(string systemUserName, string systemPassword, ReceiptTypeEnum receiptType, DateTime dateFrom, DateTime dateTo)
        {
            var list = new ReceiptExternalList();
            if (receiptType == ReceiptTypeEnum.All || receiptType == ReceiptTypeEnum.FormTask)
            {
                list.AddRange(Submissions(null, dateFrom, dateTo).Select(ToReceipt));
            }
            return list;
        }

        public ReceiptExternal GetReceiptBasic(string systemUserName, string systemPassword, ReceiptSearchExternal receipt)
        {
            return ToReceipt(Find(receipt == null ? 0 : receipt.ReceiptId));
        }

        public AvailableServiceBEV2List GetAvailableServicesBasicV2(string systemUserName, string systemUserPassword, int languageID)
        {
            var list = new AvailableServiceBEV2List();
            list.AddRange(Catalogue.Select(s => new AvailableServiceV2
            {
                ExternalServiceCode = s.Code, ExternalServiceEditionCode = s.Edition, ServiceName = s.Name,
                ServiceOwnerCode = "SKD", ServiceOwnerName = "Skatteetaten", ServiceType = ServiceTypeV2.Reporting,
                ValidFrom = new DateTime(2013, 1, 1), ValidTo = new DateTime(2099, 12, 31)
            }));
            return list;
        }

        public LogicalFormSchemaDefinitionBEList GetFormTaskSchemaDefinitionsBasic(string systemUserName, string systemUserPassword, string externalServiceCode, int externalServiceEditionCode)
        {
            var service = FindService(externalServiceCode, externalServiceEditionCode);
            using (var xsd = new StreamReader(typeof(AltinnTransferService).Assembly.GetManifestResourceStream(service.FormatId + ".xsd")))
            {
                return new LogicalFormSchemaDefinitionBEList
                {
                    new LogicalFormSchemaDefinition
                    {
                        DataFormatID = service.FormatId, DataFormatVersion = service.FormatVersion, DataFormatProviderTypeID = 1,
                        LogicalFormID = Array.IndexOf(Catalogue, service) + 1, DataFormatXsd = xsd.ReadToEnd()
                    }
                };
            }
        }

        public GetReporteeElementListBasicV2Response GetReporteeElementListBasicV2(GetReporteeElementListBasicV2Request request)
        {
            var search = request.Body.searchBE ?? new ExternalSearchBEV2();
            var list = new ReporteeElementBEV2List();
            // Submitted elements are sent and archived; none waits to be processed.
            if (search.SentAndArchived || !search.ToBeProcessed)
            {
                list.AddRange(Submissions(search.Reportee, search.FromDate ?? DateTime.MinValue, search.ToDate ?? DateTime.MaxValue)
                    .Where(s => string.IsNullOrEmpty(search.SearchString) || s.Title.IndexOf(search.SearchString, StringComparison.OrdinalIgnoreCase) >= 0)
                    .Select(s => new ReporteeElementBEV2 { ArchiveReference = s.ArchiveReference, Title = s.Title }));
            }
            return new GetReporteeElementListBasicV2Response { Body = new GetReporteeElementListBasicV2ResponseBody { GetReporteeElementListBasicV2Result = list } };
        }

        /// <summary>Each submission is answered by a correspondence to its reportee, with the same id.</summary>
        public ReporteeElementBEList GetCorrespondenceListForReporteeBasic(string systemUserName, string systemPassword, string userSSN,
            string userPassword, string userPinCode, string authMethod, string reportee, DateTime fromDate, DateTime toDate, int languageID)
        {
            var list = new ReporteeElementBEList();
            list.AddRange(Submissions(reportee, fromDate, toDate).Select(s => new ReporteeElementBE
            {
                ReporteeElementId = s.Id, Title = "Kvittering: " + s.Title, LastChanged = s.Received
            }));
            return list;
        }

        public GetCorrespondenceForEndUserSystemsBasicV2Response GetCorrespondenceForEndUserSystemsBasicV2(GetCorrespondenceForEndUserSystemsBasicV2Request request)
        {
            var submission = Find(request.Body.correspondenceID);
            var attachments = new AttachmentBEV2List();
            attachments.AddRange((submission.Attachments ?? new Syvitia.No.AltinnTransfer.Dal.IntermediaryInboundBasicServiceReference.Attachment[0])
                .Select(a => new AttachmentBEV2 { FileName = a.FileName, AttachmentData = a.AttachementData }));
            return new GetCorrespondenceForEndUserSystemsBasicV2Response
            {
                Body = new GetCorrespondenceForEndUserSystemsBasicV2ResponseBody
                {
                    GetCorrespondenceForEndUserSystemsBasicV2Result = new CorrespondenceForEndUserSystemV2
                    {
                        CorrespondenceSubject = "Kvittering: " + submission.Title, CorrespondenceAttachments = attachments
                    }
                }
            };
        }

        public AuthenticationChallengeBE GetAuthenticationChallenge(AuthenticationChallengeRequestBE challengeRequest)
        {
            var now = DateTime.Now;
            // Any non-empty user name, SSN and password pass here, and no code is sent anywhere.
            // The portal instead checks the password against the user and sends the one-time code
            // by the chosen method.
            if (string.IsNullOrEmpty(challengeRequest.SystemUserName) || string.IsNullOrEmpty(challengeRequest.UserSSN) ||
                string.IsNullOrEmpty(challengeRequest.UserPassword))
            {
                return new AuthenticationChallengeBE { Status = ChallengeRequestResult.InvalidCredentials, Message = "Unknown user or wrong password." };
            }
            if (string.IsNullOrEmpty(challengeRequest.AuthMethod))
            {
                return new AuthenticationChallengeBE { Status = ChallengeRequestResult.InvalidPinType, Message = "No authentication method was given." };
            }
            return new AuthenticationChallengeBE
            {
                Status = ChallengeRequestResult.Ok, ValidFrom = now, ValidTo = now.AddMinutes(10),
                Message = "A one-time " + challengeRequest.AuthMethod + " code was sent to user " + challengeRequest.UserSSN + "."
            };
        }

        private IEnumerable<Submission> Submissions(string reportee, DateTime from, DateTime to)
        {
            lock (_submissions)
            {
                return _submissions.Where(s => (reportee == null || s.Reportee == reportee) && s.Received >= from && s.Received <= to).ToArray();
            }
        }

        private Submission Find(int id)
        {
            lock (_submissions)
            {
                var submission = _submissions.FirstOrDefault(s => s.Id == id);
                if (submission == null)
                {
                    throw Fault("No receipt or correspondence has id " + id + ".");
                }
                return submission;
            }
        }

        private static (string Code, int Edition, string Name, string FormatId, int FormatVersion) FindService(string code, int edition)
        {
            var found = Catalogue.Where(s => s.Code == code && s.Edition == edition).ToArray();
            if (found.Length == 0)
            {
                throw Fault("No service has code " + code + " and edition " + edition + ".");
            }
            return found[0];
        }

        private static ReceiptExternal ToReceipt(Submission submission)
        {
            return new ReceiptExternal
            {
                ReceiptId = submission.Id, LastChanged = submission.Received, ReceiptTypeName = ReceiptTypeEnum.FormTask,
                ReceiptStatusCode = ReceiptStatusEnum.OK, ReceiptText = "Received " + submission.Title + " for " + submission.Reportee + ".",
                References = new[] { new Reference { ReferenceValue = submission.ArchiveReference, ReferenceTypeName = ReferenceType.ArchiveReference } }
            };
        }

        private static FaultException<AltinnFault> Fault(string message)
        {
            return new FaultException<AltinnFault>(new AltinnFault { AltinnErrorMessage = message, ErrorGuid = Guid.NewGuid().ToString(), ErrorID = 1 }, message);
        }
    }
}
