/*
 * Wraps a set of generated WCF SOAP clients behind IAltinn2Repository and turns each remote call
 * into a return-value DTO. Every data method follows the same path. It creates a proxy through
 * WcfConfigurationFactory for the current IsProduction setting and makes one call. It closes the
 * proxy on success, or aborts it and rethrows on any exception, then maps the returned business
 * entities to DTOs. Only FaultException carrying an AltinnFault detail is caught and turned into a
 * failed result; every other exception reaches the caller. Apart from IsProduction the methods
 * share no state, and each call owns its proxy from creation to Close or Abort.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using AutoMapper;
using Syvitia.No.AltinnTransfer.Api.Dto;
using Syvitia.No.AltinnTransfer.Api.Dto.FormTask;
using Syvitia.No.AltinnTransfer.Api.Dto.MetaData;
using Syvitia.No.AltinnTransfer.Api.Dto.Receipt;
using Syvitia.No.AltinnTransfer.Api.Dto.ReturnValue;
using Syvitia.No.AltinnTransfer.Dal.CorrespondenceExternalBasicServiceReference;
using Syvitia.No.AltinnTransfer.Dal.IntermediaryInboundBasicServiceReference;
using Syvitia.No.AltinnTransfer.Dal.ReceiptExternalServiceReference;
using Syvitia.No.AltinnTransfer.Dal.ReporteeElementListBasicServiceReference;
using Syvitia.No.AltinnTransfer.Dal.ServiceMetaDataExternalBasicServiceReference;
using Syvitia.No.AltinnTransfer.Dal.SystemAuthenticationServiceReference;
using ReceiptExternalDto = Syvitia.No.AltinnTransfer.Api.Dto.Receipt.ReceiptExternalDto;
using Syvitia.No.CommonLib;
using AttachmentBEV2 = Syvitia.No.AltinnTransfer.Dal.CorrespondenceExternalBasicServiceReference.AttachmentBEV2;
using AltinnFault = Syvitia.No.AltinnTransfer.Dal.IntermediaryInboundBasicServiceReference.AltinnFault;

namespace Syvitia.No.AltinnTransfer.Dal.Repository
{
	public class Altinn2Repository : IAltinn2Repository
	{
		/// <summary>
		/// Read afresh each time a data method creates its proxy, so changing it after construction
		/// affects the next call. Test ignores it and uses the clients' parameterless constructors
		/// instead.
		/// </summary>
		public bool IsProduction { get; set; }


		public Altinn2Repository(bool isProduction)
		{
			IsProduction = isProduction;

		}

		/// <summary>
		/// Checks the six service endpoints one after another by calling each client's Test
		/// operation. The first failure aborts that client and rethrows, so the endpoints after it
		/// are not checked at all. No result is returned; success is simply the absence of an
		/// exception.
		/// </summary>
		public void Test()
		{
			ReceiptExternalBasicClient receiptClient = null;
			try
			{
				receiptClient = new ReceiptExternalBasicClient();
				receiptClient.Test();
				receiptClient.Close();
			}
			catch (Exception)
			{
				// Abort instead of Close, because closing a faulted WCF channel throws in its turn
				// and would hide the original exception.
				if (receiptClient != null)
				{
					receiptClient.Abort();
				}
				throw;
			}

			ServiceMetaDataExternalBasicClient serviceMetaDataClient = null;
			try
			{
				serviceMetaDataClient = new ServiceMetaDataExternalBasicClient();
				serviceMetaDataClient.Test();
				serviceMetaDataClient.Close();
			}
			catch (Exception)
			{
				if (serviceMetaDataClient != null)
				{
					serviceMetaDataClient.Abort();
				}
				throw;
			}
			IntermediaryInboundExternalBasicClient inboundClient = null;
			try
			{
				inboundClient = new IntermediaryInboundExternalBasicClient();
				inboundClient.Test();
				inboundClient.Close();
			}
			catch (Exception)
			{
				if (inboundClient != null)
				{
					inboundClient.Abort();
				}
				throw;
			}
			SystemAuthenticationExternalClient authenticationClient = null;
			try
			{
				authenticationClient = new SystemAuthenticationExternalClient();
				authenticationClient.Test();
				authenticationClient.Close();
			}
			catch (Exception)
			{
				if (authenticationClient != null)
				{
					authenticationClient.Abort();
				}
				throw;
			}
			
			ReporteeElementListExternalBasicClient reporteeElementListClient = null;
			try
			{
				reporteeElementListClient = new ReporteeElementListExternalBasicClient();
				reporteeElementListClient.Test();
				reporteeElementListClient.Close();
			}
			catch (Exception)
			{
				if (reporteeElementListClient != null)
				{
					reporteeElementListClient.Abort();
				}
				throw;
			}

			CorrespondenceExternalBasicClient correspondenceClient = null;
			try
			{
				correspondenceClient = new CorrespondenceExternalBasicClient();
				correspondenceClient.Test();
				correspondenceClient.Close();
			}
			catch (Exception)
			{
				if (correspondenceClient != null)
				{
					correspondenceClient.Abort();
				}
				throw;
			}
		}

		/// <summary>
		/// Fetches the whole service list in one call and filters it locally rather than on the
		/// server. The result starts with IsOk set to true, so it stays true unless the fault
		/// branch replaces it.
		/// </summary>
		public ReturnValueAvailableServicesDto GetAvailableServices(string externalServiceCode, string freeTextSearch, int languageCode,
			AltinnSystemAuthenticationDto authenticationDto)
		{
			var result = new ReturnValueAvailableServicesDto() { IsOk = true};
			try
			{
				AvailableServiceBEV2List list;
				var serviceClient = WcfConfigurationFactory.CreateServiceMetaDataExternalBasicProxy(IsProduction);
				try
				{
					list =
						 serviceClient.GetAvailableServicesBasicV2(
							 authenticationDto.SystemUserName,
							 authenticationDto.SystemPassword, languageCode);
					((ICommunicationObject)serviceClient).Close();
				}
				catch (Exception)
				{
					if (serviceClient != null)
					{
						((ICommunicationObject)serviceClient).Abort();
					}
					throw;
				}


				// The Where filters below are deferred and combined with AND. Nothing is evaluated
				// until ToArray, which runs after the proxy is already closed.
				IEnumerable<AvailableServiceV2> services = list;
				// A null search text skips filtering. An empty string keeps every service whose
				// name and owner name are non-null, since Contains of an empty string is true.
				if (freeTextSearch != null)
				{
					// Contains is ordinal and case-sensitive. For example, "Tax" matches a service
					// named "Tax return" but not one named "tax return". A hit on either the
					// service name or the owner name keeps the entry.
					services = services.Where(s => s.ServiceName.Contains(freeTextSearch) || s.ServiceOwnerName.Contains(freeTextSearch));
				}

				if (externalServiceCode != null)
				{
					// Exact match on the external service code, applied after the text filter, so
					// both conditions must hold.
					services = services.Where(s => s.ExternalServiceCode == externalServiceCode);

				}

				result.AltinnServices = services.Select(Mapper.MapFromAvailableServiceV2ToDto).ToArray();
			}
			catch (FaultException<AltinnFault> ex)
			{
				// Any fault from the call above ends here, and the partly filled result is handed
				// to ExceptionManager together with the mapped fault details.
				return new ExceptionManager<ReturnValueAvailableServicesDto>().SetExceptionInfo(result, Mapper.MapFromInboundBasicServiceAltinnFaultToDto(ex));
			}

			return result;
		}


		public ReturnValueLogicalFormsSchemaDefinitionsDto GetFormTaskSchemaDefinitions(string externalServiceCode, int externalEditionCode,
			AltinnSystemAuthenticationDto authenticationDto)
		{
			var result = new ReturnValueLogicalFormsSchemaDefinitionsDto();
			// Declared outside the try so the mapping after it can use it. The compiler accepts
			// this because every catch path either returns or rethrows.
			LogicalFormSchemaDefinitionBEList list;
			try
			{
				var serviceClient = WcfConfigurationFactory.CreateServiceMetaDataExternalBasicProxy(IsProduction);
				try
				{
					list =
						 serviceClient.GetFormTaskSchemaDefinitionsBasic(authenticationDto.SystemUserName,
							 authenticationDto.SystemPassword, externalServiceCode, externalEditionCode);
					((ICommunicationObject)serviceClient).Close();
				}
				catch (Exception)
				{
					if (serviceClient != null)
					{
						((ICommunicationObject)serviceClient).Abort();
					}
					throw;
				}
				
			}
			catch (FaultException<AltinnFault> ex)
			{
				return new ExceptionManager<ReturnValueLogicalFormsSchemaDefinitionsDto>().SetExceptionInfo(result, Mapper.MapFromInboundBasicServiceAltinnFaultToDto(ex));
			}

			// Mapping happens after the proxy is closed. IsOk is set only once mapping has
			// succeeded, so a mapping exception propagates without returning a half-filled result.
			result.LogicalFormsSchemaDefinitions = list.Select(Mapper.MapFromLogicalFormSchemaDefinitionToDto).ToArray();
			result.IsOk = true;
			return result;
		}


		public ReturnValueReceiptListDto GetReceiptListExternal(AltinnSystemAuthenticationDto authenticationDto)
		{
			var result = new ReturnValueReceiptListDto();
			ReceiptExternalList list;
			try
			{
				var serviceClient = WcfConfigurationFactory.CreateReceiptExternalBasicProxy(IsProduction);
				try
				{
					// Always asks for all receipt types in a fixed window of two years back from
					// the local current time. For example, a call made at noon covers receipts
					// from noon on the same calendar day two years earlier up to now. DateTime.Now
					// is read twice, so the two bounds can differ by a few ticks.
					list = serviceClient.GetReceiptListBasic(authenticationDto.SystemUserName, authenticationDto.SystemPassword,
						ReceiptTypeEnum.All, DateTime.Now.AddYears(-2), DateTime.Now);
					((ICommunicationObject)serviceClient).Close();
				}
				catch (Exception)
				{
					if (serviceClient != null)
					{
						((ICommunicationObject)serviceClient).Abort();
					}
					throw;
				}
				

			}
			catch (FaultException<AltinnFault> ex)
			{
				return new ExceptionManager<ReturnValueReceiptListDto>().SetExceptionInfo(result, Mapper.MapFromInboundBasicServiceAltinnFaultToDto(ex));
			}

			var receipts = new List<ReceiptExternalDto>();
			// Each receipt is mapped one by one after the proxy is closed. An empty list gives an
			// empty array with IsOk true.
			foreach (var item in list)
			{
				receipts.Add(Mapper.MapFromReceiptExternalToReceiptExternalDto(item));
			}

			result.ReceiptsExternal = receipts.ToArray();
			result.IsOk = true;
			return result;
		}

        public ReturnValueReceiptExternalDto GetReceipt(int receiptId, AltinnSystemAuthenticationDto authenticationDto)
        {
            var result = new ReturnValueReceiptExternalDto();
            ReceiptExternal receiptExternal;
            try
            {
                var serviceClient = WcfConfigurationFactory.CreateReceiptExternalBasicProxy(IsProduction);
                try
                {
                    // The search object carries only the receipt id; its other criteria are left
                    // at their defaults.
                    var receiptExternalSearch = new ReceiptSearchExternal {ReceiptId = receiptId};
                    receiptExternal = serviceClient.GetReceiptBasic(authenticationDto.SystemUserName,
                        authenticationDto.SystemPassword, receiptExternalSearch);
                    ((ICommunicationObject)serviceClient).Close();
                }
                catch (Exception)
                {
                    if (serviceClient != null)
                    {
                        ((ICommunicationObject)serviceClient).Abort();
                    }
                    throw;
                }
            }
            catch (FaultException<AltinnFault> ex)
            {
                return new ExceptionManager<ReturnValueReceiptExternalDto>().SetExceptionInfo(result,
                    Mapper.MapFromInboundBasicServiceAltinnFaultToDto(ex));
            }

            result.ReceiptExternal = Mapper.MapFromReceiptExternalToReceiptExternalDto(receiptExternal);
            result.IsOk = true;
            return result;
        }


		public ReturnValueReceiptExternalDto SubmitFormTask(FormTaskShipmentDto formTaskShipment, SubmitFormTaskAuthenticationDto authenticationDto)
		{
			var result = new ReturnValueReceiptExternalDto();
			// The shipment is mapped before any proxy is created, so a mapping failure throws
			// without opening a connection.
			var beFormTask = Mapper.MapFromDtoToFormTaskShipmentBe(formTaskShipment);
			ReceiptExternalBE receiptExternalBE;
			try
			{
				var proxy = WcfConfigurationFactory.CreateIntermediaryInboundBasicProxy(IsProduction);
				try
				{
					// The inbound client uses message contracts, so credentials and the shipment
					// go inside a request body object. The result is read back from
					// Body.SubmitFormTaskBasicResult.
					var request = new SubmitFormTaskBasicRequest(
						new SubmitFormTaskBasicRequestBody()
						{
							systemUserName = authenticationDto.SystemUserName,
							systemPassword = authenticationDto.SystemPassword,
							userSSN = authenticationDto.UserSsn,
							userPassword = authenticationDto.UserPassword,
							userPinCode = authenticationDto.PinCode,
							authMethod = authenticationDto.AuthenticationMethod,
							formTaskShipment = beFormTask
						});
					receiptExternalBE = proxy.SubmitFormTaskBasic(request).Body.SubmitFormTaskBasicResult;
					((ICommunicationObject)proxy).Close();
				}
				catch (Exception)
				{
					if (proxy != null)
					{
						((ICommunicationObject)proxy).Abort();
					}
					throw;
				}
			}
			catch (FaultException<AltinnFault> ex)
			{
				return new ExceptionManager<ReturnValueReceiptExternalDto>().SetExceptionInfo(result,
					Mapper.MapFromInboundBasicServiceAltinnFaultToDto(ex));
			}

			ReceiptExternalDto mappedReceipt = Mapper.MapFromReceiptExternalBeToReceiptExternalDto(receiptExternalBE);
			// Any receipt status other than OK marks the result as failed, and the portal's
			// receipt text becomes the error message. The receipt is attached either way so the
			// caller can inspect it.
			result.IsOk = mappedReceipt.ReceiptStatusCode == ReceiptEnumStatus.OK;
			if (!result.IsOk)
			{
				result.GenericErrorMessage = mappedReceipt.ReceiptText;
			}
			result.ReceiptExternal = mappedReceipt;
			return result;
		}


		/// <summary>
		/// A fault on this path fills resultDto. A successful call instead builds a fresh retVal,
		/// so resultDto is used only when a fault occurs.
		/// </summary>
		public ReturnValueAuthenticationChallangeDto GetAuthenticationChallenge(Api.Dto.AuthenticationChallenge.AuthenticationChallengeRequestDto requestDto)
		{
			var resultDto = new ReturnValueAuthenticationChallangeDto();
			var dalRequest = new AuthenticationChallengeRequestBE()
			{
				AuthMethod = requestDto.AuthMethod,
				SystemUserName = requestDto.SystemUserName,
				UserPassword = requestDto.UserPassword,
				UserSSN = requestDto.UserSSN
			};
			AuthenticationChallengeBE dalAuthenticationChallenge;
			try
			{
				var systemAuthenticationExternalClient = WcfConfigurationFactory.CreateSystemAuthenticationExternalProxy(IsProduction);
				try
				{
					dalAuthenticationChallenge = systemAuthenticationExternalClient.GetAuthenticationChallenge(dalRequest);
					((ICommunicationObject)systemAuthenticationExternalClient).Close();
				}
				catch (Exception)
				{
					if (systemAuthenticationExternalClient != null)
					{
						((ICommunicationObject)systemAuthenticationExternalClient).Abort();
					}
					throw;
				}
				
			}
			catch (FaultException<SystemAuthenticationServiceReference.AltinnFault> ex)
			{
				return new ExceptionManager<ReturnValueAuthenticationChallangeDto>().SetExceptionInfo(resultDto, Mapper.MapFromSystemAuthenticationServiceAltinnFaultToDto(ex));
			}

			var mappedAuthenticationChallenge = Mapper.MapFromAuthenticationChallengeBeToDto(dalAuthenticationChallenge);
			var retVal = new ReturnValueAuthenticationChallangeDto
			{
				IsOk = (mappedAuthenticationChallenge.Status == Api.Dto.AuthenticationChallenge.ChallengeRequestResultEnumType.Ok),
				AuthenticationChallenge = mappedAuthenticationChallenge
			};
			if (!retVal.IsOk)
			{
				// The error text comes from the raw service entity's Message, not from the mapped
				// DTO.
				retVal.GenericErrorMessage = dalAuthenticationChallenge.Message;
			}
			return retVal;
		}


		/// <summary>
		/// Copies the caller's context and search criteria field by field into the V2 request body.
		/// It returns both the full response as XML and a short projection of the delivered
		/// documents.
		/// </summary>
		public ReturnValueReporteeElementListExternalDto GetReporteeElementListExternal(SearchCriteraDto searchCriteria,
			AltinnCallContext callContext)
		{
			var result = new ReturnValueReporteeElementListExternalDto();
			try
			{
				var proxy = WcfConfigurationFactory.CreateReporteeElementListProxy(IsProduction);
				try
				{
	                var request = new GetReporteeElementListBasicV2Request();
	                request.Body = new GetReporteeElementListBasicV2RequestBody();
	                request.Body.authMethod = callContext.AuthenticationMethod;
	                request.Body.systemUserName = callContext.SystemUserName;
	                request.Body.systemPassword = callContext.SystemPassword;
	                request.Body.userPassword = callContext.UserPassword;
	                request.Body.userSSN = callContext.UserSsn;
	                request.Body.userPinCode = callContext.PinCode;
					request.Body.languageID = callContext.LanguageCode;
					request.Body.searchBE = new ExternalSearchBEV2();
					request.Body.searchBE.SearchString = searchCriteria.SearchString;
					request.Body.searchBE.Reportee = searchCriteria.Reportee;
					request.Body.searchBE.FromDate =  searchCriteria.FromDate;
					request.Body.searchBE.ToDate = searchCriteria.ToDate;
					request.Body.searchBE.ToBeProcessed =searchCriteria.ToBeProcessed;
					request.Body.searchBE.SentAndArchived = searchCriteria.SentAndArchived;
					var response = proxy.GetReporteeElementListBasicV2(request);

					

					// The whole response is serialized before the projection, so ResponseXml keeps
					// every field even though DeliveredDocuments keeps only two.
					result.ResponseXml = XmlSerializer<GetReporteeElementListBasicV2Response>.SerializeToXml(response);
					
					// Only the archive reference and the title of each element are kept. This runs
					// before Close, so any exception here aborts the proxy and propagates.
					result.DeliveredDocuments =  response.Body.GetReporteeElementListBasicV2Result.Select(d => new DeliveredDocumentMetaData()
					{
						ArchiveReference = d.ArchiveReference, Title = d.Title
					}).ToArray();
					((ICommunicationObject)proxy).Close();
				}
				catch (Exception)
				{
					if (proxy != null)
					{
						((ICommunicationObject)proxy).Abort();
					}
					throw;
				}
            }
			catch (FaultException<ReporteeElementListBasicServiceReference.AltinnFault> ex)
			{
				// Here the raw fault exception is passed on unmapped, unlike the inbound and
				// authentication paths, which map it first.
				return new ExceptionManager<ReturnValueReporteeElementListExternalDto>().SetExceptionInfo(result, ex);
			}

			result.IsOk = true;
			return result;
		}


		/// <summary>
		/// Returns only the serialized XML of the correspondence list, with no mapping into typed
		/// DTOs. Callers must parse ResponseXml themselves.
		/// </summary>
		public GenericXmlResponseDto GetCorrespondenceListForReportee(string reportee, DateTime fromDate, DateTime toDate,
			AltinnCallContext callContext)
		{
			var result = new GenericXmlResponseDto();
			try
			{
				var proxy = WcfConfigurationFactory.CreateReporteeElementListProxy(IsProduction);
				try
				{
					var response = proxy.GetCorrespondenceListForReporteeBasic(callContext.SystemUserName,
						callContext.SystemPassword, callContext.UserSsn, callContext.UserPassword, callContext.PinCode,
						callContext.AuthenticationMethod, reportee, fromDate, toDate, callContext.LanguageCode);
					result.ResponseXml = XmlSerializer<ReporteeElementBEList>.SerializeToXml(response);
					((ICommunicationObject)proxy).Close();
				}
				catch (Exception)
				{
					if (proxy != null)
					{
						((ICommunicationObject)proxy).Abort();
					}
					throw;
				}
			}
			catch (FaultException<ReporteeElementListBasicServiceReference.AltinnFault> ex)
			{
				return new ExceptionManager<GenericXmlResponseDto>().SetExceptionInfo(result, ex);
			}
			result.IsOk = true;
			return result;
		}



		/// <summary>
		/// Fetches one correspondence and copies the file name and raw data of each attachment into
		/// DTOs. It also keeps the whole response as XML.
		/// </summary>
		public ReturnValueCorrespondenceDto GetCorrespondence(int correspondenceId, AltinnCallContext callContext)
		{
			var result = new ReturnValueCorrespondenceDto();
			try
			{
				var proxy = WcfConfigurationFactory.CreateCorrespondenceExternalBasicProxy(IsProduction);
				try
				{
				    var request = new GetCorrespondenceForEndUserSystemsBasicV2Request();
				    request.Body = new GetCorrespondenceForEndUserSystemsBasicV2RequestBody();
				    request.Body.authMethod = callContext.AuthenticationMethod;
				    request.Body.correspondenceID = correspondenceId;
				    request.Body.languageID = callContext.LanguageCode;
				    request.Body.systemPassword = callContext.SystemPassword;
				    request.Body.systemUserName = callContext.SystemUserName;
				    request.Body.userPassword = callContext.UserPassword;
				    request.Body.userPinCode = callContext.PinCode;
				    request.Body.userSSN = callContext.UserSsn;

	                var response = proxy.GetCorrespondenceForEndUserSystemsBasicV2(request);
	                var attachments = new List<AttachmentCorrespondenceDto>();

	                // AttachmentBEV2 is aliased at the top to the correspondence service
	                // reference, so this loop uses that generated type. Attachments are copied in
	                // the order the service returns them.
	                foreach (AttachmentBEV2 item in response.Body.GetCorrespondenceForEndUserSystemsBasicV2Result.CorrespondenceAttachments)
	                {
	                    var attachmentDto = new AttachmentCorrespondenceDto();
	                    attachmentDto.FileName = item.FileName;
	                    attachmentDto.Data = new AttachmentDataDto { AttachementData = item.AttachmentData };

	                    attachments.Add(attachmentDto);

	                }
	                result.Attachments = attachments.ToArray();

					// Serialized after the attachments are copied, so ResponseXml and Attachments
					// describe the same response. Both happen before Close, so a serialization
					// failure aborts the proxy.
					result.ResponseXml = XmlSerializer<GetCorrespondenceForEndUserSystemsBasicV2Response>.SerializeToXml(response);
					((ICommunicationObject)proxy).Close();
				}
				catch (Exception)
				{
					if (proxy != null)
					{
						((ICommunicationObject)proxy).Abort();
					}
					throw;
				}
			}
			catch (FaultException<CorrespondenceExternalBasicServiceReference.AltinnFault> ex)
			{
				return new ExceptionManager<ReturnValueCorrespondenceDto>().SetExceptionInfo(result, ex);
			}

			// Reached only when no exception escaped, so IsOk true means both the attachment copy
			// and the XML serialization succeeded.
			result.IsOk = true;
			return result;
		}
	}
}
