using Client.EntityModels.Enums;

namespace Client.MapModels
{
    /// <summary>An effect that can be attached to the background (the settings list them by name).</summary>
    public class AttchedModel
    {
        public string Name { get; set; }
        public AttchedType AttchedType { get; set; }
    }
}
