/*
 * Symmetric key for one service owner, with the id of its certificate.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto.FormTask
{
    public class ServiceOwnerSymmetricKeyDto
    {
        public string ServiceOwnerCode { get; set; }
        public int CertificateId { get; set; }
        public string Key { get; set; }
    }
}
