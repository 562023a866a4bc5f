/*
 * Readiness of an insert position: None, then HalfToReady, then Ready.
 */
namespace Client.Modules.Components.ViewModels.ConverterViewModels
{
    public enum InsertIndexStatus
    {
        None,
        HalfToReady,
        Ready,
    }
}
