/*
 * Passes each portal operation to a new Altinn2Repository made for that one call and returns its
 * result as is, so no repository or state outlives a call. SubmitSchema alone does work first: it
 * turns the request into a form task shipment with a builder picked by the request's SchemaId, and
 * only then creates the repository that submits it.
 */
using System;
using Syvitia.No.AltinnTransfer.Api;
using Syvitia.No.AltinnTransfer.Api.Dto;
using Syvitia.No.AltinnTransfer.Api.Dto.AuthenticationChallenge;
using Syvitia.No.AltinnTransfer.Api.Dto.FormTask;
using Syvitia.No.AltinnTransfer.Api.Dto.ReturnValue;
using Syvitia.No.AltinnTransfer.Core.Form;
using Syvitia.No.AltinnTransfer.Dal.Repository;

namespace Syvitia.No.AltinnTransfer.Core
{
    /// <summary>
    /// Builds form shipments and hands every portal call on to Altinn2Repository. Calls whose
    /// arguments carry no environment flag go to the test environment.
    /// </summary>
    public class AltinnTransferService : IAltinnTransferService
    {
        public ReturnValueAvailableServicesDto GetAvailableServices(string externalServiceCode, string freeTextSearch, int languageCode,
            AltinnSystemAuthenticationDto callContext)
        {
            return new Altinn2Repository(false).GetAvailableServices(externalServiceCode, freeTextSearch, languageCode, callContext);
        }

        public ReturnValueReceiptExternalDto GetReceipt(int receiptId, AltinnSystemAuthenticationDto authenticationDto)
        {
            return new Altinn2Repository(false).GetReceipt(receiptId, authenticationDto);
        }

        public ReturnValueLogicalFormsSchemaDefinitionsDto GetFormTaskSchemaDefinitions(string externalServiceCode, int externalEditionCode,
            AltinnSystemAuthenticationDto authenticationDto)
        {
            return new Altinn2Repository(false).GetFormTaskSchemaDefinitions(externalServiceCode, externalEditionCode, authenticationDto);
        }

        public ReturnValueReceiptExternalDto SubmitSchema(SubmitSchemaRequestDto shipment, SubmitFormTaskAuthenticationDto authenticationDto)
        {
            // Building comes before any repository is made, so a request that throws while being
            // built never reaches the portal.
            var formTaskShipment = FormTaskShipmentBuilderFactory.CreateFormTaskShipmentBuilder(shipment.SchemaId).GetFormTaskShipment(shipment);
            // The environment follows the request's own IsProduction, while the authentication
            // object is passed on unchanged.
            return new Altinn2Repository(shipment.IsProduction).SubmitFormTask(formTaskShipment, authenticationDto);
        }

        public ReturnValueAuthenticationChallangeDto GetAuthenticationChallenge(AuthenticationChallengeRequestDto authenticationChallengeRequestDto)
        {
            // Here too the flag is taken from the request itself, which is then passed whole to
            // the repository.
            return new Altinn2Repository(authenticationChallengeRequestDto.IsProduction).GetAuthenticationChallenge(authenticationChallengeRequestDto);
        }

        public ReturnValueReporteeElementListExternalDto GetReporteeElementListExternal(SearchCriteraDto searchCriteria, AltinnCallContext callContext)
        {
            // For the reportee and correspondence calls the flag is read from the call context,
            // which is also passed on, so it must be set on AltinnCallContext and not on the
            // search criteria.
            return new Altinn2Repository(callContext.IsProduction).GetReporteeElementListExternal(searchCriteria, callContext);
        }

        public GenericXmlResponseDto GetCorrespondenceListForReportee(string reportee, DateTime fromDate, DateTime toDate, AltinnCallContext callContext)
        {
            return new Altinn2Repository(callContext.IsProduction).GetCorrespondenceListForReportee(reportee, fromDate, toDate, callContext);
        }
    }
}
