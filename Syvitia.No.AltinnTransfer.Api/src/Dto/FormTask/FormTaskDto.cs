/*
 * Groups an array of forms under one service code and edition.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto.FormTask
{
    public class FormTaskDto
    {
        public string ServiceCode { get; set; }
        public int ServiceEdition { get; set; }
        public FormDto[] Forms { get; set; }
    }
}
