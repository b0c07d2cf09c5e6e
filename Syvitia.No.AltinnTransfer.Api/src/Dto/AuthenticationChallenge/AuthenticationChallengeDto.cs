/*
 * Challenge outcome: a status from ChallengeRequestResultEnumType, a message, and the window
 * during which the challenge is valid.
 */
using System;

namespace Syvitia.No.AltinnTransfer.Api.Dto.AuthenticationChallenge
{
    public class AuthenticationChallengeDto
    {
        public string Message { get; set; }
        public ChallengeRequestResultEnumType Status { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime ValidTo { get; set; }
    }
}
