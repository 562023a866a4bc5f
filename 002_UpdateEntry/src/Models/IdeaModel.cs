/*
 * The download window's content for Idea.
 */
namespace Update.Entry.Models
{
    public class IdeaModel
    {
    }
}
