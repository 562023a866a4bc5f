/*
 * Ways to place spacing in a panel: none, uniform, between items only, or at start and end only.
 */
namespace Client.Modules.Components.Controls.NewVirtualPanel
{
    public enum SpacingMode
    {
        None,
        Uniform,
        BetweenItemsOnly,
        StartAndEndOnly
    }
}
