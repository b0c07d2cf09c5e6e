/*
 * Declares the repository's portal operations: service and schema lookups, receipts, form task
 * submission, authentication challenges, reportee elements and correspondence.
 */
using System;
using Syvitia.No.AltinnTransfer.Api.Dto;
using Syvitia.No.AltinnTransfer.Api.Dto.AuthenticationChallenge;
using Syvitia.No.AltinnTransfer.Api.Dto.FormTask;
using Syvitia.No.AltinnTransfer.Api.Dto.ReturnValue;

namespace Syvitia.No.AltinnTransfer.Dal.Repository
{
    /// <summary>
    /// The portal calls that Altinn2Repository makes.
    /// </summary>
    public interface IAltinn2Repository
    {
        /// <summary>
        /// Test has no parameters or result, so any failure can only surface as an exception.
        /// </summary>
        void Test();
        /// <summary>
        /// The service, schema and receipt calls take AltinnSystemAuthenticationDto, while the
        /// reportee and correspondence calls take AltinnCallContext.
        /// </summary>
        ReturnValueAvailableServicesDto GetAvailableServices(string externalServiceCode, string freeTextSearch, int languageCode, AltinnSystemAuthenticationDto authenticationDto);
        ReturnValueLogicalFormsSchemaDefinitionsDto GetFormTaskSchemaDefinitions(string externalServiceCode, int externalEditionCode, AltinnSystemAuthenticationDto authenticationDto);
        ReturnValueReceiptListDto GetReceiptListExternal(AltinnSystemAuthenticationDto authenticationDto);
        ReturnValueReceiptExternalDto GetReceipt(int receiptId, AltinnSystemAuthenticationDto authenticationDto);
        /// <summary>
        /// Submission takes an already built shipment rather than the request, so building has to
        /// happen before this call.
        /// </summary>
        ReturnValueReceiptExternalDto SubmitFormTask(FormTaskShipmentDto formTaskShipment, SubmitFormTaskAuthenticationDto authenticationDto);
        ReturnValueAuthenticationChallangeDto GetAuthenticationChallenge(AuthenticationChallengeRequestDto requestDto);
        ReturnValueReporteeElementListExternalDto GetReporteeElementListExternal(SearchCriteraDto searchCriteria, AltinnCallContext callContext);
        GenericXmlResponseDto GetCorrespondenceListForReportee(string reportee, DateTime fromDate, DateTime toDate, AltinnCallContext callContext);
        ReturnValueCorrespondenceDto GetCorrespondence(int correspondenceId, AltinnCallContext callContext);
    }
}
