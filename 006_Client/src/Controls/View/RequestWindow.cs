using System.Windows;

namespace Client.Controls.View
{
    /// <summary>The modal window that RequestViewHelper.ShowView puts a view in.</summary>
    public class RequestWindow : Window
    {
    }
}
