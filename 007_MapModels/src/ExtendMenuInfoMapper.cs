/*
 * Extension methods that turn an ExtendMenuInfo entity into ExtendMenuInfoVModel and back through
 * AutoMapper's static Mapper.
 */
using AutoMapper;
using Client.EntityModels.Menu;
using Client.MapModels;

public static class ExtendMenuInfoMapper
{
    static ExtendMenuInfoMapper()
    {
    }

    /// <summary>
    /// ExtendMenuInfo to VModel
    /// </summary>
    public static ExtendMenuInfoVModel MapEntityToVModel(this ExtendMenuInfo src)
    {
        return Mapper.Map<ExtendMenuInfo, ExtendMenuInfoVModel>(src);
    }

    /// <summary>
    /// VModel to ExtendMenuInfo
    /// </summary>
    public static ExtendMenuInfo MapVmodelToEntity(this ExtendMenuInfoVModel src)
    {
        return Mapper.Map<ExtendMenuInfoVModel, ExtendMenuInfo>(src);
    }
}
