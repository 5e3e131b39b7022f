/*
 * Five value-kind tags stored as bytes, numbered 0 (String) through 4 (Binary) by declaration
 * order.
 */
namespace Obrotro.Msam.AccessObjects.GenericStorage
{
    public enum GenericStorageType : byte
    {
        String,
        Boolean,
        Int32,
        Guid,
        Binary
    };
}
