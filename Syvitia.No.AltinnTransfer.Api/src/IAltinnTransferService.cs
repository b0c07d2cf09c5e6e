/*
 * Contract for exchanging forms with the government portal. The lookup calls for available
 * services, receipts and schema definitions authenticate with the system-only
 * AltinnSystemAuthenticationDto. SubmitSchema pairs a SubmitSchemaRequestDto with
 * SubmitFormTaskAuthenticationDto, which adds end-user credentials. GetAuthenticationChallenge has
 * its own request DTO, and the two listing calls take the fuller AltinnCallContext. Every method
 * returns a ReturnValueBaseDto subtype, so each result carries IsOk, GenericErrorMessage and
 * XmlData alongside its specific payload.
 */
using Syvitia.No.AltinnTransfer.Api.Dto;
using Syvitia.No.AltinnTransfer.Api.Dto.AuthenticationChallenge;
using Syvitia.No.AltinnTransfer.Api.Dto.FormTask;
using Syvitia.No.AltinnTransfer.Api.Dto.ReturnValue;

namespace Syvitia.No.AltinnTransfer.Api
{
    /// <summary>
    /// Defines operations, related to Altinn form exchange.
    /// </summary>
    public interface IAltinnTransferService
    {
        /// <summary>
        /// Gets a list of available Altinn services.
        /// </summary>
        /// <param name="externalServiceCode"></param>
        /// <param name="freeTextSearch"></param>
        /// <param name="languageCode"></param>
        /// <param name="callContext"></param>
        /// <returns></returns>
        ReturnValueAvailableServicesDto GetAvailableServices(
            string externalServiceCode,
            string freeTextSearch,
            int languageCode,         
            AltinnSystemAuthenticationDto callContext);

        /// <summary>
        /// Gets an ReceiptExternal from Altinn.
        /// </summary>
        /// <param name="receiptId"></param>
        ReturnValueReceiptExternalDto GetReceipt(int receiptId, AltinnSystemAuthenticationDto authenticationDto);

        /// <summary>
        /// Gets the logical form schema definitions (xsd) for an external service code and edition code.
        /// </summary>
        /// <param name="externalServiceCode">Defines the id for a service on Altinn.</param>
        /// <param name="externalEditionCode">Defines the id for the specific service version.</param>
        /// <param name="authenticationDto"></param>
        /// <returns></returns>
        ReturnValueLogicalFormsSchemaDefinitionsDto GetFormTaskSchemaDefinitions(
            string externalServiceCode, int externalEditionCode, AltinnSystemAuthenticationDto authenticationDto);

        /// <summary>
        /// Calls the Altinn webservice passing on a language independent submit shipment object.
        /// </summary>
        /// <param name="shipment">Language independent submit shipment object.</param>
        /// <param name="authenticationDto"></param>
        /// <returns></returns>
        ReturnValueReceiptExternalDto SubmitSchema(SubmitSchemaRequestDto shipment, SubmitFormTaskAuthenticationDto authenticationDto);

        /// <summary>
        /// Get authentication challenge for Altinn 4685.
        /// </summary>
        /// <param name="authenticationChallengeRequestDto"></param>
        /// <returns></returns>
        ReturnValueAuthenticationChallangeDto GetAuthenticationChallenge(AuthenticationChallengeRequestDto authenticationChallengeRequestDto);

        /// <summary>
        /// Gets a list of items on Altinn.
        /// </summary>
        /// <returns></returns>
        ReturnValueReporteeElementListExternalDto GetReporteeElementListExternal(SearchCriteraDto searchCriteria, AltinnCallContext callContext);

        /// <summary>
        /// Lists correspondence for one reportee between fromDate and toDate; here both dates are
        /// required, unlike the nullable window in SearchCriteraDto. The declared return type is
        /// the generic XML response. ReturnValueCorrespondenceDto derives from it, so an instance
        /// carrying attachments can come back through this signature and is reachable only by
        /// checking the runtime type.
        /// </summary>
        GenericXmlResponseDto GetCorrespondenceListForReportee(string reportee, System.DateTime fromDate, System.DateTime toDate, AltinnCallContext callContext);

    }
}
