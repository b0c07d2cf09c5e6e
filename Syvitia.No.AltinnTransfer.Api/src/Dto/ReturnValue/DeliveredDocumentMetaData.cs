/*
 * Archive reference and title of one delivered document in a reportee element listing.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto.ReturnValue
{
    public class DeliveredDocumentMetaData
    {
        public string ArchiveReference { get; set; }
        public string Title { get; set; }
    }
}
