// Service reference to the portal's reportee element list service, written in the shape of a
// generated reference with only the members that Altinn2Repository uses.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Syvitia.No.AltinnTransfer.Dal.Repository;

namespace Syvitia.No.AltinnTransfer.Dal.ReporteeElementListBasicServiceReference
{
    /// <summary>
    /// Service contract whose Namespace must match the one the service publishes, because WCF
    /// builds the SOAP action and the message element names from it; each operation lists
    /// AltinnFault so that a fault from the service arrives as FaultException&lt;AltinnFault&gt;
    /// with its detail readable.
    /// </summary>
    [ServiceContract(Namespace = "http://portal.local/services/ReporteeElementList")]
    public interface IReporteeElementListExternalBasic
    {
        /// <summary>
        /// Takes and returns nothing, so a call that comes back without an exception shows only
        /// that the binding, the address and the service answer.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(AltinnFault))]
        void Test();

        /// <summary>
        /// Uses message contracts instead of plain parameters, so the request on the wire is the
        /// body class below inside an element named after the operation.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(AltinnFault))]
        GetReporteeElementListBasicV2Response GetReporteeElementListBasicV2(GetReporteeElementListBasicV2Request request);

        /// <summary>
        /// Plain-parameter operation: WCF wraps the ten arguments in one request element in the
        /// order they are declared here, so reordering or renaming them changes the message the
        /// service receives.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(AltinnFault))]
        ReporteeElementBEList GetCorrespondenceListForReporteeBasic(string systemUserName, string systemPassword, string userSSN,
            string userPassword, string userPinCode, string authMethod, string reportee, DateTime fromDate, DateTime toDate, int languageID);
    }

    /// <summary>
    /// The binding and the address come from WcfConfigurationFactory rather than a config file,
    /// with the address built from the relative service path. Only Test is wrapped as a method of
    /// this class.
    /// </summary>
    public class ReporteeElementListExternalBasicClient : ClientBase<IReporteeElementListExternalBasic>
    {
        public ReporteeElementListExternalBasicClient()
            : base(WcfConfigurationFactory.GetDefaultAltinn2Binding(), WcfConfigurationFactory.GetEndpointAddress("ServiceEngineExternal/ReporteeElementListExternalBasic.svc", false))
        {
        }

        public void Test()
        {
            Channel.Test();
        }
    }

    /// <summary>
    /// Name and Namespace fix the XML element the fault detail is read from, so the class itself
    /// can be renamed but those two values cannot.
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
    /// IsWrapped = false adds no wrapper element of its own; the body member's Name supplies the
    /// operation-named element instead.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class GetReporteeElementListBasicV2Request
    {
        [MessageBodyMember(Name = "GetReporteeElementListBasicV2", Namespace = "http://portal.local/services/ReporteeElementList", Order = 0)]
        public GetReporteeElementListBasicV2RequestBody Body;
    }

    [DataContract(Namespace = "http://portal.local/services/ReporteeElementList")]
    public class GetReporteeElementListBasicV2RequestBody
    {
        /// <summary>
        /// The explicit Order keeps these members in this sequence; without it
        /// DataContractSerializer would write them in alphabetical order.
        /// </summary>
        [DataMember(Order = 0)] public string systemUserName;
        [DataMember(Order = 1)] public string systemPassword;
        [DataMember(Order = 2)] public string userSSN;
        [DataMember(Order = 3)] public string userPassword;
        [DataMember(Order = 4)] public string userPinCode;
        [DataMember(Order = 5)] public string authMethod;
        [DataMember(Order = 6)] public ExternalSearchBEV2 searchBE;
        [DataMember(Order = 7)] public int languageID;
    }

    [MessageContract(IsWrapped = false)]
    public class GetReporteeElementListBasicV2Response
    {
        [MessageBodyMember(Name = "GetReporteeElementListBasicV2Response", Namespace = "http://portal.local/services/ReporteeElementList", Order = 0)]
        public GetReporteeElementListBasicV2ResponseBody Body;
    }

    [DataContract(Namespace = "http://portal.local/services/ReporteeElementList")]
    public class GetReporteeElementListBasicV2ResponseBody
    {
        [DataMember(Order = 0)] public ReporteeElementBEV2List GetReporteeElementListBasicV2Result;
    }

    /// <summary>
    /// No Order is set here, so DataContractSerializer writes these members in alphabetical order:
    /// FromDate, Reportee, SearchString, SentAndArchived, ToBeProcessed, ToDate. A null FromDate or
    /// ToDate is sent as a nil element.
    /// </summary>
    [DataContract(Namespace = "http://portal.local/services/ReporteeElement")]
    public class ExternalSearchBEV2
    {
        [DataMember] public string SearchString { get; set; }
        [DataMember] public string Reportee { get; set; }
        [DataMember] public DateTime? FromDate { get; set; }
        [DataMember] public DateTime? ToDate { get; set; }
        [DataMember] public bool ToBeProcessed { get; set; }
        [DataMember] public bool SentAndArchived { get; set; }
    }

    /// <summary>
    /// CollectionDataContract makes this List subclass serialise as a named collection in the
    /// service's namespace instead of as a plain array.
    /// </summary>
    [CollectionDataContract(Namespace = "http://portal.local/services/ReporteeElement")]
    public class ReporteeElementBEV2List : List<ReporteeElementBEV2>
    {
    }

    [DataContract(Namespace = "http://portal.local/services/ReporteeElement")]
    public class ReporteeElementBEV2
    {
        [DataMember] public string ArchiveReference { get; set; }
        [DataMember] public string Title { get; set; }
    }

    [CollectionDataContract(Namespace = "http://portal.local/services/ReporteeElement")]
    public class ReporteeElementBEList : List<ReporteeElementBE>
    {
    }

    [DataContract(Namespace = "http://portal.local/services/ReporteeElement")]
    public class ReporteeElementBE
    {
        [DataMember] public int ReporteeElementId { get; set; }
        [DataMember] public string Title { get; set; }
        /// <summary>
        /// Not nullable, so an element missing from the response leaves DateTime.MinValue.
        /// </summary>
        [DataMember] public DateTime LastChanged { get; set; }
    }
}
