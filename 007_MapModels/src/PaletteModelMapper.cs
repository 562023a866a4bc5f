/*
 * Converts theme palette entities to PaletteModelVModel and back as extension methods backed by
 * AutoMapper's static Mapper.
 */
using AutoMapper;
using Client.EntityModels.Login;
using Client.MapModels;

public static class PaletteModelMapper
{
    static PaletteModelMapper()
    {
    }

    /// <summary>
    /// PaletteModel to VModel
    /// </summary>
    public static PaletteModelVModel MapEntityToVModel(this PaletteModel src)
    {
        return Mapper.Map<PaletteModel, PaletteModelVModel>(src);
    }

    /// <summary>
    /// VModel to PaletteModel
    /// </summary>
    public static PaletteModel MapVmodelToEntity(this PaletteModelVModel src)
    {
        return Mapper.Map<PaletteModelVModel, PaletteModel>(src);
    }
}
