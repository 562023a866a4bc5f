/*
 * Stand-in for the Blend SDK's PathListBox (Microsoft.Expression.Controls, not served by any
 * registry). The client names only the type, and sets no layout path, so it lists its items as a
 * ListBox does.
 */
using System.Windows.Controls;

[assembly: System.Windows.Markup.XmlnsDefinition("http://schemas.microsoft.com/expression/2010/controls", "Microsoft.Expression.Controls")]

namespace Microsoft.Expression.Controls
{
    public class PathListBox : ListBox
    {
    }
}
