// Stand-in for the TrayIconService library, which is not here. On Windows it clears the icons
// that ended programs leave in the notification area; this host has no such area, so there is
// nothing to clear.
namespace TrayIconService
{
    public class TrayIconRefresh
    {
        public void RefreshTrayAreaByClass()
        {
        }
    }
}
