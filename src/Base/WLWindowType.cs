#pragma warning disable 1591
namespace QUARANIA.Base
{
    /// <summary>
    /// The type of window used to represent the model instance.
    /// </summary>
    public enum WLWindowType
    {
        /// <summary>
        /// Default window
        /// </summary>
        Default = 0,
        /// <summary>
        /// Regular window
        /// </summary>
        Window = 1,
        /// <summary>
        /// Modal window
        /// </summary>
        ModalWindow = 2
    }

}
