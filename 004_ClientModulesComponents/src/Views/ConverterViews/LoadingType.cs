/*
 * Loading stages, from None and Init through Completed and WaitForConvert.
 */
namespace Client.Modules.Components.Views.ConverterViews
{
    public enum LoadingType
    {
        None,
        Init,
        Loading,
        Completed,
        WaitForConvert,
    }
}
