namespace Client.MapModels
{
    /// <summary>The time ranges a search offers (the memories name them in English; nothing reads them by name).</summary>
    public enum MemoryDateType
    {
        不限时间,
        今日,
        最近七天,
        自定义时间,
        All = 不限时间,
        WithIn24Hous = 今日,
        WithIn7Days = 最近七天,
        Custom = 自定义时间,
    }
}
