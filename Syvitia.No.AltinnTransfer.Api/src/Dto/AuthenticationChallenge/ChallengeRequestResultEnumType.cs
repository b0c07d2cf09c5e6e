/*
 * Outcomes of an authentication challenge request, carried in AuthenticationChallengeDto.Status:
 * Ok or one of the failure reasons below.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto.AuthenticationChallenge
{
    public enum ChallengeRequestResultEnumType
    {
        /// <summary>
        /// Ok has value 0, the enum default, so a Status that was never assigned reads as success.
        /// </summary>
        Ok,
        /// <summary>
        /// Username or password was incorrect
        /// </summary>
        InvalidCredentials,
        /// <summary>
        /// Cant pair up a pin code with the user
        /// </summary>
        NoPinFound,
        /// <summary>
        /// Cant pair up a phone number with the user
        /// </summary>
        NoPhoneNumber,

        /// <summary>
        /// AuthenticationType PasswordV3
        /// </summary>
        UserLockedOut,
        /// <summary>
        /// AuthenticationType PinCodeType4Until12
        /// </summary>
        InvalidPinType
    }
}
