/*
 * Credentials for SubmitSchema: the system-user name and password plus the end user's SSN,
 * password, PIN and authentication method. AltinnSystemAuthenticationDto carries only the system
 * pair. AltinnCallContext adds reportee, language and environment flags to these same fields. All
 * are plain strings with no validation here.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto.FormTask
{
    public class SubmitFormTaskAuthenticationDto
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
        /// social security number
        /// </summary>
        public string UserSsn { get; set; }
        /// <summary>
        ///  Password for user.
        /// </summary>
        public string UserPassword { get; set; }
        /// <summary>
        /// pin code
        /// </summary>
        public string PinCode { get; set; }
        /// <summary>
        /// Authentication method
        /// </summary>
        public string AuthenticationMethod { get; set; }
    }
}
