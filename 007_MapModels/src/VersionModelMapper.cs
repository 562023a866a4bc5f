/*
 * Extension methods copy VersionModel entities into VersionModelVModel and back through the static
 * AutoMapper configuration.
 */
using AutoMapper;
using Client.EntityModels.Login;
using Client.MapModels;

public static class VersionModelMapper
{
    static VersionModelMapper()
    {
    }

    /// <summary>
    /// VersionModel to VModel
    /// </summary>
    public static VersionModelVModel MapEntityToVModel(this VersionModel src)
    {
        return Mapper.Map<VersionModel, VersionModelVModel>(src);
    }

    /// <summary>
    /// VModel to VersionModel
    /// </summary>
    public static VersionModel MapVmodelToEntity(this VersionModelVModel src)
    {
        return Mapper.Map<VersionModelVModel, VersionModel>(src);
    }
}
