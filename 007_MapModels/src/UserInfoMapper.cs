/*
 * Converts the login user entity, UserInfo, to UserInfoVModel and back through AutoMapper's static
 * Mapper.
 */
using AutoMapper;
using Client.EntityModels.Login;
using Client.MapModels;

public static class UserInfoMapper
{
    static UserInfoMapper()
    {
    }

    /// <summary>
    /// UserInfo to VModel
    /// </summary>
    public static UserInfoVModel MapEntityToVModel(this UserInfo src)
    {
        return Mapper.Map<UserInfo, UserInfoVModel>(src);
    }

    /// <summary>
    /// VModel to UserInfo
    /// </summary>
    public static UserInfo MapVmodelToEntity(this UserInfoVModel src)
    {
        return Mapper.Map<UserInfoVModel, UserInfo>(src);
    }
}
