/*
 * Result of GetAuthenticationChallenge, adding the challenge details to the base status fields.
 */
using Syvitia.No.AltinnTransfer.Api.Dto.AuthenticationChallenge;


namespace Syvitia.No.AltinnTransfer.Api.Dto.ReturnValue
{
    public class ReturnValueAuthenticationChallangeDto : ReturnValueBaseDto
    {
        public AuthenticationChallengeDto AuthenticationChallenge { get; set; }
    }
}
