using Client.Base.ModelBase;

namespace Client.Modules.Components.Models
{
    /// <summary>A language of a choice of languages: its flag code and its name.</summary>
    public class FlagModel : ModelBase
    {
        public string LangCode { get; set; }

        public string Name { get; set; }
    }
}
