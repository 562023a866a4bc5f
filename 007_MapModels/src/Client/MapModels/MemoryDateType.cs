namespace Client.MapModels
{
    /// <summary>The time ranges a search offers.</summary>
    public enum MemoryDateType
    {
        不限时间,
        今日,
        最近七天,
        自定义时间,
    }
}
