using QUARANIA.Base;


namespace QUARANIA.Attributes {
    public class WLFField: WLFBaseFieldAttribute {
        private string _Commands { get; set; }
        private string _OrderNo { get; set; }
        /// <summary>
        /// OrderNo is stored but never copied into the field info.
        /// </summary>
        public WLFField(string Commands = "", string OrderNo = "") {
            _Commands = Commands;
            _OrderNo = OrderNo;
        }
        /// <summary>
        /// Ignores the profile, so every profile sees the member as a field.
        /// </summary>
        public override bool FillAttributes(IFieldInfo ATT, string Profile = "") {
            ATT.IsField = true;
            ATT.Commands = _Commands;
            return false;
        }

    }
}
