// Stand-in for ESRI's ArcGIS local server: nothing starts it here, so it is never running.
namespace ESRI.ArcGIS.Client.Local
{
    public static class LocalServer
    {
        public static bool IsRunning { get; private set; }

        public static void Shutdown()
        {
            IsRunning = false;
        }
    }
}
