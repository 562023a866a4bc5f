/*
 * Declares an empty class with no members or behavior.
 */
namespace Client.Modules.Components.LocalHelper
{
    public class USBHelper
    {
    }
}
