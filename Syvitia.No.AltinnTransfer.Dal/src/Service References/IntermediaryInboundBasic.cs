// Service reference to the portal's intermediary inbound service (form task submission), written in
// the shape of a generated reference with only the members that Altinn2Repository and Mapper use.
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using Syvitia.No.AltinnTransfer.Dal.Repository;

namespace Syvitia.No.AltinnTransfer.Dal.IntermediaryInboundBasicServiceReference
{
    /// <summary>
    /// Contract for submitting form tasks; its namespace names the request and response elements on
    /// the wire, so it must match the service's.
    /// </summary>
    [ServiceContract(Namespace = "http://portal.local/services/IntermediaryInbound")]
    public interface IIntermediaryInboundExternalBasic
    {
        /// <summary>
        /// Both operations declare AltinnFault, so a portal fault arrives as
        /// FaultException&lt;AltinnFault&gt; with the fault fields filled.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(AltinnFault))]
        void Test();

        [OperationContract]
        [FaultContract(typeof(AltinnFault))]
        SubmitFormTaskBasicResponse SubmitFormTaskBasic(SubmitFormTaskBasicRequest request);
    }

    /// <summary>
    /// Built from a binding and endpoint address given in code by WcfConfigurationFactory, so no
    /// endpoint is read from a configuration file.
    /// </summary>
    public class IntermediaryInboundExternalBasicClient : ClientBase<IIntermediaryInboundExternalBasic>
    {
        public IntermediaryInboundExternalBasicClient()
            : base(WcfConfigurationFactory.GetDefaultAltinn2Binding(), WcfConfigurationFactory.GetEndpointAddress("IntermediaryExternal/IntermediaryInboundBasic.svc", false))
        {
        }

        public void Test()
        {
            // Goes through Channel, so the call reaches the service, and a fault or transport
            // error surfaces as an exception here.
            Channel.Test();
        }
    }

    /// <summary>The fault detail every portal service returns; its contract name is shared by all references.</summary>
    [DataContract(Name = "AltinnFault", Namespace = "http://portal.local/services/common/fault")]
    public class AltinnFault
    {
        /// <summary>
        /// Members have no Order, so they serialize in alphabetical order of their property names,
        /// which therefore must stay unchanged.
        /// </summary>
        [DataMember] public string AltinnErrorMessage { get; set; }
        [DataMember] public string AltinnExtendedErrorMessage { get; set; }
        [DataMember] public string AltinnLocalizedErrorMessage { get; set; }
        [DataMember] public string ErrorGuid { get; set; }
        /// <summary>
        /// ErrorID is an int, so an absent value reads as 0.
        /// </summary>
        [DataMember] public int ErrorID { get; set; }
        [DataMember] public string UserGuid { get; set; }
        [DataMember] public string UserId { get; set; }
    }

    /// <summary>
    /// Unwrapped, so Body is written straight into the SOAP body under the element name
    /// SubmitFormTaskBasic given on the member.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class SubmitFormTaskBasicRequest
    {
        [MessageBodyMember(Name = "SubmitFormTaskBasic", Namespace = "http://portal.local/services/IntermediaryInbound", Order = 0)]
        public SubmitFormTaskBasicRequestBody Body;

        /// <summary>
        /// The parameterless constructor leaves Body null until it is set; the other takes the body
        /// in one step.
        /// </summary>
        public SubmitFormTaskBasicRequest()
        {
        }

        public SubmitFormTaskBasicRequest(SubmitFormTaskBasicRequestBody body)
        {
            Body = body;
        }
    }

    [DataContract(Namespace = "http://portal.local/services/IntermediaryInbound")]
    public class SubmitFormTaskBasicRequestBody
    {
        /// <summary>
        /// Order fixes the element sequence 0 to 6, and the public field names are the element
        /// names, so both must stay as they are.
        /// </summary>
        [DataMember(Order = 0)] public string systemUserName;
        [DataMember(Order = 1)] public string systemPassword;
        [DataMember(Order = 2)] public string userSSN;
        [DataMember(Order = 3)] public string userPassword;
        [DataMember(Order = 4)] public string userPinCode;
        [DataMember(Order = 5)] public string authMethod;
        /// <summary>
        /// The shipment goes last, after the system and user credentials and the authentication
        /// method.
        /// </summary>
        [DataMember(Order = 6)] public FormTaskShipmentBE formTaskShipment;
    }

    [MessageContract(IsWrapped = false)]
    public class SubmitFormTaskBasicResponse
    {
        [MessageBodyMember(Name = "SubmitFormTaskBasicResponse", Namespace = "http://portal.local/services/IntermediaryInbound", Order = 0)]
        public SubmitFormTaskBasicResponseBody Body;
    }

    [DataContract(Namespace = "http://portal.local/services/IntermediaryInbound")]
    public class SubmitFormTaskBasicResponseBody
    {
        /// <summary>
        /// The receipt for the submitted form task arrives in this field, which is named after the
        /// operation's result.
        /// </summary>
        [DataMember(Order = 0)] public ReceiptExternalBE SubmitFormTaskBasicResult;
    }

    /// <summary>
    /// Unordered members serialize alphabetically by property name, so renaming a property changes
    /// both its place and its name in the message.
    /// </summary>
    [DataContract(Namespace = "http://portal.local/services/Shipment")]
    public class FormTaskShipmentBE
    {
        [DataMember] public string Reportee { get; set; }
        [DataMember] public string ExternalShipmentReference { get; set; }
        /// <summary>
        /// FormTasks and Signatures each hold one object, while Attachments and Users are arrays.
        /// </summary>
        [DataMember] public FormTask FormTasks { get; set; }
        [DataMember] public Attachment[] Attachments { get; set; }
        [DataMember] public Signature Signatures { get; set; }
        /// <summary>
        /// The bool and int members always carry a value, false or 0 when unset, while CaseID is
        /// nullable and can be left null.
        /// </summary>
        [DataMember] public bool IsUserDelegationLocked { get; set; }
        [DataMember] public int UserDefinedNumberOfSignaturesRequired { get; set; }
        [DataMember] public DelegatedUserBE[] Users { get; set; }
        [DataMember] public EncryptedKeyBE EncryptedKey { get; set; }
        [DataMember] public int? CaseID { get; set; }
    }

    [DataContract(Namespace = "http://portal.local/services/Shipment")]
    public class FormTask
    {
        [DataMember] public string ServiceCode { get; set; }
        [DataMember] public int ServiceEdition { get; set; }
        /// <summary>
        /// Forms is an array, so one task can carry several forms.
        /// </summary>
        [DataMember] public Form[] Forms { get; set; }
    }

    [DataContract(Namespace = "http://portal.local/services/Shipment")]
    public class Form
    {
        [DataMember] public bool Completed { get; set; }
        [DataMember] public string DataFormatId { get; set; }
        [DataMember] public int DataFormatVersion { get; set; }
        [DataMember] public string EndUserSystemReference { get; set; }
        [DataMember] public string ParentReference { get; set; }
        [DataMember] public string FormData { get; set; }
    }

    [DataContract(Namespace = "http://portal.local/services/Shipment")]
    public class Attachment
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public string EndUserSystemReference { get; set; }
        [DataMember] public string ParentReference { get; set; }
        [DataMember] public string FileName { get; set; }
        /// <summary>
        /// The property name, spelled as it is, is the element name, so renaming it would change
        /// the contract; the bytes are sent as base64 text.
        /// </summary>
        [DataMember] public byte[] AttachementData { get; set; }
        [DataMember] public bool Encrypted { get; set; }
    }

    [DataContract(Namespace = "http://portal.local/services/Shipment")]
    public class Signature
    {
        [DataMember] public string EndUserSystemReference { get; set; }
        [DataMember] public string EndUserSystemUserId { get; set; }
        /// <summary>
        /// The two DateTime members always serialize a value; an unset one is DateTime.MinValue.
        /// </summary>
        [DataMember] public DateTime EndUserSystemLoginDateTime { get; set; }
        [DataMember] public DateTime EndUserSystemSignatureDateTime { get; set; }
        [DataMember] public string EndUserSystemVersion { get; set; }
        [DataMember] public string EndUserSystemSignatureLogId { get; set; }
    }

    [DataContract(Namespace = "http://portal.local/services/Shipment")]
    public class DelegatedUserBE
    {
        [DataMember] public string SSN { get; set; }
        [DataMember] public string Name { get; set; }
        /// <summary>
        /// A uint, so the count can't be negative.
        /// </summary>
        [DataMember] public uint NumberOfSignaturesAllowed { get; set; }
    }

    [DataContract(Namespace = "http://portal.local/services/Shipment")]
    public class EncryptedKeyBE
    {
        [DataMember] public ReporteeSymmetricKeyBE ReporteeSymmetricKey { get; set; }
        /// <summary>
        /// ServiceOwnerSymmetricKeysField goes on the wire under that exact name.
        /// </summary>
        [DataMember] public ServiceOwnerSymmetricKeyBE[] ServiceOwnerSymmetricKeysField { get; set; }
    }

    [DataContract(Namespace = "http://portal.local/services/Shipment")]
    public class ReporteeSymmetricKeyBE
    {
        [DataMember] public string Key { get; set; }
        [DataMember] public string ReporteeId { get; set; }
    }

    [DataContract(Namespace = "http://portal.local/services/Shipment")]
    public class ServiceOwnerSymmetricKeyBE
    {
        [DataMember] public string ServiceOwnerCode { get; set; }
        [DataMember] public int CertificateId { get; set; }
        [DataMember] public string Key { get; set; }
    }

    /// <summary>
    /// Same Receipt namespace and the same members as the receipt service's ReceiptExternal, but
    /// its enums are this reference's own types.
    /// </summary>
    [DataContract(Namespace = "http://portal.local/services/Receipt")]
    public class ReceiptExternalBE
    {
        [DataMember] public int ReceiptId { get; set; }
        [DataMember] public string ReceiptText { get; set; }
        [DataMember] public string ReceiptHistory { get; set; }
        [DataMember] public DateTime LastChanged { get; set; }
        [DataMember] public ReceiptTypeExternal ReceiptTypeName { get; set; }
        /// <summary>
        /// Enums with EnumMember serialize by member name, so the names, not the numeric values,
        /// must match the service's.
        /// </summary>
        [DataMember] public ReceiptStatusExternal ReceiptStatusCode { get; set; }
        /// <summary>
        /// ParentReceiptId is a plain int, so a missing value reads as 0.
        /// </summary>
        [DataMember] public int ParentReceiptId { get; set; }
        [DataMember] public ReferenceExternalBE[] References { get; set; }
    }

    [DataContract(Namespace = "http://portal.local/services/Receipt")]
    public class ReferenceExternalBE
    {
        [DataMember] public string ReferenceValue { get; set; }
        [DataMember] public ReferenceTypeExternal ReferenceTypeName { get; set; }
        [DataMember] public int ReporteeID { get; set; }
    }

    [DataContract(Namespace = "http://portal.local/services/Receipt")]
    public enum ReceiptStatusExternal
    {
        /// <summary>
        /// NotSet comes first, so it is the default value of an unset status.
        /// </summary>
        [EnumMember] NotSet,
        [EnumMember] OK,
        [EnumMember] UnExpectedError,
        [EnumMember] ValidationFailed,
        [EnumMember] Rejected
    }

    [DataContract(Namespace = "http://portal.local/services/Receipt")]
    public enum ReceiptTypeExternal
    {
        /// <summary>
        /// Unlike the receipt service's ReceiptTypeEnum, this enum has no All member.
        /// </summary>
        [EnumMember] NotSet,
        [EnumMember] FormTask,
        [EnumMember] Correspondence
    }

    [DataContract(Namespace = "http://portal.local/services/Receipt")]
    public enum ReferenceTypeExternal
    {
        [EnumMember] NotSet,
        [EnumMember] ArchiveReference
    }
}
