/*
 * Kinds of reference on a receipt, read through ReferenceDto.ReferenceTypeName. NotSet is 0 and
 * the default, and values follow declaration order, so ArchiveReference is 12.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto.Receipt
{
    public enum ReferenceEnumType
    {
        NotSet,
        ExternalShipmentReference, // For internal use of parter organisations
        EndUserSystemReference, // For notification of end-user in case of inline authentication.
        ParentReference, // Children in formTasksGroup
        SendersReference, // The needed back reference on DataUnitInReceiptDto level
        WorkFlowReference, // For workFlow Id
        BatchReference, // For batch Id
        OutboundShipmentReference, // For commication arrangements
        ReceiversReference, // For reference at the receiver
        /// <summary>
        /// Members from here on have no inline note; adding one before the end renumbers those
        /// after it.
        /// </summary>
        Altinn1Reference,
        OwnerPartyReference,
        PartyReference,
        ArchiveReference
    }
}
