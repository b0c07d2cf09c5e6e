/*
 * Symmetric key string tied to one reportee id.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto.FormTask
{
    public class ReporteeSymmetricKeyDto
    {
        public string Key { get; set; }
        public string ReporteeId { get; set; }
    }
}
