/*
 * Converts a palette colour to BrushVModel and back with AutoMapper's static Mapper.
 */
using AutoMapper;

namespace Client.MapModels
{
    public static class ExtendBrushMapper
    {
        public static BrushVModel MapEntityToVModel(this BrushModel src)
        {
            return Mapper.Map<BrushModel, BrushVModel>(src);
        }

        public static BrushModel MapVmodelToEntity(this BrushVModel src)
        {
            return Mapper.Map<BrushVModel, BrushModel>(src);
        }
    }
}
