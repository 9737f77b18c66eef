namespace MapPackagePlugin {
    /// <summary>
    /// Kind of a file the map package is built from: an S-57 cell or the map package itself.
    /// </summary>
    public enum FileType {
        S57,
        MapPackage
    }
}
