/*
 * Kinds of portal service; None is 0 and therefore the default.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto.MetaData
{
    public enum ServiceType
    {
        None,
        Correspondence,
        Reporting,
        Collaboration,
        Lookup
    }
}
