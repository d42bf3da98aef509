/*
 * Tests for frmUnits, the main units view, and for IZLoop, which reads jobs from the "izloop"
 * store and keeps the current and previous units. MainWindow shows frmUnits for the newest job,
 * one chart per unit. New jobs arrive through IZLoop's polling and either refill the existing rows
 * or rebuild them, depending on whether the colours stay the same, and they also write a status
 * file. Other tests cover the relative and absolute display, the loop enable button, the export to
 * Inkkeys.xml, how fillCouch2Struct carries the previous job forward, and which job changes
 * polling passes to its callback.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Linq;
using Configs;
using InkZoneConsole.Classes;
using InkZoneConsole.Forms;
using Xunit;

namespace InkZoneConsole.Tests
{
    public class UnitsViewTests
    {
        /// <summary>
        /// The fractional 30.5 key checks that key values are not rounded on the way to the chart.
        /// </summary>
        static readonly string Black = Couch.Unit(1, "Black", "#000000", 10, 20, 30.5);
        static readonly string Cyan = Couch.Unit(2, "Cyan", "#00AEEF", 40, 50, 60);

        static List<Chart> Charts(Form view)
        {
            // Searches all child controls, so there is one chart per unit row, in row order.
            return view.Controls.Find("chartUnit", true).Cast<Chart>().ToList();
        }

        static double[] Values(Chart chart)
        {
            return chart.Series[0].Points.Select(p => p.YValues[0]).ToArray();
        }

        [Fact]
        public void UnitsViewShowsARowForEachUnitButDummiesAndEmpties()
        {
            Couch.Reset("izloop");
            // Units named "DummyColor 1" and "empty" get no row, so four units give two charts.
            Couch.PutJob(3, "Leaflet", 0, Black, Couch.Unit(2, "DummyColor 1", "#FFFFFF", 0, 0, 0), Cyan, Couch.Unit(4, "empty", "#FFFFFF", 0, 0, 0));
            using (MainWindow main = new MainWindow())
            {
                Form view = main.View;
                Assert.Equal("frmUnits", view.Name);
                List<Chart> charts = Charts(view);
                Assert.Equal(2, charts.Count);
                Assert.Equal(new[] { 10, 20, 30.5 }, Values(charts[0]));
                Assert.Equal(new[] { "1", "Black" }, new[] { view.Find<Label>("lblNumber").Text, view.Find<Label>("lblName").Text });
                Assert.Equal("10", view.Find<Label>("lblDuctor").Text);
                // The title strip: a circle for every unit.
                Assert.Equal(4, main.Form.Get<TableLayoutPanel>("tablePanelUnits").Controls.Count);
            }
        }

        [Fact]
        public void NewJobsRefillOrRebuildTheViewAndWriteTheStatusFile()
        {
            Couch.Reset("izloop");
            Couch.PutJob(3, "Leaflet", 0, Black, Cyan);
            using (MainWindow main = new MainWindow())
            {
                Form view = main.View;
                Chart black = Charts(view)[0];
                string status = Path.Combine(Config.SyncPath, "statusIZConsole.xml");

                // The same colours refill the rows in place, on the UI thread, not the watcher's.
                Image loopImage = view.Find<Button>("btnEnable").Image;
                Couch.PutJob(2, "Leaflet", 0, Couch.Unit(1, "Black", "#000000", 15, 25, 35), Cyan);
                // The status file is written when the new job is handled, so its appearance marks
                // the point where the refill can be checked.
                Assert.True(SpinWait.SpinUntil(() => File.Exists(status), 5000));
                Assert.Same(loopImage, view.Find<Button>("btnEnable").Image);
                Assert.True(Couch.WaitFor(() => Values(black)[0] == 15));
                // The same chart object is still in place, which shows the rows were refilled
                // rather than rebuilt.
                Assert.Same(black, Charts(view)[0]);
                Assert.Contains("Transfer=\"OK\"", File.ReadAllText(status));
                Assert.NotEqual("", main.Form.Find<Label>("lblDateTime").Text);

                // Other colours rebuild them.
                Couch.PutJob(2, "Poster", 0, Couch.Unit(1, "Yellow", "#FFF200", 5), Black, Couch.Unit(3, "Magenta", "#EC008C", 1));
                Assert.True(Couch.WaitFor(() => Charts(view).Count == 3));
                // Black is now the second row, and its chart is a new object, because a change of
                // colours rebuilds the rows.
                Assert.NotSame(black, Charts(view)[1]);
                Assert.Equal("Poster", view.Find<Label>("lblJobName").Text);
            }
        }

        [Fact]
        public void RelativeShowsEachKeysChangeFromThePreviousJob()
        {
            Couch.Reset("izloop");
            Couch.PutJob(3, "Leaflet", 0, Black);
            using (MainWindow main = new MainWindow())
            {
                Form view = main.View;
                // Set before the second job arrives, so its keys 15, 20 and 25 are shown doubled,
                // as 30, 40 and 50.
                Config.MaxRangeKeys = 200;
                Couch.PutJob(2, "Leaflet", 0, Couch.Unit(1, "Black", "#000000", 15, 20, 25));
                Assert.True(Couch.WaitFor(() => Values(Charts(view)[0])[0] == 30));

                view.Find<Button>("btnRelative").ClickOn();
                Assert.False(Config.ShowAbsolute);
                // Against the previous keys 10, 20 and 30.5, doubled to 20, 40 and 61, the
                // differences are 10, 0 and -11, each shown 0.01 higher.
                Assert.Equal(new[] { 10.01, 0.01, -10.99 }, Values(Charts(view)[0]).Select(v => System.Math.Round(v, 2)));
                Assert.Equal(-30, Charts(view)[0].ChartAreas[0].AxisY.Minimum);

                view.Find<Button>("btnAbsolute").ClickOn();
                Assert.Equal(new double[] { 30, 40, 50 }, Values(Charts(view)[0]));
            }
        }

        [Fact]
        public void RelativeFallsBackToAbsoluteWithoutAPreviousJob()
        {
            Couch.Reset("izloop");
            Couch.PutJob(3, "Leaflet", 0, Black);
            using (MainWindow main = new MainWindow())
            {
                main.View.Find<Button>("btnRelative").ClickOn();
                // With only one job there is nothing to compare against, so the click leaves the
                // view absolute.
                Assert.True(Config.ShowAbsolute);
                Assert.Equal(new[] { 10, 20, 30.5 }, Values(Charts(main.View)[0]));
            }
            // A view built with no loop stays empty.
            new frmUnits(null).Find<Button>("btnRelative").ClickOn();
        }

        [Fact]
        public void WithNoViewShownTheJobNameOpensTheUnitsViewAndIZAPIEndingLeavesIt()
        {
            Couch.Reset("izloop");
            using (MainWindow main = new MainWindow())
            {
                // With no job in the store, no view is shown at the start.
                Assert.Null(main.View);
                // IZAPI ending while no view is shown opens nothing.
                main.Form.Call("VisibleIZAPI", false);
                Assert.Null(main.View);
                main.Form.Find<Label>("lblJobName").ClickOn();
                Assert.Equal("frmUnits", main.View.Name);
            }
        }

        [Fact]
        public void LoopButtonStopsNewJobsAndShowsThemWhenOnAgain()
        {
            Couch.Reset("izloop");
            Couch.PutJob(3, "Leaflet", 0, Black);
            using (MainWindow main = new MainWindow())
            {
                Form view = main.View;
                Button loop = view.Find<Button>("btnEnable");
                loop.ClickOn();
                Assert.False(main.Loop.EnableDisplayLoop);
                Couch.PutJob(2, "Leaflet", 0, Couch.Unit(1, "Black", "#000000", 70));
                // While the loop is off the new job is not drawn, so this wait must time out.
                Assert.False(Couch.WaitFor(() => Values(Charts(view)[0])[0] == 70));

                loop.ClickOn();
                // Turning the loop back on draws the job that arrived while it was off.
                Assert.True(Couch.WaitFor(() => Values(Charts(view)[0])[0] == 70));
            }
        }

        [Fact]
        public void ExportWritesTheInkKeysToBothOutputFolders()
        {
            Couch.Reset("izloop");
            Couch.PutJob(3, "Leaflet", 0, Black, Cyan);
            using (MainWindow main = new MainWindow())
            {
                // RCI2 adds a second copy in OutputPathRCI2, and Direct2Keys sets the Direct
                // attribute. The fresh folder keeps the two copies apart.
                Config.RCI2 = true;
                Config.Direct2Keys = true;
                Config.OutputPathRCI2 = Couch.NewFolder();
                main.View.Find<Button>("btnExport").ClickOn();

                foreach (string folder in new[] { Config.OutputPath, Config.OutputPathRCI2 })
                {
                    XElement keys = XElement.Load(Path.Combine(folder, "Inkkeys.xml"));
                    Assert.Equal("Leaflet", (string)keys.Attribute("JobName"));
                    Assert.True((bool)keys.Attribute("Direct"));
                    XElement black = keys.Elements("Unit").First();
                    Assert.Equal(new[] { "1", "Black", "10" }, new[] { "ID", "Name", "Ductor" }.Select(a => (string)black.Attribute(a)));
                    // Key values are written as given, with 30.5 kept fractional.
                    Assert.Equal(new[] { "10", "20", "30.5" }, black.Elements("Key").Select(k => k.Value));
                }
            }
        }

        [Fact]
        public void FillReadsBackUnitsAndKeepsThePreviousJob()
        {
            Couch.Reset("izloop");
            Couch.PutJob(3, "Leaflet", 2, Black, Cyan, Couch.Unit(3, "Magenta", "#EC008C", 1));
            IZLoop loop = new IZLoop(t => { });
            loop.EnableDisplayLoop = false;
            loop.fillCouch2Struct();
            // Magenta is the only unit expected with Front false.
            Assert.Equal(new[] { true, true, false }, loop.Units.Select(u => u.Front));
            // The colour comes from the unit's "#EC008C" hex string.
            Assert.Equal(Color.FromArgb(0xEC, 0x00, 0x8C).ToArgb(), loop.Units[2].color.ToArgb());
            // The first fill has no previous job, so there is nothing to compare against.
            Assert.Empty(loop.relativeUnits);

            List<IZUnit> first = loop.Units;
            ColorSequence firstColors = loop.colorSequence;
            Couch.PutJob(2, "Leaflet", 0, Cyan);
            loop.fillCouch2Struct();
            // The second fill moves the first job's list and colour sequence over as the previous
            // ones, as the same objects.
            Assert.Same(first, loop.relativeUnits);
            Assert.Same(firstColors, loop.lastColorSequence);
            Assert.Equal(new[] { "Cyan" }, loop.colorSequence.Get());
            Assert.True(loop.Units[0].Front);
        }

        [Fact]
        public void PollingHandsOnTheTypeOfEachJobChangeAfterTheStart()
        {
            Couch.Reset("izloop");
            Couch.PutJob(3, "Leaflet", 0, Black);
            List<int> types = new List<int>();
            IZLoop loop = new IZLoop(t => { lock (types) types.Add(t); });
            // The wait lets the first poll record the starting job, so that job is never passed on
            // as a change.
            Thread.Sleep(1200);
            // A change to a document other than the job gives no callback.
            Couch.Send("PUT", "izloop/other", "{}");
            Couch.PutJob(4, "Leaflet", 0, Cyan);
            // The callback runs on the polling thread, so the list is locked both when it is
            // written and when it is read.
            Assert.True(Couch.WaitFor(() => { lock (types) return types.Count > 0; }));
            // A second wait lets any extra callbacks arrive before the check, and then the loop is
            // turned off.
            Thread.Sleep(1200);
            loop.EnableDisplayLoop = false;
            // Only the job put after the start is passed on, with its type 4.
            Assert.Equal(new[] { 4 }, types);
            Assert.Equal("Cyan", loop.Units[0].Name);
        }

        [Fact]
        public void VeryLightKeysAreDrawnGray()
        {
            IZUnit white = new IZUnit(1, "Varnish", Color.FromArgb(250, 250, 250), 0, new double[0]);
            IZUnit yellow = new IZUnit(2, "Yellow", Color.FromArgb(255, 242, 0), 0, new double[0]);
            // A near-white colour such as (250, 250, 250) is drawn Gray so its keys stay visible,
            // while a stronger colour such as yellow keeps its own colour.
            Assert.Equal(Color.Gray, Tools.GetColor4DisplayKeys(white));
            Assert.Equal(yellow.color, Tools.GetColor4DisplayKeys(yellow));
        }
    }
}
