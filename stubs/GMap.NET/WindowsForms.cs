// Stands in for GMap.NET (GMap.NET.WindowsForms part): a plain control that keeps the position, zoom
// and marker overlays and draws the markers around the centre on an empty background (no tiles).
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using GMap.NET.MapProviders;

namespace GMap.NET.WindowsForms
{
    public enum HelperLineOptions
    {
        DontShow,
        ShowAlways
    }

    public enum ScaleModes
    {
        Integer
    }

    public abstract class GMapMarker
    {
        protected GMapMarker(PointLatLng pos)
        {
            Position = pos;
        }

        public PointLatLng Position { get; set; }

        /// <summary>
        /// The pixel comes in as an argument here, whereas GMap.NET's marker has OnRender(Graphics)
        /// and reads its own LocalPosition.
        /// </summary>
        public virtual void OnRender(Graphics g, Point local)
        {
        }
    }

    public class GMapOverlay
    {
        /// <summary>
        /// The id is dropped and the overlay has no Id property, unlike GMap.NET's GMapOverlay,
        /// which keeps the id it is given.
        /// </summary>
        public GMapOverlay(string id)
        {
            Markers = new ObservableCollection<GMapMarker>();
        }

        public ObservableCollection<GMapMarker> Markers { get; }
    }

    public class GMapControl : UserControl
    {
        private double zoom;
        private PointLatLng position;

        public GMapControl()
        {
            Overlays = new ObservableCollection<GMapOverlay>();
            Overlays.CollectionChanged += (s, e) => Invalidate();
            DoubleBuffered = true;
        }

        public ObservableCollection<GMapOverlay> Overlays { get; }

        /// <summary>
        /// Bearing, GrayScaleMode, NegativeMode and ShowTileGridLines are only stored and nothing
        /// here reads them, whereas GMap.NET rotates, recolours or grids the map with them.
        /// </summary>
        public float Bearing { get; set; }
        public bool CanDragMap { get; set; } = true;
        public Color EmptyTileColor { get; set; } = Color.Navy;
        public bool GrayScaleMode { get; set; }
        public HelperLineOptions HelperLineOption { get; set; }
        public int LevelsKeepInMemory { get; set; }
        public bool MarkersEnabled { get; set; } = true;
        public int MaxZoom { get; set; } = 17;
        public int MinZoom { get; set; } = 2;
        public bool MouseWheelZoomEnabled { get; set; } = true;
        public MouseWheelZoomType MouseWheelZoomType { get; set; }
        public bool NegativeMode { get; set; }
        public bool PolygonsEnabled { get; set; } = true;
        public int RetryLoadTile { get; set; }
        public bool RoutesEnabled { get; set; } = true;
        public ScaleModes ScaleMode { get; set; }
        public Color SelectedAreaFillColor { get; set; }
        public bool ShowTileGridLines { get; set; }
        public bool IgnoreMarkerOnMouseWheel { get; set; }
        public bool ShowCenter { get; set; } = true;
        public GMapProvider MapProvider { get; set; }

        /// <summary>Zoom level; a value outside MinZoom..MaxZoom is ignored, as the map keeps its bounds.</summary>
        public double Zoom
        {
            get => zoom;
            set
            {
                if (value < MinZoom || value > MaxZoom) return;
                zoom = value;
                Invalidate();
            }
        }

        public PointLatLng Position
        {
            get => position;
            set
            {
                position = value;
                Invalidate();
            }
        }

        /// <summary>Pixel of a point in the control: Web Mercator scale 256 * 2^zoom around Position.</summary>
        public Point FromLatLngToLocal(PointLatLng p)
        {
            // MapProvider's projection and Bearing are never used, while GMap.NET maps the point
            // through the provider and rotates it by Bearing.
            double scale = 256.0 * Math.Pow(2, zoom);
            double x = (p.Lng - position.Lng) / 360.0 * scale;
            double y = (MercatorY(position.Lat) - MercatorY(p.Lat)) * scale;
            return new Point((int)Math.Round(Width / 2.0 + x), (int)Math.Round(Height / 2.0 + y));
        }

        private static double MercatorY(double lat)
        {
            double s = Math.Sin(lat * Math.PI / 180.0);
            return Math.Log((1 + s) / (1 - s)) / (4 * Math.PI);
        }

        /// <summary>The current view as a picture.</summary>
        public Image ToImage()
        {
            var bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            using (var g = Graphics.FromImage(bmp))
                Render(g);
            return bmp;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Render(e.Graphics);
        }

        private void Render(Graphics g)
        {
            g.Clear(EmptyTileColor);
            if (ShowCenter)
            {
                using (var pen = new Pen(Color.Red))
                {
                    g.DrawLine(pen, Width / 2 - 5, Height / 2, Width / 2 + 5, Height / 2);
                    g.DrawLine(pen, Width / 2, Height / 2 - 5, Width / 2, Height / 2 + 5);
                }
            }
            if (!MarkersEnabled) return;
            foreach (GMapOverlay overlay in Overlays)
                foreach (GMapMarker marker in overlay.Markers)
                    marker.OnRender(g, FromLatLngToLocal(marker.Position));
        }
    }
}

namespace GMap.NET.WindowsForms.Markers
{
    /// <summary>A marker drawn with the given bitmap, its tip at the point, over a plain red mark at the point.</summary>
    public class GMarkerGoogle : GMapMarker
    {
        private readonly Bitmap bitmap;

        public GMarkerGoogle(PointLatLng p, Bitmap bitmap) : base(p)
        {
            this.bitmap = bitmap;
        }

        public override void OnRender(Graphics g, Point local)
        {
            if (bitmap != null)
                g.DrawImage(bitmap, local.X - bitmap.Width / 2, local.Y - bitmap.Height, bitmap.Width, bitmap.Height);
            g.FillEllipse(Brushes.Red, local.X - 4, local.Y - 4, 8, 8);
        }
    }
}
