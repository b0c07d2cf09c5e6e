/*
 * Query filter handed to IDbToXmlAdapter.GetXmlData to narrow results by employee name or company
 * name.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto
{
    public class FilterDto
    {
        public string EmployeeName { get; set; }
        public string Bedriftsnavn { get; set; }
    }
}
