/*
 * Pairs a relation name with its relation type.
 */
namespace QUARANIA.Base {
    public class WLModelRelation {
        public string RelationName { get; set; }
        public WLRelationType RelationType { get; set; }
    }
}
