using System.IO;
using Syvitia.No.AltinnTransfer.Api.Dto.FormTask;

namespace Syvitia.No.AltinnTransfer.Core
{
    /// <summary>
    /// Turns an attachment's description into the attachment sent in a shipment, with the bytes
    /// of the file at its Path.
    /// </summary>
    internal class AttachmentManager
    {
        private readonly AttachmentDto _attachment;

        internal AttachmentManager(AttachmentDto attachment)
        {
            _attachment = attachment;
        }

        internal AttachmentDataDto GetAttachmentDataDto()
        {
            return new AttachmentDataDto
            {
                Name = _attachment.Name,
                EndUserSystemReference = _attachment.EndUserSystemReference,
                ParentReference = _attachment.ParentReference,
                FileName = _attachment.FileName,
                Path = _attachment.Path,
                AttachementData = File.ReadAllBytes(_attachment.Path)
            };
        }
    }
}
