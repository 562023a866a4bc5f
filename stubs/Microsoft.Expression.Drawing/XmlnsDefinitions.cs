/*
 * Stand-in for the Blend SDK's Microsoft.Expression.Drawing (not served by any registry): maps the
 * XAML namespace of its shapes to the namespaces that hold them here.
 */
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/drawing", "Microsoft.Expression.Shapes")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/drawing", "Microsoft.Expression.Controls")]
