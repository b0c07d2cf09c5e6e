/*
 * One form in a form task: completion flag, data format id and version, end-user-system and parent
 * references, and the form payload as a string.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto.FormTask
{
    public class FormDto
    {
        public bool Completed { get; set; }
        public string DataFormatId { get; set; }
        public int DataFormatVersion { get; set; }
        public string EndUserSystemReference { get; set; }
        public string ParentReference { get; set; }
        public string FormData { get; set; }
    }
}
