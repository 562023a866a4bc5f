namespace Client.Wpf.Shell
{
    /// <summary>The destination of the one map that the start configures.</summary>
    public class MapperModel2
    {
    }
}
