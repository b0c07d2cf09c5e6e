// Service reference to the portal's system authentication service, written in the shape of a
// generated reference with only the members that Altinn2Repository and Mapper use.
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using Syvitia.No.AltinnTransfer.Dal.Repository;

namespace Syvitia.No.AltinnTransfer.Dal.SystemAuthenticationServiceReference
{
    /// <summary>
    /// Each operation lists this namespace's own AltinnFault, so a fault arrives as
    /// FaultException&lt;AltinnFault&gt; with its detail readable.
    /// </summary>
    [ServiceContract(Namespace = "http://portal.local/services/SystemAuthentication")]
    public interface ISystemAuthenticationExternal
    {
        [OperationContract]
        [FaultContract(typeof(AltinnFault))]
        void Test();

        [OperationContract]
        [FaultContract(typeof(AltinnFault))]
        AuthenticationChallengeBE GetAuthenticationChallenge(AuthenticationChallengeRequestBE challengeRequest);
    }

    /// <summary>
    /// Uses the AuthenticationExternal path instead of ServiceEngineExternal, but takes the same
    /// default binding as the other clients.
    /// </summary>
    public class SystemAuthenticationExternalClient : ClientBase<ISystemAuthenticationExternal>
    {
        public SystemAuthenticationExternalClient()
            : base(WcfConfigurationFactory.GetDefaultAltinn2Binding(), WcfConfigurationFactory.GetEndpointAddress("AuthenticationExternal/SystemAuthentication.svc", false))
        {
        }

        public void Test()
        {
            Channel.Test();
        }
    }

    /// <summary>
    /// Has the same contract Name and Namespace as the AltinnFault of the reporting reference, so
    /// both read the same fault element.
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
    /// With no Order set, DataContractSerializer writes these alphabetically, which is also the
    /// order they are declared in.
    /// </summary>
    [DataContract(Namespace = "http://portal.local/services/Authentication")]
    public class AuthenticationChallengeRequestBE
    {
        [DataMember] public string AuthMethod { get; set; }
        [DataMember] public string SystemUserName { get; set; }
        [DataMember] public string UserPassword { get; set; }
        [DataMember] public string UserSSN { get; set; }
    }

    [DataContract(Namespace = "http://portal.local/services/Authentication")]
    public class AuthenticationChallengeBE
    {
        [DataMember] public string Message { get; set; }
        [DataMember] public ChallengeRequestResult Status { get; set; }
        [DataMember] public DateTime ValidFrom { get; set; }
        [DataMember] public DateTime ValidTo { get; set; }
    }

    /// <summary>
    /// Matched by member name; a status value the service sends that is not listed here makes
    /// deserialisation throw.
    /// </summary>
    [DataContract(Namespace = "http://portal.local/services/Authentication")]
    public enum ChallengeRequestResult
    {
        [EnumMember] Ok,
        [EnumMember] InvalidCredentials,
        [EnumMember] InvalidPinType
    }
}
