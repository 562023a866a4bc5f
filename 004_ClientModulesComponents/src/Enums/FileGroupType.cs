/*
 * Ways to group files: by folder, by source and target, or by file type.
 */
namespace Client.Modules.Components.Enums
{
    public enum FileGroupType
    {
        Folder,
        SourceTarget,
        FileType,
    }
}
