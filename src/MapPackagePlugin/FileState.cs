namespace MapPackagePlugin {
    /// <summary>
    /// Whether a file is added to the map package or removed from it.
    /// </summary>
    public enum FileState {
        Added,
        Removed
    }
}
