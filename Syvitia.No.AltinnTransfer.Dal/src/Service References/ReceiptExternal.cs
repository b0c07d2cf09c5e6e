// Service reference to the portal's receipt service, written in the shape of a generated reference
// with only the members that Altinn2Repository and Mapper use.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Syvitia.No.AltinnTransfer.Dal.Repository;
using AltinnFault = Syvitia.No.AltinnTransfer.Dal.IntermediaryInboundBasicServiceReference.AltinnFault;

namespace Syvitia.No.AltinnTransfer.Dal.ReceiptExternalServiceReference
{
    /// <summary>
    /// Unlike the other references, its operations take plain parameters, so WCF wraps them in
    /// elements named after the operation and each parameter; renaming a parameter changes the
    /// message.
    /// </summary>
    [ServiceContract(Namespace = "http://portal.local/services/ReceiptExternal")]
    public interface IReceiptExternalBasic
    {
        /// <summary>
        /// Faults use the AltinnFault aliased from the intermediary inbound reference, so one fault
        /// type serves both clients.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(AltinnFault))]
        void Test();

        [OperationContract]
        [FaultContract(typeof(AltinnFault))]
        ReceiptExternalList GetReceiptListBasic(string systemUserName, string systemPassword, ReceiptTypeEnum receiptType, DateTime dateFrom, DateTime dateTo);

        /// <summary>
        /// A single receipt is looked up through ReceiptSearchExternal, which carries only
        /// ReceiptId.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(AltinnFault))]
        ReceiptExternal GetReceiptBasic(string systemUserName, string systemPassword, ReceiptSearchExternal receipt);
    }

    public class ReceiptExternalBasicClient : ClientBase<IReceiptExternalBasic>
    {
        /// <summary>
        /// The binding and address come from WcfConfigurationFactory in code, not from a
        /// configuration file.
        /// </summary>
        public ReceiptExternalBasicClient()
            : base(WcfConfigurationFactory.GetDefaultAltinn2Binding(), WcfConfigurationFactory.GetEndpointAddress("IntermediaryExternal/ReceiptExternalBasic.svc", false))
        {
        }

        public void Test()
        {
            Channel.Test();
        }
    }

    /// <summary>
    /// Serialized as a list of ReceiptExternal items, and usable as a List&lt;ReceiptExternal&gt;
    /// in code.
    /// </summary>
    [CollectionDataContract(Namespace = "http://portal.local/services/Receipt")]
    public class ReceiptExternalList : List<ReceiptExternal>
    {
    }

    /// <summary>
    /// Matches ReceiptExternalBE from the intermediary inbound reference member for member, but
    /// uses this reference's own enum types.
    /// </summary>
    [DataContract(Namespace = "http://portal.local/services/Receipt")]
    public class ReceiptExternal
    {
        [DataMember] public int ReceiptId { get; set; }
        [DataMember] public string ReceiptText { get; set; }
        [DataMember] public string ReceiptHistory { get; set; }
        [DataMember] public DateTime LastChanged { get; set; }
        [DataMember] public ReceiptTypeEnum ReceiptTypeName { get; set; }
        /// <summary>
        /// EnumMember enums serialize by name, so any status or type name the service sends must
        /// exist here to deserialize.
        /// </summary>
        [DataMember] public ReceiptStatusEnum ReceiptStatusCode { get; set; }
        [DataMember] public int ParentReceiptId { get; set; }
        [DataMember] public Reference[] References { get; set; }
    }

    [DataContract(Namespace = "http://portal.local/services/Receipt")]
    public class Reference
    {
        [DataMember] public string ReferenceValue { get; set; }
        [DataMember] public ReferenceType ReferenceTypeName { get; set; }
        [DataMember] public int ReporteeID { get; set; }
    }

    [DataContract(Namespace = "http://portal.local/services/Receipt")]
    public class ReceiptSearchExternal
    {
        [DataMember] public int ReceiptId { get; set; }
    }

    [DataContract(Namespace = "http://portal.local/services/Receipt")]
    public enum ReceiptStatusEnum
    {
        /// <summary>
        /// NotSet is first, so it is the value of an unset status.
        /// </summary>
        [EnumMember] NotSet,
        [EnumMember] OK,
        [EnumMember] UnExpectedError,
        [EnumMember] ValidationFailed,
        [EnumMember] Rejected
    }

    [DataContract(Namespace = "http://portal.local/services/Receipt")]
    public enum ReceiptTypeEnum
    {
        /// <summary>
        /// All exists only in this enum, not in the intermediary inbound reference's
        /// ReceiptTypeExternal.
        /// </summary>
        [EnumMember] NotSet,
        [EnumMember] All,
        [EnumMember] FormTask,
        [EnumMember] Correspondence
    }

    [DataContract(Namespace = "http://portal.local/services/Receipt")]
    public enum ReferenceType
    {
        [EnumMember] NotSet,
        [EnumMember] ArchiveReference
    }
}
