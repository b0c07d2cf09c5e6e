/*
 * Converts between Altinn web service types and the application's DTOs. Fault exceptions from two
 * services are flattened into one text block of labelled lines. Receipts, form task shipments,
 * service metadata, schema definitions and authentication challenges are copied member by member
 * with AutoMapper's static Mapper. Each AutoMapper method registers the maps it needs, including
 * nested and enum types, before it maps, so no separate setup call has to come first. Methods that
 * check their argument return null for null input.
 */
using AutoMapper;
using Syvitia.No.AltinnTransfer.Api.Dto.AuthenticationChallenge;
using Syvitia.No.AltinnTransfer.Api.Dto.FormTask;
using Syvitia.No.AltinnTransfer.Api.Dto.MetaData;
using Syvitia.No.AltinnTransfer.Api.Dto.Receipt;
using Syvitia.No.AltinnTransfer.Dal.CorrespondenceExternalBasicServiceReference;
using Syvitia.No.AltinnTransfer.Dal.IntermediaryInboundBasicServiceReference;
using Syvitia.No.AltinnTransfer.Dal.ReceiptExternalServiceReference;
using Syvitia.No.AltinnTransfer.Dal.ReporteeElementListBasicServiceReference;
using Syvitia.No.AltinnTransfer.Dal.ServiceMetaDataExternalBasicServiceReference;
using Syvitia.No.AltinnTransfer.Dal.SystemAuthenticationServiceReference;

namespace Syvitia.No.AltinnTransfer.Dal.Repository
{
    class Mapper
    {
        /// <summary>
        /// Output begins with the exception's Message line. When Detail is present, seven more
        /// lines follow, each written as Label:value and ended by Environment.NewLine, for example
        /// a line beginning "ErrorID:".
        /// </summary>
        internal static string MapFromInboundBasicServiceAltinnFaultToDto(System.ServiceModel.FaultException<
            IntermediaryInboundBasicServiceReference.AltinnFault> fault)
        {
            if (fault == null)
            {
                return null;
            }
            
            var faultMessage = new System.Text.StringBuilder();
            faultMessage.Append("Message:" + fault.Message + System.Environment.NewLine);
            // Without Detail only the Message line is written, so a non-null fault never yields an
            // empty string.
            if (fault.Detail != null)
            {
                faultMessage.Append( "AltinnErrorMessage:" + fault.Detail.AltinnErrorMessage + System.Environment.NewLine);
                faultMessage.Append("AltinnExtendedErrorMessage:" + fault.Detail.AltinnExtendedErrorMessage +
                                    System.Environment.NewLine);
                faultMessage.Append("AltinnLocalizedErrorMessage:" + fault.Detail.AltinnLocalizedErrorMessage +
                                    System.Environment.NewLine);
                faultMessage.Append("ErrorGuid:" + fault.Detail.ErrorGuid + System.Environment.NewLine);
                faultMessage.Append("ErrorID:" + fault.Detail.ErrorID + System.Environment.NewLine);
                faultMessage.Append("UserGuid:" + fault.Detail.UserGuid + System.Environment.NewLine);
                faultMessage.Append("UserId:" + fault.Detail.UserId + System.Environment.NewLine);
            }
            return faultMessage.ToString();

        }
        /// <summary>
        /// Same layout as the inbound fault text; the two methods differ only in the AltinnFault
        /// type they accept, since each service reference declares its own.
        /// </summary>
        internal static string MapFromSystemAuthenticationServiceAltinnFaultToDto(System.ServiceModel.FaultException<
            SystemAuthenticationServiceReference.AltinnFault> fault)
        {
            if (fault == null)
            {
                return null;
            }

            var faultMessage = new System.Text.StringBuilder();
            faultMessage.Append("Message:" + fault.Message + System.Environment.NewLine);
            if (fault.Detail != null)
            {
                faultMessage.Append("AltinnErrorMessage:" + fault.Detail.AltinnErrorMessage + System.Environment.NewLine);
                faultMessage.Append("AltinnExtendedErrorMessage:" + fault.Detail.AltinnExtendedErrorMessage +
                                    System.Environment.NewLine);
                faultMessage.Append("AltinnLocalizedErrorMessage:" + fault.Detail.AltinnLocalizedErrorMessage +
                                    System.Environment.NewLine);
                faultMessage.Append("ErrorGuid:" + fault.Detail.ErrorGuid + System.Environment.NewLine);
                faultMessage.Append("ErrorID:" + fault.Detail.ErrorID + System.Environment.NewLine);
                faultMessage.Append("UserGuid:" + fault.Detail.UserGuid + System.Environment.NewLine);
                faultMessage.Append("UserId:" + fault.Detail.UserId + System.Environment.NewLine);
            }
            return faultMessage.ToString();
        }

        internal static ReceiptExternalDto MapFromReceiptExternalBeToReceiptExternalDto(
            ReceiptExternalBE submitFormReceipt)
        {
            if (submitFormReceipt == null)
            {
                return null;
            }

            // The maps are registered again on every call, before mapping. The nested reference
            // type and the status and type enums each need their own map so AutoMapper can convert
            // those members of the receipt.
            AutoMapper.Mapper.CreateMap<ReceiptExternalBE, ReceiptExternalDto>();
            AutoMapper.Mapper.CreateMap<ReceiptStatusExternal, ReceiptEnumStatus>();
            AutoMapper.Mapper.CreateMap<ReceiptTypeExternal, ReceiptEnumType>();
            AutoMapper.Mapper.CreateMap<ReferenceExternalBE, ReferenceDto>();
            AutoMapper.Mapper.CreateMap<ReferenceTypeExternal, ReferenceEnumType>();

            var receiptExternal = new ReceiptExternalDto();
            // Mapping into a new DTO fills and returns that same instance.
            AutoMapper.Mapper.Map(submitFormReceipt, receiptExternal);
            return receiptExternal;
        }

        /// <summary>
        /// Same steps as the previous receipt mapper, but for the receipt service's ReceiptExternal
        /// type, whose enum and reference types carry different names.
        /// </summary>
        internal static ReceiptExternalDto MapFromReceiptExternalToReceiptExternalDto(ReceiptExternal receipt)
        {
            if (receipt == null)
            {
                return null;
            }

            AutoMapper.Mapper.CreateMap<ReceiptExternal, ReceiptExternalDto>();
            AutoMapper.Mapper.CreateMap<ReceiptStatusEnum, ReceiptEnumStatus>();
            AutoMapper.Mapper.CreateMap<ReceiptTypeEnum, ReceiptEnumType>();
            AutoMapper.Mapper.CreateMap<Reference, ReferenceDto>();
            AutoMapper.Mapper.CreateMap<ReferenceType, ReferenceEnumType>();

            var receiptExternal = new ReceiptExternalDto();
            AutoMapper.Mapper.Map(receipt, receiptExternal);
            return receiptExternal;
        }

        /// <summary>
        /// Maps in the opposite direction, from DTO to service type. Every nested type in a
        /// shipment is registered (form tasks, forms, attachments, signatures, the delegated user
        /// and the symmetric and encrypted keys) so the whole object tree is copied.
        /// </summary>
        internal static IntermediaryInboundBasicServiceReference.FormTaskShipmentBE MapFromDtoToFormTaskShipmentBe(FormTaskShipmentDto formTaskShipment)
        {
            if (formTaskShipment == null)
            {
                return null;
            }

            AutoMapper.Mapper.CreateMap<FormTaskShipmentDto, FormTaskShipmentBE>();
            AutoMapper.Mapper.CreateMap<FormTaskDto, FormTask>();
            AutoMapper.Mapper.CreateMap<FormDto, Form>();
            AutoMapper.Mapper.CreateMap<AttachmentDataDto, Attachment>();
            AutoMapper.Mapper.CreateMap<SignatureDto, Signature>();
            AutoMapper.Mapper.CreateMap<DelegatedUserDto, DelegatedUserBE>();
            AutoMapper.Mapper.CreateMap<ReporteeSymmetricKeyDto, ReporteeSymmetricKeyBE>();
            AutoMapper.Mapper.CreateMap<EncryptedKeyDto, EncryptedKeyBE>();
            AutoMapper.Mapper.CreateMap<ServiceOwnerSymmetricKeyDto, ServiceOwnerSymmetricKeyBE>();

            var formTaskShipmentBe = new FormTaskShipmentBE();
            AutoMapper.Mapper.Map(formTaskShipment, formTaskShipmentBe);
            return formTaskShipmentBe;
        }

        /// <summary>
        /// The generic Map call creates and returns the destination itself. ServiceTypeV2 is mapped
        /// to ServiceType so that members of that type convert.
        /// </summary>
        internal static AvailableServiceDto MapFromAvailableServiceV2ToDto(AvailableServiceV2 serviceV2)
        {
            AutoMapper.Mapper.CreateMap<AvailableServiceV2, AvailableServiceDto>();
            AutoMapper.Mapper.CreateMap<ServiceTypeV2, ServiceType>();
            return AutoMapper.Mapper.Map<AvailableServiceV2, AvailableServiceDto>(serviceV2);
        }

        /// <summary>
        /// No null guard here either.
        /// </summary>
        internal static LogicalFormSchemaDefinitionDto MapFromLogicalFormSchemaDefinitionToDto(
            LogicalFormSchemaDefinition schemaDefinition)
        {
            AutoMapper.Mapper.CreateMap<LogicalFormSchemaDefinition, LogicalFormSchemaDefinitionDto>();
            return AutoMapper.Mapper.Map<LogicalFormSchemaDefinition, LogicalFormSchemaDefinitionDto>(schemaDefinition);
        }

        internal static AuthenticationChallengeDto MapFromAuthenticationChallengeBeToDto(
            AuthenticationChallengeBE authenticationChallengeBe)
        {
            if (authenticationChallengeBe == null)
            {
                return null;
            }
            // The second registration converts ChallengeRequestResult values to
            // ChallengeRequestResultEnumType.
            AutoMapper.Mapper.CreateMap<AuthenticationChallengeBE, AuthenticationChallengeDto>();
            AutoMapper.Mapper.CreateMap<ChallengeRequestResult, ChallengeRequestResultEnumType>();

            var authenticationChallengeDto = new AuthenticationChallengeDto();
            AutoMapper.Mapper.Map(authenticationChallengeBe, authenticationChallengeDto);
            return authenticationChallengeDto;
        }
    }
}
