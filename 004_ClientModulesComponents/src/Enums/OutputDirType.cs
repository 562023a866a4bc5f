namespace Client.Modules.Components.Enums
{
    /// <summary>Where translated files go: the program's translation folder, beside the source, the desktop, or a folder chosen.</summary>
    public enum OutputDirType
    {
        ApplicationDir,
        SourceDir,
        UserDesktop,
        UserSelect,
    }
}
