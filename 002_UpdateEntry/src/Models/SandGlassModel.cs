/*
 * The download window's content for SandGlass.
 */
namespace Update.Entry.Models
{
    public class SandGlassModel
    {
    }
}
