/*
 * Tags a method as an Event, storing the settable EventName in CommandName, so an unset name
 * writes null; profile ignored, returns true.
 */
using QUARANIA.Base;

namespace QUARANIA.Attributes {
    public class WLMEvent : WLBaseMethodAttribute {
        public string EventName {get;set;}
        public override bool FillAttributes(IMethodInfo ATT, string Profile = "") {
            ATT.MethodType = WLMethodType.Event;
            ATT.CommandName = EventName;
            return true;
        }
    }
}
