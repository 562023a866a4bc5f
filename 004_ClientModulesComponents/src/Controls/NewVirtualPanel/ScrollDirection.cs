namespace Client.Modules.Components.Controls.NewVirtualPanel
{
    /// <summary>
    /// 滚动方向枚举
    /// </summary>
    public enum ScrollDirection
    {
        /// <summary>
        /// 垂直滚动
        /// </summary>
        Vertical,
        /// <summary>
        /// 水平滚动
        /// </summary>
        Horizontal
    }
}
