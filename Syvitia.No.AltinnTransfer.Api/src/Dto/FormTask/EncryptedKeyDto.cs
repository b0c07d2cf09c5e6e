/*
 * Reportee symmetric key plus service-owner keys; the latter is a public field rather than a
 * property.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto.FormTask
{
    public class EncryptedKeyDto
    {
        public ReporteeSymmetricKeyDto ReporteeSymmetricKey { get; set; }
        public ServiceOwnerSymmetricKeyDto[] ServiceOwnerSymmetricKeysField;
    }
}
