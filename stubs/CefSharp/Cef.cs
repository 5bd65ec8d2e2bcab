// Stands in for CefSharp (the embedded Chromium browser). No browser is started here, so Cef stays
// uninitialised and Shutdown has nothing to release.
namespace CefSharp
{
    public static class Cef
    {
        public static bool? IsInitialized { get; private set; }

        public static void Shutdown()
        {
            IsInitialized = false;
        }
    }
}
