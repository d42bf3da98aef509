/*
 * Tests for frmLoop, the view of a single unit's keys. It is opened from the unit strip on the
 * main form or from a row of the units view, and a click on its chart leads back to frmUnits. The
 * tests check the labels, the chart points, the density and measurement annotations, redrawing
 * when a new job arrives, and an index that matches no unit.
 */
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using InkZoneConsole.Classes;
using InkZoneConsole.Forms;
using Xunit;

namespace InkZoneConsole.Tests
{
    public class LoopViewTests
    {
        /// <summary>
        /// Written out in full rather than with Couch.Unit, so the unit carries Densities and
        /// Measurments, which become the chart annotations.
        /// </summary>
        static readonly string Black = "{\"ID\":1,\"Name\":\"Black\",\"Color\":\"#000000\",\"Ductor\":40,\"Keys\":[10,20],\"Densities\":[1.6,1.6],\"Measurments\":[1.5,1.72]}";
        static readonly string Cyan = Couch.Unit(2, "Cyan", "#00AEEF", 40, 50);

        static double[] Values(Form view)
        {
            return view.Find<Chart>("chartUnit").Series[0].Points.Select(p => p.YValues[0]).ToArray();
        }

        [Fact]
        public void UnitStripOpensTheLoopViewOfAUnitAndNewJobsRedrawIt()
        {
            Couch.Reset("izloop");
            Couch.PutJob(3, "Leaflet", 0, Black, Cyan);
            using (MainWindow main = new MainWindow())
            {
                main.Form.Find<Control>("unit2").ClickOn();
                Form view = main.View;
                Assert.Equal("frmLoop", view.Name);
                Assert.Equal(new[] { "2", "Cyan", "20" }, new[] { "lblNumber", "lblName", "lblDuctor" }.Select(n => view.Find<Label>(n).Text));
                Assert.Equal(new double[] { 40, 50 }, Values(view));

                main.Form.Find<Control>("unit1").ClickOn();
                view = main.View;
                // Each key's annotation is its measurement over its density, to two decimals: 1.5
                // over 1.6 gives "1.50\n1.60".
                Assert.Equal(new[] { "1.50\n1.60", "1.72\n1.60" }, view.Find<Chart>("chartUnit").Annotations.Cast<TextAnnotation>().Select(a => a.Text));

                // The new job reaches the view asynchronously, hence WaitFor. A unit built by
                // Couch.Unit has no measurements, so the annotation text becomes empty.
                Couch.PutJob(2, "Leaflet", 0, Couch.Unit(1, "Black", "#000000", 33, 44), Cyan);
                Assert.True(Couch.WaitFor(() => Values(view).SequenceEqual(new double[] { 33, 44 })));
                Assert.Equal("", view.Find<Chart>("chartUnit").Annotations.Cast<TextAnnotation>().First().Text);
            }
        }

        [Fact]
        public void ARowOpensItsLoopViewAndAClickOnThatBringsBackTheUnits()
        {
            Couch.Reset("izloop");
            Couch.PutJob(3, "Leaflet", 0, Black, Cyan);
            using (MainWindow main = new MainWindow())
            {
                // The units view has one lblName per row, and the second match belongs to the Cyan
                // row, as the next assertions confirm.
                main.View.Controls.Find("lblName", true)[1].ClickOn();
                Assert.Equal("frmLoop", main.View.Name);
                Assert.Equal("Cyan", main.View.Find<Label>("lblName").Text);

                main.View.Find<Chart>("chartUnit").ClickOn();
                Assert.Equal("frmUnits", main.View.Name);
            }
        }

        [Fact]
        public void AnIndexWithNoUnitShowsAnEmptyView()
        {
            Couch.Reset("izloop");
            Couch.PutJob(3, "Leaflet", 0, Cyan);
            // The loop is filled by hand with display updates off, so frmLoop can be built without
            // the main window or its polling.
            IZLoop loop = new IZLoop(t => { });
            loop.EnableDisplayLoop = false;
            loop.fillCouch2Struct();
            // The job holds only unit 2, so index 1 matches no unit: the chart stays empty and the
            // colour panel is hidden.
            frmLoop view = new frmLoop(loop, 1);
            Assert.Empty(Values(view));
            Assert.False(view.Find<Panel>("panelColor").Visible);
        }
    }
}
