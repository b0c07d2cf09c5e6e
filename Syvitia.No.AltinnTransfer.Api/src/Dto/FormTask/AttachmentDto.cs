/*
 * Attachment metadata: name, file name, path, and end-user-system and parent references placing it
 * within a shipment.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto.FormTask
{
    public class AttachmentDto
    {
        public string Name { get; set; }
        public string EndUserSystemReference { get; set; }
        public string ParentReference { get; set; }
        public string FileName { get; set; }
        public string Path { get; set; }
    }
}
