/*
 * The covariant out T lets a mapper to a derived DTO stand in for a mapper to its base type.
 */
namespace Syvitia.No.AltinnTransfer.Api
{
    /// <summary>
    /// Handles reverse mapping from Xml to T
    /// </summary>
    public interface IAltinnXmlToDtoMapper<out T>
    {
        T MapXmlToDto(string xmlData);
    }
}
