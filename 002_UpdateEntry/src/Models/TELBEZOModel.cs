/*
 * The download window's content for TELBEZO.
 */
namespace Update.Entry.Models
{
    public class TELBEZOModel
    {
    }
}
