/*
 * Immutable pair of a string element id and its string value, both fixed by the constructor.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto
{
    public class DataElemDtoSeres
    {
        public DataElemDtoSeres(string id, string value)
        {
            Id = id;
            StringValue = value;
        }

        public string Id { get; private set; }
        public string StringValue { get; private set; }
    }
}
