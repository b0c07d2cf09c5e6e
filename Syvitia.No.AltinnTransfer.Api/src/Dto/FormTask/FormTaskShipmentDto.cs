/*
 * Full shipment for one reportee: the form task, attachments with their data, signature details,
 * delegated users and signature-count rules, and encryption keys. CaseID is nullable and may be
 * left unset.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto.FormTask
{
    public class FormTaskShipmentDto
    {
        public string Reportee { get; set; }
        public string ExternalShipmentReference { get; set; }
        public FormTaskDto FormTasks { get; set; }
        public AttachmentDataDto[] Attachments { get; set; }
        public SignatureDto Signatures { get; set; }
        public bool IsUserDelegationLocked { get; set; }
        public int UserDefinedNumberOfSignaturesRequired { get; set; }
        public DelegatedUserDto[] Users { get; set; }
        public EncryptedKeyDto EncryptedKey { get; set; }
        public int? CaseID { get; set; }
    }
}
