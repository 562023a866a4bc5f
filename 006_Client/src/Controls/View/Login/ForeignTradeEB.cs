namespace Client.Controls.View.Login
{
    /// <summary>The login backdrop of the foreign trade e-business edition.</summary>
    public class ForeignTradeEB : LoginBackView
    {
    }
}
