/*
 * The update's UI texts (Lang, shown by the download window) and whether the foreign edition runs.
 */
namespace Update.Entry
{
    public class UpdateLanguageManager
    {
        public static UpdateLanguageManager Lang { get; set; } = new UpdateLanguageManager();

        public static bool IsForeignVersion { get; set; }

        public string StringLabel_DownTitle { get; set; } = "Downloading update";
    }
}
