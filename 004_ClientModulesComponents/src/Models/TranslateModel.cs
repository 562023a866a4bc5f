using Client.Base.ModelBase;

namespace Client.Modules.Components.Models
{
    /// <summary>A file to translate with its options, as the file translation lists it.</summary>
    public class TranslateModel : ModelBase
    {
    }
}
