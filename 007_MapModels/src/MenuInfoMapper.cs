/*
 * Converts menu entities to MenuInfoVModel and back with the static AutoMapper configuration.
 */
using AutoMapper;
using Client.EntityModels.Menu;
using Client.MapModels;

public static class MenuInfoMapper
{
    static MenuInfoMapper()
    {
    }

    /// <summary>
    /// MenuInfo to VModel
    /// </summary>
    public static MenuInfoVModel MapEntityToVModel(this MenuInfo src)
    {
        return Mapper.Map<MenuInfo, MenuInfoVModel>(src);
    }

    /// <summary>
    /// VModel to MenuInfo
    /// </summary>
    public static MenuInfo MapVmodelToEntity(this MenuInfoVModel src)
    {
        return Mapper.Map<MenuInfoVModel, MenuInfo>(src);
    }
}
