/*
 * Holds a file's path together with its type and state.
 */
namespace MapPackagePlugin {
    public class MapPackageFile {
        public string FilePath { get; set; }
        public FileType FileType { get; set; }
        public FileState FileState { get; set; }
    }
}
