namespace Client.Service.StaticService
{
    /// <summary>Which page the memories-and-files window opens on.</summary>
    public enum ShowMainType
    {
        Memory,
        MemoryMenus = Memory,
        File,
        FileLibMenus = File,
        FileTranslate,
        ContrastView,
        MemoriesAndFiles,
    }
}
