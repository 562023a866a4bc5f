namespace Client.Controls.View.Login
{
    /// <summary>The login backdrop of the military intelligence edition.</summary>
    public class MilitaryIntelligence : LoginBackView
    {
    }
}
