namespace Client.Controls.View.Login
{
    /// <summary>The login backdrop of the biological medicine edition.</summary>
    public class BiologicalMedicine : LoginBackView
    {
    }
}
