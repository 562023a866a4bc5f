/*
 * Maps the menu-side FileInfo entity to FileInfoVModel and back through the static AutoMapper
 * configuration.
 */
using AutoMapper;
using Client.EntityModels.Menu;
using Client.MapModels;

public static class FileInfoMapper
{
    static FileInfoMapper()
    {
    }

    /// <summary>
    /// FileInfo to VModel
    /// </summary>
    public static FileInfoVModel MapEntityToVModel(this FileInfo src)
    {
        return Mapper.Map<FileInfo, FileInfoVModel>(src);
    }

    /// <summary>
    /// VModel to FileInfo
    /// </summary>
    public static FileInfo MapVmodelToEntity(this FileInfoVModel src)
    {
        return Mapper.Map<FileInfoVModel, FileInfo>(src);
    }
}
