/*
 * Only the system-user name and password; the lookup calls on IAltinnTransferService use it to
 * authenticate.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto
{
    public class AltinnSystemAuthenticationDto
    {
        public string SystemUserName { get; set; }
        public string SystemPassword { get; set; }
    }
}
