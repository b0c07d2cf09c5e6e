/*
 * Correspondence attachment pairing a file name with its attachment payload, returned in
 * ReturnValueCorrespondenceDto.Attachments.
 */
using Syvitia.No.AltinnTransfer.Api.Dto.FormTask;
using Syvitia.No.CommonLib;

namespace Syvitia.No.AltinnTransfer.Api.Dto.ReturnValue
{
    public class AttachmentCorrespondenceDto
    {
        public string FileName { get; set; }
        public AttachmentDataDto Data { get; set; }
    }
}
