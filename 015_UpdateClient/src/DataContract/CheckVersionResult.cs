/*
 * The update server's answer to a version check: the newest version it holds for the tag and how
 * urgent the update to it is (None when the asked version is not older).
 */
namespace Update.DataContract
{
    public class CheckVersionResult
    {
        public string NewVersion { get; set; }

        public UpdateType UpdateType { get; set; }
    }
}
