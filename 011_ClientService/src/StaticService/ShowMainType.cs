namespace Client.Service.StaticService
{
    /// <summary>
    /// Which page the memories-and-files window opens on: the memories, the file library, or the
    /// file translation. The menus send the first names, the window reads the second; the window
    /// itself (MemoriesAndFiles) opens on the memories. Names are only parsed back, never compared.
    /// </summary>
    public enum ShowMainType
    {
        Memory,
        MemoryMenus = Memory,
        MemoriesAndFiles = Memory,
        File,
        FileLibMenus = File,
        FileTranslate,
        ContrastView = FileTranslate,
    }
}
