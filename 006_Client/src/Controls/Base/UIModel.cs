namespace Client.Controls.Base
{
    /// <summary>
    /// A state of a part of the login view; the view shows each state through the DataTemplate of
    /// its type.
    /// </summary>
    public abstract class UIModel
    {
    }
}
