/*
 * Extension methods map the UserConfig entity to UserConfigVModel and back, relying on a map
 * registered in AutoMapper's static configuration.
 */
using AutoMapper;
using Client.EntityModels.Login;
using Client.MapModels;

public static class UserConfigMapper
{
    static UserConfigMapper()
    {
    }

    /// <summary>
    /// UserConfig to VModel
    /// </summary>
    public static UserConfigVModel MapEntityToVModel(this UserConfig src)
    {
        return Mapper.Map<UserConfig, UserConfigVModel>(src);
    }

    /// <summary>
    /// VModel to UserConfig
    /// </summary>
    public static UserConfig MapVmodelToEntity(this UserConfigVModel src)
    {
        return Mapper.Map<UserConfigVModel, UserConfig>(src);
    }
}
