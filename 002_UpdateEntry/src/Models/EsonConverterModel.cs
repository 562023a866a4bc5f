/*
 * The download window's content for EsonConverter.
 */
namespace Update.Entry.Models
{
    public class EsonConverterModel
    {
    }
}
