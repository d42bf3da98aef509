/*
 * Shows the job at index _row of the given list, with its name and date in labels and one grid row
 * for each item's three parts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace InkZoneConsole.Forms
{
    /// <summary>
    /// One IZAPI job with its items. Back closes the view with a Yes result and Tag "1".
    /// </summary>
    class frmDetailedAPI : Form
    {
        private Label lblJobName;
        private Label lblDate;
        private DataGridView gridItems;
        private Button btnBack;

        public frmDetailedAPI(List<JobIZAPI> _jobs, int _row)
        {
            InitializeComponent();
            // A _row outside the list throws here, before anything is shown.
            JobIZAPI job = _jobs[_row];
            lblJobName.Text = job.name;
            lblDate.Text = job.date.ToString("yyyy/MM/dd HH:mm");
            foreach (ItemAPI item in job.items)
            {
                gridItems.Rows.Add(item.Item1, item.Item2, item.Item3);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // The Tag and Yes result are set only by Back; closing the window any other way leaves
            // both unset.
            Tag = "1";
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblJobName = new Label();
            this.lblDate = new Label();
            this.gridItems = new DataGridView();
            this.btnBack = new Button();
            ((ISupportInitialize)(this.gridItems)).BeginInit();
            this.SuspendLayout();
            // 
            // lblJobName
            // 
            this.lblJobName.Dock = DockStyle.Top;
            this.lblJobName.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.lblJobName.Name = "lblJobName";
            this.lblJobName.Height = 30;
            // 
            // lblDate
            // 
            this.lblDate.Dock = DockStyle.Top;
            this.lblDate.Font = new Font("Microsoft Sans Serif", 10F);
            this.lblDate.Name = "lblDate";
            this.lblDate.Height = 25;
            // 
            // gridItems
            // 
            this.gridItems.AllowUserToAddRows = false;
            this.gridItems.AllowUserToDeleteRows = false;
            this.gridItems.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridItems.BackgroundColor = SystemColors.Window;
            this.gridItems.Columns.Add("Item1", "Item1");
            this.gridItems.Columns.Add("Item2", "Item2");
            this.gridItems.Columns.Add("Item3", "Item3");
            this.gridItems.Dock = DockStyle.Fill;
            this.gridItems.Font = new Font("Microsoft Sans Serif", 11.25F);
            this.gridItems.Name = "gridItems";
            this.gridItems.ReadOnly = true;
            this.gridItems.RowHeadersVisible = false;
            // 
            // btnBack
            // 
            this.btnBack.Dock = DockStyle.Bottom;
            this.btnBack.Height = 45;
            this.btnBack.Name = "btnBack";
            this.btnBack.Text = "Back";
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            // 
            // frmDetailedAPI
            // 
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(1080, 508);
            this.Controls.Add(this.gridItems);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblJobName);
            this.Name = "frmDetailedAPI";
            this.Text = "frmDetailedAPI";
            ((ISupportInitialize)(this.gridItems)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
