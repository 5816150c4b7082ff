namespace QUARANIA.Base
{
    /// <summary>
    /// Pairs a command string with its value.
    /// </summary>
    public class WLExpressionCommandInfo
    {
        /// <summary>
        /// Value
        /// </summary>
        public object Value { get; set; }
        /// <summary>
        /// Command
        /// </summary>
        public string Command { get; set; }
        /// <summary>
        /// Constructor instance
        /// </summary>
        /// <param name="command">command</param>
        /// <param name="value">value</param>
        public WLExpressionCommandInfo(string command, object value)
        {
            // Both arguments are stored as given, with no checks, so either may be null.
            Command = command;
            Value = value;
        }
    }
}
