/*
 * Plain property bag naming a dataset, flags for insert, update, delete and select, and a URL.
 */
namespace QUARANIA.Attributes {
    public class WLFAdapterInfo {
        public string DatasetName { get; set; }
        public bool Insert { get; set; }
        public bool Update { get; set; }
        public bool Delete { get; set; }
        public bool Select { get; set; }
        public string URL { get; set; }
    }
}
