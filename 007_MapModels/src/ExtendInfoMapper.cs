/*
 * Converts between the ExtendInfo entity and ExtendInfoVModel in both directions as extension
 * methods over AutoMapper's static Mapper. The class has no namespace, so the methods can be
 * called anywhere without a using directive.
 */
using AutoMapper;
using Client.EntityModels.Login;
using Client.MapModels;

public static class ExtendInfoMapper
{
    /// <summary>
    /// Empty, so no maps are registered here. A map for each type pair must already be in the
    /// static Mapper configuration before the first call.
    /// </summary>
    static ExtendInfoMapper()
    {
    }

    /// <summary>
    /// ExtendInfo to VModel
    /// </summary>
    public static ExtendInfoVModel MapEntityToVModel(this ExtendInfo src)
    {
        return Mapper.Map<ExtendInfo, ExtendInfoVModel>(src);
    }

    /// <summary>
    /// VModel to ExtendInfo
    /// </summary>
    public static ExtendInfo MapVmodelToEntity(this ExtendInfoVModel src)
    {
        return Mapper.Map<ExtendInfoVModel, ExtendInfo>(src);
    }
}
