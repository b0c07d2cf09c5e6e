/*
 * One typed reference on a receipt; ReferenceTypeName says what kind the value is, and ReporteeID
 * ties it to a reportee.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto.Receipt
{
    public class ReferenceDto
    {
        public string ReferenceValue { get; set; }
        public ReferenceEnumType ReferenceTypeName { get; set; }
        public int ReporteeID { get; set; }
    }
}
