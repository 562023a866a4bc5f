/*
 * How urgent the update server says an update is: None means the asked version is current; a
 * HighRisk update goes ahead even when the user chose to skip that version.
 */
namespace Update.DataContract
{
    public enum UpdateType
    {
        None,
        Normal,
        HighRisk
    }
}
