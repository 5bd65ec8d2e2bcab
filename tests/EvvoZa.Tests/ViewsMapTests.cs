using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using EvvoZa.KontrolkiGlowne.badania.tabele;
using GMap.NET.WindowsForms;
using Xunit;

namespace EvvoZa.Tests
{
    // The GPS map of the measurement points (frmMaps over the GMap.NET stand-in).
    public class ViewsMapTests : IClassFixture<StartFixture>
    {
        private readonly StartFixture fixture;

        public ViewsMapTests(StartFixture fixture)
        {
            this.fixture = fixture;
        }

        private static GMapControl ShowMap(List<GPS> punkty)
        {
            frmMaps frm = new frmMaps(punkty, 1);
            frm.Show();
            GMapControl mapa = ViewsTestProtocol.Field<GMapControl>(frm, "_maps");
            Stopwatch czas = Stopwatch.StartNew();
            // The map is set up after the form is shown, from the message queue.
            while (mapa.Overlays.Count == 0 && czas.ElapsedMilliseconds < 3000)
                Application.DoEvents();
            return mapa;
        }

        [Fact]
        public void MapIsCentredOnThePointsAndZoomedToTheirSpan()
        {
            using (new ViewsTestProtocol(fixture, false))
            {
                GMapControl mapa = ShowMap(new List<GPS> { new GPS { DataGPS = "N52°30';E21°15'" }, new GPS { DataGPS = "N52°31';E21°16'" } });
                Assert.Equal(52.50833, mapa.Position.Lat, 4);
                Assert.Equal(21.25833, mapa.Position.Lng, 4);
                // A span of 1/60 degree gives zoom 13.
                Assert.Equal(13, mapa.Zoom);
                Assert.Equal(2, mapa.Overlays[0].Markers.Count);
                mapa.FindForm().Close();
            }
        }

        [Fact]
        public void PointsThatDoNotParseGetNoMarker()
        {
            using (new ViewsTestProtocol(fixture, false))
            {
                GMapControl mapa = ShowMap(new List<GPS> { new GPS { DataGPS = "S33°52';W151°12'" }, new GPS { DataGPS = "no fix" } });
                Assert.Single(mapa.Overlays[0].Markers);
                Assert.Equal(-33.86667, mapa.Position.Lat, 4);
                Assert.Equal(-151.2, mapa.Position.Lng, 4);
                Assert.Equal(17, mapa.Zoom);
                mapa.FindForm().Close();
            }
        }
    }
}
