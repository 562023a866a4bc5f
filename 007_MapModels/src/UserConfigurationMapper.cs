/*
 * Converts the UserConfiguration entity to UserConfigurationVModel and back with AutoMapper's
 * static Mapper.
 */
using AutoMapper;
using Client.EntityModels.Login;
using Client.MapModels;

public static class UserConfigurationMapper
{
    static UserConfigurationMapper()
    {
    }

    /// <summary>
    /// UserConfiguration to VModel
    /// </summary>
    public static UserConfigurationVModel MapEntityToVModel(this UserConfiguration src)
    {
        return Mapper.Map<UserConfiguration, UserConfigurationVModel>(src);
    }

    /// <summary>
    /// VModel to UserConfiguration
    /// </summary>
    public static UserConfiguration MapVmodelToEntity(this UserConfigurationVModel src)
    {
        return Mapper.Map<UserConfigurationVModel, UserConfiguration>(src);
    }
}
