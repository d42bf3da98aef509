/*
 * Reads every document of the CouchDB database izapi once, as the form is built, into allJobs and
 * lists the jobs in a two-column grid. The grid is filtered and ordered by the shared
 * Config.SortIZAPI settings. Header clicks change that sort column and direction and rebuild the
 * list, so the choice outlives the form. ShowJobs and SelectRow both read the same settings, and
 * the stored row index always refers to shownJobs, the jobs in the order last shown.
 */
using Configs;
using InkZoneConsole.Classes;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace InkZoneConsole.Forms
{
    /// <summary>
    /// The jobs of the IZAPI program, sorted and filtered as Config.SortIZAPI says. A double-click
    /// on a job closes the view with a Yes result, its row in selRowID and the list as shown in Tag.
    /// </summary>
    class frmAPI : Form
    {
        /// <summary>
        /// Every job read at construction; ShowJobs filters and sorts from this list and never
        /// changes it.
        /// </summary>
        private List<JobIZAPI> allJobs = new List<JobIZAPI>();
        /// <summary>
        /// The jobs in grid order, so a grid row index is also an index into this list.
        /// </summary>
        private List<JobIZAPI> shownJobs = new List<JobIZAPI>();

        private DataGridView gridJobs;

        public frmAPI()
        {
            InitializeComponent();
            try
            {
                // One failing document ends the loop: the exception is logged and only the jobs
                // read before it are listed.
                foreach (JToken row in CouchDB.Get("izapi/_all_docs?include_docs=true")["rows"])
                {
                    JToken doc = row["doc"];
                    // A document without items gives an empty list; each item is read as an array
                    // whose first three entries become the ItemAPI parts.
                    List<ItemAPI> items = (doc["items"] ?? new JArray()).Select(i => new ItemAPI((string)i[0], (string)i[1], (string)i[2])).ToList();
                    allJobs.Add(new JobIZAPI((string)doc["name"], (DateTime)doc["date"], items));
                }
            }
            catch (Exception ex)
            {
                LogFiles.SaveLogFile("izapi jobs " + ex.Message, 3);
            }
            // Runs even after a failed read, so the grid then lists whatever was loaded, possibly
            // nothing.
            ShowJobs();
        }

        private void ShowJobs()
        {
            Config.SortSettings sort = Config.SortIZAPI;
            // selDays 0 or less shows every job.
            IEnumerable<JobIZAPI> jobs = allJobs.Where(j => sort.selDays <= 0 || j.date >= DateTime.Now.AddDays(-sort.selDays));
            // Any column name other than date sorts by name; the key is boxed to object, so the
            // default comparer compares dates with dates and names with names.
            Func<JobIZAPI, object> key = j => sort.selColName == "date" ? (object)j.date : j.name;
            shownJobs = (sort.sortOrder == ListSortDirection.Ascending ? jobs.OrderBy(key) : jobs.OrderByDescending(key)).ToList();

            // Rows are always rebuilt from shownJobs; the columns use Programmatic sort mode, so
            // the grid never reorders rows on its own and row i stays shownJobs[i].
            gridJobs.Rows.Clear();
            foreach (JobIZAPI job in shownJobs)
            {
                gridJobs.Rows.Add(job.name, job.date.ToString("yyyy/MM/dd HH:mm"));
            }
            // Reselects the stored row by position, so after a re-sort or a new filter it can mark
            // a different job.
            SelectRow();
        }

        private void SelectRow()
        {
            // A stored index outside the rows, such as 7 when the day filter leaves 5 jobs, or a
            // negative one, is ignored and the grid keeps its own selection.
            if (Config.SortIZAPI.selRowID >= 0 && Config.SortIZAPI.selRowID < gridJobs.Rows.Count)
            {
                gridJobs.CurrentCell = gridJobs.Rows[Config.SortIZAPI.selRowID].Cells[0];
            }
        }

        private void frmAPI_Load(object sender, EventArgs e)
        {
            // The grid selects its first row when it is shown.
            SelectRow();
        }

        private void gridJobs_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A second click on the same column turns the order round.
            string colName = gridJobs.Columns[e.ColumnIndex].Name;
            // Example: name ascending, then a click on name gives descending; a click on date then
            // gives ascending, as does a third click on name.
            Config.SortIZAPI.sortOrder = (colName == Config.SortIZAPI.selColName && Config.SortIZAPI.sortOrder == ListSortDirection.Ascending)
                ? ListSortDirection.Descending : ListSortDirection.Ascending;
            Config.SortIZAPI.selColName = colName;
            ShowJobs();
        }

        private void gridJobs_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header row gives RowIndex -1 and is ignored.
            if (e.RowIndex < 0) return;
            Config.SortIZAPI.selRowID = e.RowIndex;
            // The caller must index this list with selRowID, not allJobs, since the row number
            // counts the sorted and filtered order.
            Tag = shownJobs;
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void InitializeComponent()
        {
            this.gridJobs = new DataGridView();
            ((ISupportInitialize)(this.gridJobs)).BeginInit();
            this.SuspendLayout();
            // 
            // gridJobs
            // 
            this.gridJobs.AllowUserToAddRows = false;
            this.gridJobs.AllowUserToDeleteRows = false;
            this.gridJobs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridJobs.BackgroundColor = SystemColors.Window;
            this.gridJobs.Columns.Add("name", "name");
            this.gridJobs.Columns.Add("date", "date");
            this.gridJobs.Columns[0].SortMode = DataGridViewColumnSortMode.Programmatic;
            this.gridJobs.Columns[1].SortMode = DataGridViewColumnSortMode.Programmatic;
            this.gridJobs.Dock = DockStyle.Fill;
            this.gridJobs.Font = new Font("Microsoft Sans Serif", 11.25F);
            this.gridJobs.MultiSelect = false;
            this.gridJobs.Name = "gridJobs";
            this.gridJobs.ReadOnly = true;
            this.gridJobs.RowHeadersVisible = false;
            this.gridJobs.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridJobs.CellDoubleClick += new DataGridViewCellEventHandler(this.gridJobs_CellDoubleClick);
            this.gridJobs.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.gridJobs_ColumnHeaderMouseClick);
            // 
            // frmAPI
            // 
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(1080, 508);
            this.Controls.Add(this.gridJobs);
            this.Name = "frmAPI";
            this.Text = "frmAPI";
            this.Load += new EventHandler(this.frmAPI_Load);
            ((ISupportInitialize)(this.gridJobs)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
