/*
 * Declares the contract for filling field info for an optional profile.
 */
using QUARANIA.Base;

namespace QUARANIA.Attributes
{
    public interface WLAttributeFill
    {
        bool FillAttributes(IFieldInfo ATT, string Profile = "");
    }
}
