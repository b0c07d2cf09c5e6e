// Service reference to the portal's service metadata service, written in the shape of a generated
// reference with only the members that Altinn2Repository and Mapper use.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Syvitia.No.AltinnTransfer.Dal.Repository;
using AltinnFault = Syvitia.No.AltinnTransfer.Dal.IntermediaryInboundBasicServiceReference.AltinnFault;

namespace Syvitia.No.AltinnTransfer.Dal.ServiceMetaDataExternalBasicServiceReference
{
    /// <summary>
    /// Its faults use the AltinnFault brought in by the using alias above, not a class of this
    /// namespace.
    /// </summary>
    [ServiceContract(Namespace = "http://portal.local/services/ServiceMetaData")]
    public interface IServiceMetaDataExternalBasic
    {
        [OperationContract]
        [FaultContract(typeof(AltinnFault))]
        void Test();

        [OperationContract]
        [FaultContract(typeof(AltinnFault))]
        AvailableServiceBEV2List GetAvailableServicesBasicV2(string systemUserName, string systemUserPassword, int languageID);

        [OperationContract]
        [FaultContract(typeof(AltinnFault))]
        LogicalFormSchemaDefinitionBEList GetFormTaskSchemaDefinitionsBasic(string systemUserName, string systemUserPassword, string externalServiceCode, int externalServiceEditionCode);
    }

    /// <summary>
    /// Built like the other reference clients: the binding and the address come from
    /// WcfConfigurationFactory, and only Test is wrapped as a method.
    /// </summary>
    public class ServiceMetaDataExternalBasicClient : ClientBase<IServiceMetaDataExternalBasic>
    {
        public ServiceMetaDataExternalBasicClient()
            : base(WcfConfigurationFactory.GetDefaultAltinn2Binding(), WcfConfigurationFactory.GetEndpointAddress("ServiceEngineExternal/ServiceMetaDataExternalBasic.svc", false))
        {
        }

        public void Test()
        {
            Channel.Test();
        }
    }

    /// <summary>
    /// CollectionDataContract makes this List subclass serialise as a named collection in the
    /// service's namespace.
    /// </summary>
    [CollectionDataContract(Namespace = "http://portal.local/services/ServiceMetaData")]
    public class AvailableServiceBEV2List : List<AvailableServiceV2>
    {
    }

    /// <summary>
    /// No Order is set, so DataContractSerializer reads and writes these members in alphabetical
    /// order.
    /// </summary>
    [DataContract(Namespace = "http://portal.local/services/ServiceMetaData")]
    public class AvailableServiceV2
    {
        [DataMember] public string ExternalServiceCode { get; set; }
        [DataMember] public int ExternalServiceEditionCode { get; set; }
        [DataMember] public string ServiceName { get; set; }
        [DataMember] public string ServiceOwnerCode { get; set; }
        [DataMember] public string ServiceOwnerName { get; set; }
        [DataMember] public ServiceTypeV2 ServiceType { get; set; }
        [DataMember] public DateTime ValidFrom { get; set; }
        [DataMember] public DateTime ValidTo { get; set; }
    }

    /// <summary>
    /// DataContractSerializer matches enum values by member name, so a value the service sends that
    /// is not listed here makes deserialisation throw.
    /// </summary>
    [DataContract(Namespace = "http://portal.local/services/ServiceMetaData")]
    public enum ServiceTypeV2
    {
        [EnumMember] None,
        [EnumMember] Correspondence,
        [EnumMember] Reporting
    }

    [CollectionDataContract(Namespace = "http://portal.local/services/ServiceMetaData")]
    public class LogicalFormSchemaDefinitionBEList : List<LogicalFormSchemaDefinition>
    {
    }

    [DataContract(Namespace = "http://portal.local/services/ServiceMetaData")]
    public class LogicalFormSchemaDefinition
    {
        [DataMember] public string DataFormatID { get; set; }
        [DataMember] public int DataFormatProviderTypeID { get; set; }
        [DataMember] public int DataFormatVersion { get; set; }
        /// <summary>
        /// Carries the schema text itself as a string, not a reference to it.
        /// </summary>
        [DataMember] public string DataFormatXsd { get; set; }
        [DataMember] public int LogicalFormID { get; set; }
    }
}
