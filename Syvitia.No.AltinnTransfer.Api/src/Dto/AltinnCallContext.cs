/*
 * Carries the identity and environment settings for one call to the government portal. It holds
 * the system-user credentials, the reportee being acted for, and the end user's SSN, password, PIN
 * and authentication method. It also holds a language code and two switches: production versus
 * test, and local mocked XML versus live calls. GetReporteeElementListExternal and
 * GetCorrespondenceListForReportee take it as their context.
 */
using Syvitia.No.CommonLib;

namespace Syvitia.No.AltinnTransfer.Api.Dto
{
    /// <summary>
    /// Encapsulates a runtime context that identifies the owning user and system.
    /// </summary>
    public class AltinnCallContext
    {
        /// <summary>
        /// Username (typically social security number) of the systemuser.
        /// </summary>
        public string SystemUserName { get; set; }
        /// <summary>
        /// password for the systemuser.
        /// </summary>
        public string SystemPassword { get; set; }
        /// <summary>
        /// either organization number or social security number
        /// </summary>
        public string ReporteeNumber { get; set; }
        /// <summary>
        /// pin code
        /// </summary>
        public string PinCode { get; set; }
        /// <summary>
        /// Authentication method
        /// </summary>
        public string AuthenticationMethod { get; set; }
        /// <summary>
        /// end users social sec number
        /// </summary>
        public string UserSsn { get; set; }
        /// <summary>
        /// password
        /// </summary>
        public string UserPassword;
        /// <summary>
        /// Numeric language code passed through as is; no range check is applied here, so any int
        /// is accepted.
        /// </summary>
        public int LanguageCode { get; set; }
        /// <summary>
        /// whether to use production or test environment
        /// </summary>
        public bool IsProduction { get; set; }
        /// <summary>
        /// if true, system will use local saved xml files instead of Altinn
        /// </summary>
        public bool IsMockedMode { get; set; }

        /// <summary>
        /// Returns the XML that the CommonLib serializer produces for a copy of this instance whose
        /// passwords, PIN code and SSN are left empty, so the text carries no secrets.
        /// </summary>
        public override string ToString()
        {
            var copy = (AltinnCallContext)MemberwiseClone();
            copy.SystemPassword = copy.UserPassword = copy.PinCode = copy.UserSsn = null;
            return XmlSerializer<AltinnCallContext>.SerializeToXml(copy);
        }
    }
}
