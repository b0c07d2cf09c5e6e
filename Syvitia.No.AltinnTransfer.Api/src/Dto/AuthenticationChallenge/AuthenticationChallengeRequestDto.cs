/*
 * Input to GetAuthenticationChallenge: auth method, system user, end-user SSN and password, and
 * the production or test switch.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto.AuthenticationChallenge
{
    public class AuthenticationChallengeRequestDto
    {
        public string AuthMethod { get; set; }
        public string SystemUserName { get; set; }
        public string UserPassword { get; set; }
        public string UserSSN { get; set; }
        public bool IsProduction { get; set; }
    }
}
