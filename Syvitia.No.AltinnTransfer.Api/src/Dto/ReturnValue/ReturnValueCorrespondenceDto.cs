/*
 * Correspondence response XML, extended with the attachments it carries.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto.ReturnValue
{
    public class ReturnValueCorrespondenceDto : GenericXmlResponseDto
    {
       public AttachmentCorrespondenceDto[] Attachments { get; set; }
    }
}
