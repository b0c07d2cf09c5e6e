// Service reference to the portal's correspondence service, written in the shape of a generated
// reference with only the members that Altinn2Repository uses.
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Syvitia.No.AltinnTransfer.Dal.Repository;

namespace Syvitia.No.AltinnTransfer.Dal.CorrespondenceExternalBasicServiceReference
{
    /// <summary>
    /// The contract's namespace must match the service's, since it names the operation elements on
    /// the wire.
    /// </summary>
    [ServiceContract(Namespace = "http://portal.local/services/Correspondence")]
    public interface ICorrespondenceExternalBasic
    {
        /// <summary>
        /// FaultContract lets a portal fault reach the caller as FaultException&lt;AltinnFault&gt;
        /// carrying the details below, instead of a bare FaultException.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(AltinnFault))]
        void Test();

        [OperationContract]
        [FaultContract(typeof(AltinnFault))]
        GetCorrespondenceForEndUserSystemsBasicV2Response GetCorrespondenceForEndUserSystemsBasicV2(GetCorrespondenceForEndUserSystemsBasicV2Request request);
    }

    /// <summary>
    /// This AltinnFault has the same contract name and namespace as the one in the intermediary
    /// inbound reference, so both read the same fault XML.
    /// </summary>
    [DataContract(Name = "AltinnFault", Namespace = "http://portal.local/services/common/fault")]
    public class AltinnFault
    {
        [DataMember] public string AltinnErrorMessage { get; set; }
        [DataMember] public string AltinnExtendedErrorMessage { get; set; }
        [DataMember] public string AltinnLocalizedErrorMessage { get; set; }
        [DataMember] public string ErrorGuid { get; set; }
        [DataMember] public int ErrorID { get; set; }
        [DataMember] public string UserGuid { get; set; }
        [DataMember] public string UserId { get; set; }
    }

    /// <summary>
    /// The binding and endpoint are set in code from WcfConfigurationFactory, so no configuration
    /// file entry is read for this client.
    /// </summary>
    public class CorrespondenceExternalBasicClient : ClientBase<ICorrespondenceExternalBasic>
    {
        public CorrespondenceExternalBasicClient()
            : base(WcfConfigurationFactory.GetDefaultAltinn2Binding(), WcfConfigurationFactory.GetEndpointAddress("ServiceEngineExternal/CorrespondenceExternalBasic.svc", false))
        {
        }

        public void Test()
        {
            // Channel.Test makes a real round trip to the service.
            Channel.Test();
        }
    }

    /// <summary>
    /// Unwrapped, so the Body member itself becomes the operation element in the SOAP body, named
    /// by its MessageBodyMember attribute.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class GetCorrespondenceForEndUserSystemsBasicV2Request
    {
        [MessageBodyMember(Name = "GetCorrespondenceForEndUserSystemsBasicV2", Namespace = "http://portal.local/services/Correspondence", Order = 0)]
        public GetCorrespondenceForEndUserSystemsBasicV2RequestBody Body;
    }

    /// <summary>
    /// Fields serialize under their own names in Order 0 to 7, so renaming or reordering a field
    /// changes the message the service receives.
    /// </summary>
    [DataContract(Namespace = "http://portal.local/services/Correspondence")]
    public class GetCorrespondenceForEndUserSystemsBasicV2RequestBody
    {
        [DataMember(Order = 0)] public string systemUserName;
        [DataMember(Order = 1)] public string systemPassword;
        [DataMember(Order = 2)] public string userSSN;
        [DataMember(Order = 3)] public string userPassword;
        [DataMember(Order = 4)] public string userPinCode;
        [DataMember(Order = 5)] public string authMethod;
        [DataMember(Order = 6)] public int correspondenceID;
        [DataMember(Order = 7)] public int languageID;
    }

    [MessageContract(IsWrapped = false)]
    public class GetCorrespondenceForEndUserSystemsBasicV2Response
    {
        [MessageBodyMember(Name = "GetCorrespondenceForEndUserSystemsBasicV2Response", Namespace = "http://portal.local/services/Correspondence", Order = 0)]
        public GetCorrespondenceForEndUserSystemsBasicV2ResponseBody Body;
    }

    [DataContract(Namespace = "http://portal.local/services/Correspondence")]
    public class GetCorrespondenceForEndUserSystemsBasicV2ResponseBody
    {
        /// <summary>
        /// The result element takes this member's name, so the name must stay as it is.
        /// </summary>
        [DataMember(Order = 0)] public CorrespondenceForEndUserSystemV2 GetCorrespondenceForEndUserSystemsBasicV2Result;
    }

    [DataContract(Namespace = "http://portal.local/services/CorrespondenceData")]
    public class CorrespondenceForEndUserSystemV2
    {
        /// <summary>
        /// Members without Order serialize in alphabetical order of their names.
        /// </summary>
        [DataMember] public string CorrespondenceSubject { get; set; }
        [DataMember] public AttachmentBEV2List CorrespondenceAttachments { get; set; }
    }

    /// <summary>
    /// Serialized as a list of AttachmentBEV2 items.
    /// </summary>
    [CollectionDataContract(Namespace = "http://portal.local/services/CorrespondenceData")]
    public class AttachmentBEV2List : List<AttachmentBEV2>
    {
    }

    [DataContract(Namespace = "http://portal.local/services/CorrespondenceData")]
    public class AttachmentBEV2
    {
        [DataMember] public string FileName { get; set; }
        /// <summary>
        /// AttachmentData is serialized as base64 text.
        /// </summary>
        [DataMember] public byte[] AttachmentData { get; set; }
    }
}
