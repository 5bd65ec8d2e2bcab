/*
 * Checks the GPS map of measurement points: where it is centred, its zoom, its markers, and which
 * grid rows reach it. The map window is shown with a list of GPS values, and its map control's
 * overlays are filled later from the message queue, so both tests pump messages until an overlay
 * exists or a time limit passes. In the R10 test the map is opened by the table's own button
 * handler and answered by a polling timer.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.KontrolkiGlowne.badania;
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
            // The window is shown without blocking, so the test keeps control and pumps messages
            // itself.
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
                // A point that does not parse gets no marker.
                GMapControl mapa = ShowMap(new List<GPS> { new GPS { DataGPS = "N52°30';E21°15'" }, new GPS { DataGPS = "N52°31';E21°16'" }, new GPS { DataGPS = "no fix" } });
                Assert.Equal(52.50833, mapa.Position.Lat, 4);
                Assert.Equal(21.25833, mapa.Position.Lng, 4);
                // A span of 1/60 degree gives zoom 13.
                Assert.Equal(13, mapa.Zoom);
                // Only the two points that parse become markers in the first overlay.
                Assert.Equal(2, mapa.Overlays[0].Markers.Count);
                mapa.FindForm().Close();
            }
        }

        [Fact]
        public void SelectedR10RowsShowAsMarkersOnItsMap()
        {
            using (ViewsTestProtocol protokol = ViewsTestProtocol.New(fixture))
            {
                Program.protokol.ObiectTree.CurrentTREk_1_ID = "1";
                Application.DoEvents();
                mainObiectBadania widok = Assert.IsType<mainObiectBadania>(protokol.Form.kontrolkaChild.oknoDziecka);
                Assert.True(widok.TryOpenElement(TableAndElements.TableR10));
                tableR10Form r10 = Assert.IsType<tableR10Form>(widok.CurrentOpenElement());
                // Three rows are added with GPS values in TAB_Symbol; only the first two will be
                // selected.
                r10.AddNewDataRowInEndTable(new[] { "N52°30';E21°15'", "N52°31';E21°16'", "N50°00';E20°00'" }
                    .Select(gps => new Dictionary<string, object> { { "TAB_Symbol", gps } }).ToList());
                Application.DoEvents();

                // The map button lies inside the top panel, on its second line.
                Control przycisk = ViewsTestProtocol.Field<KryptonButton>(r10, "Button_Maps");
                Control panel = ViewsTestProtocol.Field<KryptonHeaderGroup>(r10, "PanelGorny");
                // The button's rectangle, moved to the panel's client coordinates, must lie wholly
                // inside the panel.
                Assert.True(panel.ClientRectangle.Contains(panel.RectangleToClient(przycisk.RectangleToScreen(przycisk.ClientRectangle))));

                DataGridView grid = ViewsTestProtocol.Field<DataGridView>(r10, "dataGridView");
                // Two of the three rows are selected, so the map should get two markers and not
                // three.
                grid.Rows[0].Selected = grid.Rows[1].Selected = true;
                int markery = -1;
                Stopwatch czas = Stopwatch.StartNew();
                Timer odpowiedz = new Timer { Interval = 100 };
                // Ticks look for a visible map window and close it once its overlay exists or 5 s
                // have passed; markery stays -1 if no window is ever seen.
                odpowiedz.Tick += (s, e) =>
                {
                    frmMaps okno = Application.OpenForms.OfType<frmMaps>().FirstOrDefault(f => f.Visible);
                    GMapControl mapa = okno == null ? null : ViewsTestProtocol.Field<GMapControl>(okno, "_maps");
                    if (mapa != null && (mapa.Overlays.Count > 0 || czas.ElapsedMilliseconds > 5000))
                    {
                        markery = mapa.Overlays.Count > 0 ? mapa.Overlays[0].Markers.Count : 0;
                        okno.Close();
                    }
                };
                odpowiedz.Start();
                // The click handler does not return until the map window it opens is closed, while
                // the timer keeps ticking.
                typeof(tableR10Form).GetMethod("Button_Maps_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(r10, new object[] { przycisk, System.EventArgs.Empty });
                odpowiedz.Stop();
                odpowiedz.Dispose();
                // Two markers show that only the selected rows reach the map.
                Assert.Equal(2, markery);
            }
        }
    }
}
