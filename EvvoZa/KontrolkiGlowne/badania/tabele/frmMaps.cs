/*
 * Puts GPS records on a GMapControl as markers and lets the user save the rendered map as an
 * attachment under the given id. Each record's DataGPS text is parsed into latitude and longitude,
 * and each point that parses gets a marker. The map is then centred and zoomed so the markers fit.
 * Setup is deferred: the constructor hooks Shown, which queues InitMap through BeginInvoke, and
 * InitMap ends in LoadImage, which enables the buttons. Manual zoom (ZoomLevel) and automatic
 * fitting share the zoom buttons and the auto checkbox, and both stay within minZoom and maxZoom.
 */
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using EvvoZa.Pomocnicze;
using EvvoZa.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne.badania.tabele
{
    public partial class frmMaps : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Identifier supplied by the caller; it is the owner of the saved attachment and the item
        /// whose gallery opens.
        /// </summary>
        private long _TreeId;
        /// <summary>
        /// Set when the map cannot be shown; callers read it through LoadMapsError.
        /// </summary>
        private bool _LoadError;
        private List<GPS> _GPSData;
        /// <summary>
        /// Created only in InitMap and only when there is GPS data.
        /// </summary>
        private GMap.NET.WindowsForms.GMapOverlay markersOverlay;
        public bool LoadMapsError { get => _LoadError; }

        public frmMaps()
        {
            
            InitializeComponent();
            // Colours come from the active global Krypton palette, so the form and panels follow
            // the current theme.
            this.BackColor = tableLayoutPanel1.BackColor = ComponentFactory.Krypton.Toolkit.KryptonManager.CurrentGlobalPalette.GetBackColor1((ComponentFactory.Krypton.Toolkit.PaletteBackStyle)74, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            tableLayoutPanel2.BackColor = ComponentFactory.Krypton.Toolkit.KryptonManager.CurrentGlobalPalette.GetBackColor1((ComponentFactory.Krypton.Toolkit.PaletteBackStyle)19, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            // These stay disabled until LoadImage succeeds.
            buttonSave.Enabled = zoom_minus.Enabled = zoom_plus.Enabled = checkBoxAuto.Enabled = false;
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, Name);
            this.Shown += FrmMaps_Shown;
        }

        /// <summary>
        /// Blocks the UI thread for 50 ms and then queues InitMap, so map setup runs after this
        /// Shown handler returns.
        /// </summary>
        private void FrmMaps_Shown(object sender, EventArgs e)
        {
            this.Invalidate();
            Task.Delay(50).Wait();
            this.BeginInvoke(new Action(() =>
            {
                InitMap();
           }));
        }

        /// <summary>
        /// Chains to the parameterless constructor so InitializeComponent runs first. The data is
        /// stored here and read later by InitMap when Shown fires.
        /// </summary>
        public frmMaps(List<GPS> GPSdate, long TreeID) : this()
        {
            _TreeId = TreeID;
            _GPSData = GPSdate;
        }

        private void InitMap()
        {
            // With null or empty data, no provider, overlay or markers are set, and control goes
            // straight to LoadImage.
            if (_GPSData != null && _GPSData.Count > 0)
            {
                _maps.IgnoreMarkerOnMouseWheel = true;
                _maps.Width = this.Width;
                _maps.Height = this.Height;
                _maps.MapProvider = MapTilerProvider.Instance;
                GMaps.Instance.Mode = AccessMode.ServerOnly;
                // The designer fixed both limits at 2; this widens the range to 2..19.
                _maps.MinZoom = minZoom;
                _maps.MaxZoom = maxZoom;
                // Starting value only; FitMapToMarkers replaces it when at least one marker was
                // added.
                _maps.Zoom = 5;
                _maps.ShowCenter = false;

                markersOverlay = new GMapOverlay("markers");
                Bitmap markerBitmap = Resources.red_marker_small;

                foreach (var gpsPoint in _GPSData)
                {
                    var (lat, lng) = ToGeoUnit(gpsPoint.DataGPS);
                    // ToGeoUnit returns NaN for text it cannot parse, so such records get no
                    // marker.
                    if (!double.IsNaN(lat) && !double.IsNaN(lng))
                    {
                        GMarkerGoogle marker = new GMarkerGoogle(new PointLatLng(lat, lng), markerBitmap);
                        markersOverlay.Markers.Add(marker);
                    }
                }

                _maps.Overlays.Add(markersOverlay);
                FitMapToMarkers(_maps, markersOverlay);
            }

            if (_maps == null)
            {
                _LoadError = true;
                MyKryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString(Name, "MessageBoxError1", "MessageBoxError1"), Program.ProgramName,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            LoadImage();
        }

        /// <summary>
        /// Centres the map on the midpoint of the markers' bounding box and picks the zoom from the
        /// larger of the latitude and longitude spans. Example: latitudes 52.10..52.14 (span 0.04)
        /// and longitudes 21.00..21.02 (span 0.02) give range 0.04, zoom 13 and centre (52.12,
        /// 21.01). A single marker gives range 0 and zoom 17.
        /// </summary>
        void FitMapToMarkers(GMap.NET.WindowsForms.GMapControl map, GMapOverlay overlay)
        {
            // With no markers, the position and zoom are left unchanged.
            if (overlay.Markers.Count == 0) return;

            double minLat = overlay.Markers.Min(m => m.Position.Lat);
            double maxLat = overlay.Markers.Max(m => m.Position.Lat);
            double minLon = overlay.Markers.Min(m => m.Position.Lng);
            double maxLon = overlay.Markers.Max(m => m.Position.Lng);

            double centerLat = (minLat + maxLat) / 2.0;
            double centerLon = (minLon + maxLon) / 2.0;
            map.Position = new PointLatLng(centerLat, centerLon);

            double range = Math.Max(maxLat - minLat, maxLon - minLon);

            if (range < 0.001) map.Zoom = 17;
            else if (range < 0.01) map.Zoom = 15;
            else if (range < 0.05) map.Zoom = 13;
            else if (range < 0.1) map.Zoom = 11;
            else if (range < 0.5) map.Zoom = 9;
            else if (range < 1) map.Zoom = 7;
            else map.Zoom = 5;
        }

        /// <summary>
        /// Only reruns LoadImage under a wait cursor; no map setting is changed here.
        /// </summary>
        private void text_satellite_CheckedChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (_maps != null)
            {
                LoadImage();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Expects text like "N52°13.5';E21°0.6'" (spaces are removed first). Each half is a
        /// hemisphere letter, whole degrees before '°' and minutes between '°' and the apostrophe;
        /// text after the apostrophe is ignored. Only 'S' and 'W' negate the value. double.Parse
        /// follows the current culture's decimal separator. Any exception, such as a missing ';',
        /// '°' or apostrophe or a bad number, yields (NaN, NaN).
        /// </summary>
        private (double lat, double lon) ToGeoUnit(string GPS)
        {
            try
            {
                string GPS2 = GPS.Replace(" ", string.Empty);
                var lat = GPS2.Substring(0, GPS2.IndexOf(";"));
                var lng = GPS2.Substring(GPS2.IndexOf(";") + 1);

                // Substring starts at index 1 to skip the hemisphere letter. For "N52°13.5'", this
                // gives degrees "52" and minutes "13.5", so the latitude is 52 + 13.5/60 = 52.225.
                var lat1 = double.Parse(lat.Substring(1, lat.IndexOf("°") - 1));
                var lat2 = double.Parse(lat.Substring(lat.IndexOf("°") + 1, lat.IndexOf("'") - 1 - lat.IndexOf("°")));
                double latitude;

                if (lat[0] == 'S')
                {
                    latitude = -1 * ((lat2 / 60) + lat1);
                }
                else
                {
                    latitude = ((lat2 / 60) + lat1);
                }

                var max_lat2 = latitude;

                // The same variables are reused for the longitude half.
                lat1 = double.Parse(lng.Substring(1, lng.IndexOf("°") - 1));
                lat2 = double.Parse(lng.Substring(lng.IndexOf("°") + 1, lng.IndexOf("'") - 1 - lng.IndexOf("°")));

                if (lng[0] == 'W')
                {
                    latitude = -1 * ((lat2 / 60) + lat1);
                }
                else
                {
                    latitude = ((lat2 / 60) + lat1);
                }

                var max_lng2 = latitude;

                return (max_lat2, max_lng2);
            }
            catch
            {
                return (double.NaN, double.NaN);
            }
        }

        /// <summary>
        /// Renders the current map to an image and stores it under _TreeId, with a random
        /// non-negative integer string as the third argument. The confirmation appears only when
        /// ZalacznikAdd returns true.
        /// </summary>
        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            Random rnd = new Random();

            if (Program.protokol.Zasoby.ZalacznikAdd(_TreeId, _maps.ToImage(), rnd.Next(0, int.MaxValue).ToString(), null, null))
            {
                SendMapsBox();
            }
        }

        void SendMapsBox()
        {
            MyKryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString("frmMaps", "content", "content"), Program.ProgramName,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Disposes the dialog that raised the event and then opens the attachment gallery for
        /// _TreeId.
        /// </summary>
        private void okno_FooterHyperlinkClicked(object sender, EventArgs e)
        {
            ((ComponentFactory.Krypton.Toolkit.KryptonTaskDialog)sender).Dispose();
            frmAttachmentGallery.OpenGalleryForItem(this, _TreeId, true);
        }

        /// <summary>
        /// Returns the user's Yes/No/Cancel choice; the default button is the second one, No.
        /// </summary>
        DialogResult QuestionAboutFullPageImage()
        {
            return MyKryptonMessageBox.Show(this, Program.interfaceLang.ReadString("frmImageGallery", "confirmFullScreeenImage", "confirmFullScreeenImage"), Text,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// Raises ZoomLevel by one unless it is already at maxZoom, then applies it and reloads.
        /// Button states are recomputed afterwards, so at 19 the plus button becomes disabled. Any
        /// exception only restores the cursor.
        /// </summary>
        private void zoom_plus_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (ZoomLevel < maxZoom)
                {
                    if (_maps != null)
                    {
                        ZoomLevel += 1;
                        _maps.Zoom = ZoomLevel;
                        LoadImage();
                    }
                }

                zoom_minus.Enabled = ZoomLevel > minZoom;
                zoom_plus.Enabled = ZoomLevel < maxZoom;
                this.Cursor = Cursors.Default;
            }
            catch
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Mirror of zoom_plus_Click: lowers ZoomLevel by one down to minZoom.
        /// </summary>
        private void zoom_minus_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor; if (ZoomLevel > minZoom)
                {
                    if (_maps != null)
                    {
                        ZoomLevel -= 1;
                        _maps.Zoom = ZoomLevel;
                        LoadImage();
                    }
                }

                zoom_minus.Enabled = ZoomLevel > minZoom;
                zoom_plus.Enabled = ZoomLevel < maxZoom;
                this.Cursor = Cursors.Default;
            }
            catch
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The manual zoom starts at 10 and changes only through the zoom buttons. It is kept apart
        /// from the zoom chosen by FitMapToMarkers.
        /// </summary>
        private int ZoomLevel = 10;
        private int minZoom = 2;
        private int maxZoom = 19;

        /// <summary>
        /// When checked, getZoomLevel returns -1 and the map is refitted to the markers. When
        /// unchecked, the stored ZoomLevel is applied. Any exception is swallowed and the cursor is
        /// restored.
        /// </summary>
        private void checkBoxAuto_CheckedChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                zoom_minus.Enabled = zoom_plus.Enabled = !checkBoxAuto.Checked;

                if (!checkBoxAuto.Checked)
                {
                    // Overrides the line above for manual mode, so each button is enabled only
                    // while ZoomLevel has room to move in its direction.
                    zoom_minus.Enabled = ZoomLevel > minZoom;
                    zoom_plus.Enabled = ZoomLevel < maxZoom;
                }

                if (_maps != null)
                {
                    int zoomLevel = getZoomLevel();
                    if (zoomLevel > -1)
                    {
                        _maps.Zoom = zoomLevel;
                    }
                    else
                    {
                        FitMapToMarkers(_maps, markersOverlay);
                    }
                    LoadImage();
                }
            }
            catch (Exception)
            {
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Tries up to five times. A WebException is logged and retried, while any other exception
        /// propagates to the caller. On success it enables saving and the auto checkbox, and
        /// enables the zoom buttons only when auto is off.
        /// </summary>
        private void LoadImage()
        {
            bool notLoaded = true;
            for (int i = 0; i < 5; i++)
            {
                try
                {
                    _maps.Show();
                    buttonSave.Enabled = true;
                    checkBoxAuto.Enabled = true;
                    zoom_plus.Enabled = !checkBoxAuto.Checked;
                    zoom_minus.Enabled = !checkBoxAuto.Checked;
                    notLoaded = false;
                    break;
                }
                catch (WebException ex)
                {
                    Logger.LogError("frmMaps: " + ex.ToString() + "\n" + ex.StackTrace);
                }
            }

            // All five attempts threw WebException, so the form records the failure and informs
            // the user.
            if (notLoaded)
            {
                _LoadError = true;
                MyKryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString(Name, "MessageBoxError1", "MessageBoxError1"), Application.ProductName,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Returns -1 as the marker for automatic fitting; otherwise it returns the manual
        /// ZoomLevel.
        /// </summary>
        private int getZoomLevel()
        {
            if (checkBoxAuto.Checked)
            {
                return -1;
            }
            return ZoomLevel;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }
    }
}
