/*
 * Schema 4685 settings: a month range within Year plus two report flags; nothing here enforces
 * 1–12 or From ≤ To.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto
{
    public class Schema4685Request
    {
        public int PeriodMonthFrom { get; set; }
        public int PeriodMonthTo { get; set; }
        public bool IsWorkingConditionReported { get; set; }
        public bool IsIncomeAndPayrollTaxReported { get; set; }
        public int Year { get; set; }
    }
}
