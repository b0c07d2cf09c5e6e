/*
 * One log entry for a data unit: entry type, logged time kept as text, user and role requirement.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto
{
    public class DataUnitMessageEntryDto
    {
        public string Type { get; set; }
        public string Logged { get; set; }
        public string User { get; set; }
        public string RoleRquirement { get; set; }
    }
}
