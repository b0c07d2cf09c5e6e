/*
 * Immutable form data element keyed by numeric id and occurrence number, with its string value and
 * common-parent level.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto
{
    public class DataElemDto
    {
        /// <summary>
        /// Defaults CommonParentLevel to 1, so (5, 2, "x") gives Id 5, Occurence 2 and level 1.
        /// </summary>
        public DataElemDto(int id, int occurenceNo, string value) : this(id, occurenceNo, value, 1)
        {
        }

        public DataElemDto(int id, int occurenceNo, string value, int commonParentLevel)
        {
            Id = id;
            Occurence = occurenceNo;
            StringValue = value;
            CommonParentLevel = commonParentLevel;
        }

        public int Id { get; private set; }
        public string StringValue { get; private set; }
        public int Occurence { get; private set; }
        public int CommonParentLevel { get; private set; }
    }
}
