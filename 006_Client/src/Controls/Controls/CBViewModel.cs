namespace Client.Controls.Controls
{
    /// <summary>The list of a drop-down as a view model; the views bind their lists to it by name.</summary>
    public class CBViewModel
    {
    }
}
