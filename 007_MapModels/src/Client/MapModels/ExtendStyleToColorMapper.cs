/*
 * Converts themes with their colour sets to StyleToColorVModel and back with AutoMapper's static Mapper.
 */
using AutoMapper;

namespace Client.MapModels
{
    public static class ExtendStyleToColorMapper
    {
        public static StyleToColorVModel MapEntityToVModel(this StyleToColor src)
        {
            return Mapper.Map<StyleToColor, StyleToColorVModel>(src);
        }

        public static StyleToColor MapVmodelToEntity(this StyleToColorVModel src)
        {
            return Mapper.Map<StyleToColorVModel, StyleToColor>(src);
        }
    }
}
