// Stands in for GMap.NET (GMap.NET.Core part): geographic point, access mode and the global settings
// object. No tile cache and no network access.
namespace GMap.NET
{
    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng)
        {
            Lat = lat;
            Lng = lng;
        }

        public double Lat { get; set; }
        public double Lng { get; set; }
    }

    public enum AccessMode
    {
        ServerOnly
    }

    public enum MouseWheelZoomType
    {
        MousePositionWithoutCenter
    }

    public class GMaps
    {
        public static GMaps Instance { get; } = new GMaps();

        public AccessMode Mode { get; set; }
    }
}

namespace GMap.NET.MapProviders
{
    /// <summary>A tile source; the stand-in fetches no tiles.</summary>
    public abstract class GMapProvider
    {
    }

    public class MapTilerProvider : GMapProvider
    {
        public static MapTilerProvider Instance { get; } = new MapTilerProvider();
    }
}
