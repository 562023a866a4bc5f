/*
 * Two extension methods move work process data between the ProcessInfo entity and
 * ProcessInfoVModel through AutoMapper's static Mapper.
 */
using AutoMapper;
using Client.EntityModels.Login;
using Client.MapModels;

public static class ProcessInfoMapper
{
    static ProcessInfoMapper()
    {
    }

    /// <summary>
    /// ProcessInfo to VModel
    /// </summary>
    public static ProcessInfoVModel MapEntityToVModel(this ProcessInfo src)
    {
        return Mapper.Map<ProcessInfo, ProcessInfoVModel>(src);
    }

    /// <summary>
    /// VModel to ProcessInfo
    /// </summary>
    public static ProcessInfo MapVmodelToEntity(this ProcessInfoVModel src)
    {
        return Mapper.Map<ProcessInfoVModel, ProcessInfo>(src);
    }
}
