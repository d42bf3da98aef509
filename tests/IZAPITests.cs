/*
 * Tests for the job list view and its detail view over the "izapi" store, and for the IZAPI button
 * on the main form. PutJobs seeds three jobs and resets the shared Config.SortIZAPI, so the tests
 * do not depend on each other's sort or day filter. Names and ClickHeader read and drive the
 * "gridJobs" grid the same way for each view. The grid is checked for its day filter, its sort
 * order on header clicks, opening a job and coming back, and the button following a running IZAPI
 * process.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Configs;
using InkZoneConsole.Forms;
using Xunit;

namespace InkZoneConsole.Tests
{
    public class IZAPITests
    {
        /// <summary>
        /// Only Leaflet is recent, so the default day window shows just Leaflet, and the two 2020
        /// jobs appear only when the window is off (selDays 0).
        /// </summary>
        static void PutJobs()
        {
            Couch.Reset("izapi");
            Config.SortIZAPI = new Config.SortSettings();
            // The "s" format gives the same sortable local form as the fixed dates below, for
            // example 2020-10-01T10:00:00.
            string recent = DateTime.Now.AddDays(-2).ToString("s");
            Couch.Send("POST", "izapi", "{\"name\":\"Leaflet\",\"date\":\"" + recent + "\",\"items\":[[\"Cyan\",\"Coverage\",\"35\"],[\"Black\",\"Coverage\",\"60\"]]}");
            Couch.Send("POST", "izapi", "{\"name\":\"Brochure\",\"date\":\"2020-10-01T10:00:00\",\"items\":[[\"Magenta\",\"Coverage\",\"20\"]]}");
            Couch.Send("POST", "izapi", "{\"name\":\"Catalogue\",\"date\":\"2020-09-15T14:00:00\",\"items\":[]}");
        }

        /// <summary>
        /// Reads column 0 (the job name) of every row, in display order, so the arrays compared
        /// against it show the current sort.
        /// </summary>
        static string[] Names(Form view)
        {
            return view.Find<DataGridView>("gridJobs").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
        }

        static void ClickHeader(Form view, int column)
        {
            // Row index -1 marks a header cell in a DataGridViewCellMouseEventArgs, so the grid
            // handles this like a real left click on that column's header.
            view.Find<DataGridView>("gridJobs").Raise("OnColumnHeaderMouseClick",
                new DataGridViewCellMouseEventArgs(column, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        }

        [Fact]
        public void JobsListOpensAJobsItemsAndBackKeepsSortAndRow()
        {
            PutJobs();
            using (MainWindow main = new MainWindow(false))
            {
                main.Form.Find<Button>("btnIZAPI").ClickOn();
                // Name ascending is the default order.
                Assert.Equal(new[] { "Brochure", "Catalogue", "Leaflet" }, Names(main.View));
                ClickHeader(main.View, 1);
                // Column 1 sorts by date, oldest first: Catalogue (2020-09-15), then Brochure
                // (2020-10-01), then Leaflet.
                Assert.Equal(new[] { "Catalogue", "Brochure", "Leaflet" }, Names(main.View));

                // Cell (0, 1) is row 1 of the date order, which is Brochure, so its one item is
                // expected in the detail grid.
                main.View.Find<DataGridView>("gridJobs").Raise("OnCellDoubleClick", new DataGridViewCellEventArgs(0, 1));
                Form detail = main.View;
                Assert.Equal("frmDetailedAPI", detail.Name);
                Assert.Equal("Brochure", detail.Find<Label>("lblJobName").Text);
                DataGridViewRow item = detail.Find<DataGridView>("gridItems").Rows[0];
                Assert.Equal(new[] { "Magenta", "Coverage", "20" }, item.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value));

                // Coming back must restore both the date order and the selected row, not rebuild
                // the list in its default state.
                detail.Find<Button>("btnBack").ClickOn();
                Assert.Equal("frmAPI", main.View.Name);
                Assert.Equal(new[] { "Catalogue", "Brochure", "Leaflet" }, Names(main.View));
                Assert.Equal(1, main.View.Find<DataGridView>("gridJobs").CurrentCell.RowIndex);
            }
        }

        [Fact]
        public void JobsListKeepsTheLastDaysAndTurnsTheOrderRound()
        {
            PutJobs();
            // A fresh frmAPI keeps the default day window, so only the job dated two days ago is
            // listed.
            Assert.Equal(new[] { "Leaflet" }, Names(new frmAPI()));

            Config.SortIZAPI.selDays = 0;
            frmAPI view = new frmAPI();
            // Column 0 is already the sort column in ascending order, so clicking it turns the
            // order round, and the new direction is stored in Config.SortIZAPI.
            ClickHeader(view, 0);
            Assert.Equal(new[] { "Leaflet", "Catalogue", "Brochure" }, Names(view));
            Assert.Equal(ListSortDirection.Descending, Config.SortIZAPI.sortOrder);
            // Moving to another column starts it in ascending order again, here oldest date first.
            ClickHeader(view, 1);
            Assert.Equal(new[] { "Catalogue", "Brochure", "Leaflet" }, Names(view));

            Couch.Reset("izapi");
            // An empty store gives an empty grid rather than an error.
            Assert.Empty(Names(new frmAPI()));
        }

        [Fact]
        public void IZAPIButtonShowsWhileTheProgramRunsAndItsViewGivesWayToSettings()
        {
            PutJobs();
            using (MainWindow main = new MainWindow(false))
            {
                // Form1_Load starts this watcher; here it runs on a background thread.
                Type paramType = typeof(Form1).GetNestedType("stProcessParam", BindingFlags.NonPublic);
                object param = Activator.CreateInstance(paramType);
                paramType.GetField("procName").SetValue(param, "IZAPI");
                paramType.GetField("ActiveFormTitle").SetValue(param, "");
                paramType.GetField("callbackVisible").SetValue(param, Delegate.CreateDelegate(paramType.GetField("callbackVisible").FieldType, main.Form, "VisibleIZAPI"));
                // A background thread does not keep the test process alive after the test ends,
                // because CheckProcess keeps polling.
                new Thread(() => main.Form.Call("CheckProcess", param)) { IsBackground = true }.Start();
                Button button = main.Form.Find<Button>("btnIZAPI");
                // LoadMain puts the job list in place as the current view, so the test can check
                // that it gives way once IZAPI ends.
                main.Form.Call("LoadMain", new frmAPI());

                Process izapi = Process.Start(Path.Combine(StartTests.ProgramFolder, "IZAPI"));
                try
                {
                    Assert.True(Couch.WaitFor(() => button.Visible), "shown");
                }
                finally
                {
                    // Kill runs in finally, so the IZAPI process never outlives a failed "shown"
                    // assertion.
                    izapi.Kill();
                }
                Assert.True(Couch.WaitFor(() => !button.Visible), "hidden");
                // Once the process is gone, the hidden button comes with a switch from the job
                // list to the settings view.
                Assert.True(Couch.WaitFor(() => main.View.Name == "frmSettings"));
            }
        }
    }
}
