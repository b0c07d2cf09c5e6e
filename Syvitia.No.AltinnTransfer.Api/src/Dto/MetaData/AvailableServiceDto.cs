/*
 * Describes one service entry returned in the array of ReturnValueAvailableServicesDto by
 * GetAvailableServices, which is searched by external service code and free text. Each entry
 * combines the external service code with its edition code. It also holds owner code and name,
 * service and edition-version names, build package and edition-version ids, a ServiceType and a
 * validity window.
 */
using System;

namespace Syvitia.No.AltinnTransfer.Api.Dto.MetaData
{
    /// <summary>
    /// ValidFrom and ValidTo are non-nullable DateTime values, so an unset bound reads as
    /// DateTime.MinValue; ServiceType defaults to None because None is the enum's zero value.
    /// </summary>
    public class AvailableServiceDto
    {
        /// <summary>
        /// BuildPackageVersion
        /// </summary>
        public int BuildPackageVersion { get; set; }
        /// <summary>
        /// ExternalServiceCode
        /// </summary>
        public string ExternalServiceCode { get; set; }
        /// <summary>
        /// ExternalServiceEditionCode
        /// </summary>
        public int ExternalServiceEditionCode { get; set; }
        /// <summary>
        /// IsMatched
        /// </summary>
        public bool IsMatched { get; set; }
        /// <summary>
        /// ServiceEditionVersionId
        /// </summary>
        public int ServiceEditionVersionId { get; set; }
        /// <summary>
        /// ServiceEditionVersionName
        /// </summary>
        public string ServiceEditionVersionName { get; set; }
        /// <summary>
        /// ServiceName
        /// </summary>
        public string ServiceName { get; set; }
        /// <summary>
        /// ServiceOwnerCode
        /// </summary>
        public string ServiceOwnerCode { get; set; }
        
        /// <summary>
        /// Senders name. Norwegian name 
        /// </summary>
        public string ServiceOwnerName { get; set; }
        
        /// <summary>
        /// Service type tells which kind of service it is.
        /// </summary>
        public ServiceType ServiceType { get; set; }
        /// <summary>
        /// Service is available from this date per layout set.
        /// </summary>
        public DateTime ValidFrom { get; set; }
        /// <summary>
        /// Service is available to this date per layout set.
        /// </summary>
        public DateTime ValidTo { get; set; }
    }
}
