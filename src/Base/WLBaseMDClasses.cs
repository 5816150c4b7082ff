/*
 * Same members, different order: casting between these enums swaps Master and Shadow.
 */
namespace QUARANIA.Base
{
    public enum WLModelContainerAccess { Shadow, Master, Sorted }

    public enum WLDataRowsKind { Master, Shadow, Sorted }
}
