namespace Client.MapModels
{
    /// <summary>The time ranges a search offers.</summary>
    public enum MemoryDateType
    {
        不限时间,
        今日,
        最近七天,
        自定义时间,

        // the names the search's display uses; nothing reads this enum by name
        AllTime = 不限时间,
        Today = 今日,
        RecentSeven = 最近七天,
    }
}
