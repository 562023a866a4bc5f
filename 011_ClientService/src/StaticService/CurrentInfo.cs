namespace Client.Service.StaticService
{
    /// <summary>The program's shared state as a fresh object, for CacheService.Current before anything set it.</summary>
    public class CurrentInfo : CacheService
    {
    }
}
