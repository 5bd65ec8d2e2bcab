/*
 * A static event relay: calling StartLoadRecentOpenFiles runs every handler subscribed to
 * LoadRecentOpenFiles.
 */
namespace GoogleMicrosoftWinFormsUI
{
    /// <summary>
    /// Startup will subscribe on it to get recent files from isolated storage after its initialization in manager file
    /// </summary>
    public static class RecentOpenFileLoad
    {
        public delegate void EventHandlerRecentOpenFileList();

        public static event EventHandlerRecentOpenFileList LoadRecentOpenFiles;
        public static void StartLoadRecentOpenFiles()
        {
            // With no subscribers, the call does nothing.
            if (LoadRecentOpenFiles != null)
                LoadRecentOpenFiles();
        }
    }
}
