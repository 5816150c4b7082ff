/*
 * Holds one sort entry as plain settable values: a column name, an integer order and a WLSortKind.
 */
namespace QUARANIA.Base
{
    public class WLSortElement
    {
        private string _ColumnName;
        private int _ColumnOrder;
        private WLSortKind _Kind;
        public string ColumnName { get { return _ColumnName; } set { _ColumnName = value; } }
        public int ColumnOrder { get { return _ColumnOrder; } set { _ColumnOrder = value; } }
        public WLSortKind Kind { get { return _Kind; } set { _Kind = value; } }
    }
}
