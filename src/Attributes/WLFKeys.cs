/*
 * Three field attributes marking key roles: a foreign key naming its parent model and column, an
 * auto-increment flag, and a primary key flag. Each writes only when ValidForProfile accepts the
 * profile, and each returns false.
 */
using QUARANIA.Base;

namespace QUARANIA.Attributes {
    public class WLFForeignKey: WLFBaseFieldAttribute {
        private string _ParentModel { get; set; }
        private string _ParentColumn { get; set; }
        public WLFForeignKey(string ParentModel, string ParentColumn) {
            _ParentModel = ParentModel;
            _ParentColumn = ParentColumn;
        }
        public override bool FillAttributes(IFieldInfo ATT, string Profile = "") {
            if (ValidForProfile(Profile)) {
                // The flag and both parent names are set together, so a field marked as foreign
                // key here also carries its parent reference.
                ATT.IsForeignKey = true;
                ATT.ForeignKeyParentModel=_ParentModel;
                ATT.ForeignKeyModelColumn = _ParentColumn;
            }
            return false;
        }
    }
    public class WLFAutoInc: WLFBaseFieldAttribute {
        public override bool FillAttributes(IFieldInfo ATT, string Profile = "") {
            if (ValidForProfile(Profile)) {
                ATT.IsAutoInc = true;
            }
            return false;
        }
    }
    public class WLFPrimaryKey: WLFBaseFieldAttribute {
        public override bool FillAttributes(IFieldInfo ATT, string Profile = "") {
            if (ValidForProfile(Profile)) {
               ATT.IsPrimaryKey= true; 
            }
            return false;
        }
    }
}
