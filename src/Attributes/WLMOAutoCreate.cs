/*
 * A marker attribute with no data; its parameterless constructor does nothing.
 */
using System;

namespace QUARANIA.Attributes {
    public class WLMOAutoCreate : System.Attribute {

        
        public WLMOAutoCreate() {

        }
    }

}
