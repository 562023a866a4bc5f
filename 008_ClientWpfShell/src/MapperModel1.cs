namespace Client.Wpf.Shell
{
    /// <summary>The source of the one map that the start configures; AutoMapper 8 makes the other maps when first used.</summary>
    public class MapperModel1
    {
    }
}
