/*
 * The product that an update is for: it picks the updater's arguments and the download window's
 * colours and content.
 */
namespace Update.Entry
{
    public enum UpdateType
    {
        TELBEZO = 0,
        EsonConverter,
        SandGlass
    }
}
