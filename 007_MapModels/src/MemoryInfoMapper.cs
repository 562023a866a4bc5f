/*
 * Moves translation-memory entries between the MemoryInfo entity and MemoryInfoVModel using
 * AutoMapper's static Mapper in either direction.
 */
using AutoMapper;
using Client.EntityModels.Menu;
using Client.MapModels;

public static class MemoryInfoMapper
{
    static MemoryInfoMapper()
    {
    }

    /// <summary>
    /// MemoryInfo to VModel
    /// </summary>
    public static MemoryInfoVModel MapEntityToVModel(this MemoryInfo src)
    {
        return Mapper.Map<MemoryInfo, MemoryInfoVModel>(src);
    }

    /// <summary>
    /// VModel to MemoryInfo
    /// </summary>
    public static MemoryInfo MapVmodelToEntity(this MemoryInfoVModel src)
    {
        return Mapper.Map<MemoryInfoVModel, MemoryInfo>(src);
    }
}
