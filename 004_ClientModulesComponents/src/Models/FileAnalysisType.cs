/*
 * Which side of a file analysis applies: Auto, Source or Target.
 */
namespace Client.Modules.Components.Models
{
    public enum FileAnalysisType
    {
        Auto,
        Source,
        Target
    }
}
