namespace AsicSimSuite.AsicTracer {
    /// <summary>
    /// Where an option's value came from. A later source replaces an earlier one in the
    /// collection: Default, then CommandLine, then ConfigFile.
    /// </summary>
    public enum TracerOptionSource {
        Default,
        CommandLine,
        ConfigFile
    }
}
