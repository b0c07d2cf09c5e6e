/*
 * Receipt categories; NotSet is explicitly 0 and the rest count up in order, so FormTask = 1 and
 * LookUp = 14. Inserting a member shifts the values of all later ones.
 */
namespace Syvitia.No.AltinnTransfer.Api.Dto.Receipt
{
    public enum ReceiptEnumType
    {
        NotSet = 0,
        FormTask,
        Correspondence,
        PINCODE,
        Subscription,
        Outbound,
        PreFill,
        RegisterDLS,
        RegisterDSF,
        RegisterER,
        RegisterDSFProperty,
        RegisterDSFStreet,
        RegisterDSFCountry,
        RegisterDSFUser,
        LookUp
    }
}
