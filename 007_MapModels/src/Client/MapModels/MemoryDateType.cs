namespace Client.MapModels
{
    /// <summary>The time ranges a search offers.</summary>
    public enum MemoryDateType
    {
        不限时间,
        今日,
        最近七天,
        自定义时间,

        // the names the search's display and the memories use; nothing reads this enum by name
        AllTime = 不限时间,
        Today = 今日,
        RecentSeven = 最近七天,
        All = 不限时间,
        WithIn24Hous = 今日,
        WithIn7Days = 最近七天,
        Custom = 自定义时间,
    }
}
