/*
 * Attachment metadata plus its raw bytes and a flag marking those bytes as encrypted.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto.FormTask
{
    public class AttachmentDataDto : AttachmentDto
    {
        public byte[] AttachementData { get; set; }
        public bool Encrypted { get; set; }
    }
}
