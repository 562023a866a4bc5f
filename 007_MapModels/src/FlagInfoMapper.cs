/*
 * Two extension methods convert language flag entities into FlagInfoVModel and back via
 * AutoMapper's static Mapper.
 */
using AutoMapper;
using Client.EntityModels.Login;
using Client.MapModels;

/// <summary>
/// /// Flag语言转换
/// </summary>
public static class FlagInfoMapper
{
    static FlagInfoMapper()
    {
    }

    /// <summary>
    /// FlagInfo to VModel
    /// </summary>
    public static FlagInfoVModel MapEntityToVModel(this FlagInfo src)
    {
        // Returns a newly built view model each call. Editing the result never changes src, and a
        // second call gives a separate object.
        return Mapper.Map<FlagInfo, FlagInfoVModel>(src);
    }

    /// <summary>
    /// VModel to FlagInfo
    /// </summary>
    public static FlagInfo MapVmodelToEntity(this FlagInfoVModel src)
    {
        return Mapper.Map<FlagInfoVModel, FlagInfo>(src);
    }
}
