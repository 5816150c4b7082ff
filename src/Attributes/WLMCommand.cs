/*
 * Method attribute that tags a method as a Command and records the given command name; it ignores
 * the profile entirely and returns true.
 */
using QUARANIA.Base;

namespace QUARANIA.Attributes {
    public class WLMCommand : WLBaseMethodAttribute {
        private string _CommandName { get; set; }
        public WLMCommand(string CommandName) {
            _CommandName = CommandName;
        }
        public override bool FillAttributes(IMethodInfo ATT, string Profile = "") {
            ATT.MethodType = WLMethodType.Command;
            ATT.CommandName = _CommandName;
            return true;
        }
    }
}
