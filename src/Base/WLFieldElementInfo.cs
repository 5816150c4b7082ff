#pragma warning disable 1591

namespace QUARANIA.Base
{
    /// <summary>
    /// Informs the adapter about how the field is to be created into the physical storage. Not used for XML.
    /// </summary>
    public enum WLFieldKind
    {
        FKMemo = 0x1,
        FKBlob = 0x2,
        FKFile = 0x4,
        FKString = 0x8,
        FKShort = 0x10,
        FKInt16 = 0x20,
        FKInt32 = 0x40,
        FKInt64 = 0x80,
        FKUInt16 = 0x100,
        FKUInt32 = 0x200,
        FKUInt64 = 0x400,
        FKCurrency = 0x800,
        FKUshort = 0x1000,
        FKBool = 0x2000,
        FKFloat = 0x4000,
        FKDecimal = 0x8000,
        FKDateTime = 0x10000,
        FKTime = 0x20000,
        FKChar = 0x40000,
        FKGuid = 0x80000,
        FKByte = 0x100000,
        FKInt = 0x200000,
        FKAutoInc = 0x400000,
        /// <summary>
        /// Zero has no bits set, so OR-ing FKUnknown into a combination leaves it unchanged and it
        /// cannot be tested with a bitwise AND.
        /// </summary>
        FKUnknown = 0
    }

    public enum WLSortKind { Ascending, Descending };			// Direction of sorting
}
