/*
 * Runs the main borderless window: a left menu whose buttons swap one child form at a time into
 * panelMain, and a title bar showing the current job name, a timestamp and one coloured dot per
 * press unit. Form1_Load loads the ini settings and log folder, builds the IZLoop data object when
 * the console is active, and starts two endless polling threads that watch for the IZAPI and
 * IZConsoleJobs processes. IZLoop reports job changes through the NewJobFile callback, which
 * updates the title bar, forwards the event to the hosted child and writes a status XML file.
 * Child forms move between views by closing with DialogResult.Yes, which Child_FormClosed turns
 * into the next LoadMain call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using InkZoneConsole.Classes;

namespace InkZoneConsole
{
    public partial class Form1 : Form
    {
        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// Called from btnIZCJ_Click with the window handle that the IZConsoleJobs watcher stored
        /// in the config.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);


        /// <summary>
        /// Used as the caption of the duplicate-instance message box.
        /// </summary>
        private string m_strAppName = "IZConsole";
        private string m_strAppVer;
        /// <summary>
        /// This private field hides the static Form.ActiveForm inside this class, so every use here
        /// means the child form hosted in panelMain, or null when none is.
        /// </summary>
        private Form ActiveForm;
        public Form1()
        {
            // The tray area is refreshed before any control of this form is built.
            var tray = new TrayIconService.TrayIconRefresh();
            tray.RefreshTrayAreaByClass();
            InitializeComponent();

            m_strAppVer = GetAppVersion();
        }

        private string GetAppVersion()
        {
            Version ver = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
            string strver = ver.ToString();
            try
            {
                string[] parts = strver.Split('.');
                if (parts.Count() >= 2)
                {
                    return string.Join(".", new string[] { parts[parts.Count() - 2], parts[parts.Count() - 1] });
                }
            }
            catch { }
            return strver;
        }

        private void Form1_Load(object sender, EventArgs e)
        {

            lblVersion.Text = string.Format("v{0}", m_strAppVer);
            // The form has no border and is sized to the full primary-screen width and the height
            // of its working area, which leaves out the taskbar.
            Size = new Size(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.WorkingArea.Size.Height);
            // Counts every process with this executable's name, including this one, so a result
            // above 1 means a second instance; that instance shows the message and ends itself.
            if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Count() > 1)
            {
                MessageBox.Show("This application already running!", m_strAppName);
                this.Close();
                System.Windows.Forms.Application.ExitThread();
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }

            //Initialyze folders and files

            string cfgFilePath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "DI", "InkzonePerfect8",
                Application.ProductName);
            if (!System.IO.Directory.Exists(cfgFilePath))
            {
                System.IO.Directory.CreateDirectory(cfgFilePath);
            }
            // Settings live in Personal\DI\InkzonePerfect8\<ProductName>\<ProductName>.ini; the
            // folder is created first, and saving right after loading writes the file back out.
            Configs.Config.LoadFile(System.IO.Path.Combine(cfgFilePath, Application.ProductName + ".ini"));
            Configs.Config.SaveFile();


            string logPath = Configs.Config.LogFilesPath;
            // An empty log path is replaced by a LogFiles folder under ApplicationData and saved,
            // so later starts reuse it.
            if (Configs.Config.LogFilesPath == "")
            {
                logPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "DI", "InkzonePerfect8", Application.ProductName, "LogFiles");
                Configs.Config.LogFilesPath = logPath;
                Configs.Config.SaveFile();
            }
            if (!System.IO.Directory.Exists(logPath))
            {
                System.IO.Directory.CreateDirectory(logPath);
            }
            Configs.LogFiles.m_LogPath = Configs.Config.LogFilesPath;


            //Localization
            Lang.LoadLangs(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "DI", "Lang"));
            FillItemsLang();
            InitLoopPage(true);

            // Mono answers InvokeRequired from a control's own handle, and the hidden btnIZAPI has
            // none yet: create it here, on the UI thread, so that the IZAPI watcher marshals to it.
            IntPtr handleIZAPI = btnIZAPI.Handle;

            // stProcessParam is a struct, so Thread.Start boxes a copy; changing stp after the
            // first Start does not affect the IZAPI thread's parameters.
            stProcessParam stp;
            stp.procName = "IZAPI";
            stp.callbackVisible = VisibleIZAPI;
            // An empty title makes the IZAPI watcher both show and hide its button, and skip the
            // window-handle capture.
            stp.ActiveFormTitle = "";
            Thread thdIZAPI = new Thread(CheckProcess);
            thdIZAPI.Start(stp);

            stp.procName = "IZConsoleJobs";
            stp.callbackVisible = VisibleIZConsoleJobs;
            // A non-empty title makes this watcher record the IZConsoleJobs window handle; with a
            // title set, the hide branch in CheckProcess is never taken.
            stp.ActiveFormTitle = "IZConsoleJobs";
            Thread thdIZJobs = new Thread(CheckProcess);
            thdIZJobs.Start(stp);

            Configs.LogFiles.SaveLogFile("start", 3);

        }
        private void FillItemsLang()
        {
        }

        /// <summary>
        /// Does its work only when ConsoleActive is set; otherwise izloop stays unset and
        /// btnConsole is hidden. Any exception is written to the log at level 3 rather than
        /// rethrown.
        /// </summary>
        private void InitLoopPage(bool startApp = false)
        {
            try
            {
                btnConsole.Visible = Configs.Config.ConsoleActive;
                if (Configs.Config.ConsoleActive)
                {
                    // IZLoop receives NewJobFile as its callback for job events.
                    izloop = new Classes.IZLoop(NewJobFile);
                    izloop.fillCouch2Struct();
                    if (startApp)
                    {
                        LoadMain(new InkZoneConsole.Forms.frmUnits(izloop));
                    }
                    DrawUnits();
                    // Centres the unit strip in the title bar: with panelTitle at 1042x85 and the
                    // table at 42x30, it lands at (500, 27).
                    tablePanelUnits.Location = new Point(panelTitle.Width / 2 - tablePanelUnits.Width / 2, panelTitle.Height / 2 - tablePanelUnits.Height / 2);
                }
            }
            catch (Exception ex)
            {
                Configs.LogFiles.SaveLogFile("init loop" + ex.Message, 3);
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            System.Windows.Forms.Application.ExitThread();
            // Killing the process also ends the two CheckProcess threads, whose loops have no
            // exit.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }

        struct stProcessParam
        {
            public string procName;
            public CallbackSetVisible callbackVisible;
            public string ActiveFormTitle;
        }

        delegate void CallbackSetVisible(bool _value);
        /// <summary>
        /// Polls every 500 ms on its own thread. IsRunning makes the callback fire only on changes,
        /// so a process that stays up raises one true, not one per poll.
        /// </summary>
        void CheckProcess(object param)
        {
            stProcessParam stp = (stProcessParam)param;
            bool IsRunning = false;
            while (true)
            {
                Process[] procs = Process.GetProcessesByName(stp.procName);
                if (procs.Count() > 0)
                {
                    if (stp.ActiveFormTitle.Length > 0)
                    {
                        if (procs[0].MainWindowHandle != IntPtr.Zero)
                        {
                            // Stores the main window handle only when it is new and the window
                            // title matches, so a splash or other window of the same process is
                            // not recorded.
                            if ((Configs.Config.HandleIZConsoleJobs != procs[0].MainWindowHandle) && 
                                (procs[0].MainWindowTitle == stp.ActiveFormTitle))
                            {
                                Configs.Config.HandleIZConsoleJobs = procs[0].MainWindowHandle;
                            }
                        }
                    }
                    if (IsRunning == false)
                    {
                        IsRunning = true;
                        stp.callbackVisible(true);
                    }
                }
                else
                {
                    if (stp.ActiveFormTitle.Length <= 0)
                    {
                        if (IsRunning == true)
                        {
                            IsRunning = false;
                            stp.callbackVisible(false);
                        }
                    }
                }
                // The Process objects from each poll are disposed before sleeping so handles do
                // not pile up across iterations.
                foreach (Process proc in procs) proc.Dispose();
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Called from a watcher thread. When IZAPI appears and the console is inactive, the button
        /// is clicked to open frmAPI; when IZAPI disappears while frmAPI is shown, the settings
        /// view replaces it.
        /// </summary>
        private void VisibleIZAPI(bool _show)
        {
            if (btnIZAPI.InvokeRequired)
            {
                btnIZAPI.BeginInvoke((MethodInvoker)delegate ()
                {
                    btnIZAPI.Visible = _show;
                    if (_show && !Configs.Config.ConsoleActive) btnIZAPI.PerformClick();
                    if (!_show && ActiveForm != null && ActiveForm.Name == "frmAPI") LoadMain(new InkZoneConsole.Forms.frmSettings());
                });
            }
            else
            {
                btnIZAPI.Visible = _show;
                if (_show && !Configs.Config.ConsoleActive) btnIZAPI.PerformClick();
                if (!_show && ActiveForm != null && ActiveForm.Name == "frmAPI") LoadMain(new InkZoneConsole.Forms.frmSettings());
            }
            // BeginInvoke returns without waiting, so these sort resets can run before the queued
            // block above, and so before btnIZAPI_Click sets selDays to -1.
            Configs.Config.SortIZAPI.selRowID = 0;
            Configs.Config.SortIZAPI.selColName = "name";
            Configs.Config.SortIZAPI.sortOrder = ListSortDirection.Ascending;
            Configs.Config.SortIZAPI.selDays = 30;
        }
        private void VisibleIZConsoleJobs(bool _show)
        {
            if (btnIZCJ.InvokeRequired)
            {
                btnIZCJ.BeginInvoke((MethodInvoker)delegate ()
                {
                    btnIZCJ.Visible = _show;
                });
            }
            else
            {
                btnIZCJ.Visible = _show;
            }

        }
        /// <summary>
        /// Sets a label's text from any thread, queuing the change onto the UI thread when needed.
        /// </summary>
        private void LabelText(Label label, string text)
        {
            if (label.InvokeRequired)
            {
                label.BeginInvoke((MethodInvoker)delegate ()
                {
                    label.Text = text;
                });
            }
            else
            {
                label.Text = text;

            }

        }
        IZLoop izloop;

        protected const int WM_PARENTNOTIFY = 0x0210;
        protected const int WM_KEYDOWN = 0x100;
        /// <summary>
        /// Types 2, 3, 4 and 200 refresh the timestamp. Type 200 only renames the job; every other
        /// type is passed to the hosted frmLoop (always as 3) or frmUnits (as received) and redraws
        /// the unit strip. Types 2 and 3 also write statusIZConsole.xml into SyncPath with Transfer
        /// set to "OK".
        /// </summary>
        public void NewJobFile(int _type)
        {
            if ((_type == 3) || (_type == 2) || (_type == 4) || (_type == 200))
            {
                LabelText(lblDateTime, izloop.JobTime.ToString("yyyy/MM/dd - HH:mm:ss:ffff"));
            }
            if (_type == 200)
            {
                ChangeJobName(izloop.JobName);
            }
            else
            {
                if (ActiveForm != null)
                {
                    if (ActiveForm.Name == "frmLoop")
                    {
                        ((Forms.frmLoop)ActiveForm).izloop = this.izloop;
                        ((Forms.frmLoop)ActiveForm).NewJobFile(3);
                    }
                    if (ActiveForm.Name == "frmUnits")
                    {
                        ((Forms.frmUnits)ActiveForm).izloop = this.izloop;
                        ((Forms.frmUnits)ActiveForm).NewJobFile(_type);
                    }

                }
                // panelTitle is used only as the marshalling target, since DrawUnits rebuilds
                // controls inside it.
                if (panelTitle.InvokeRequired)
                {
                    panelTitle.BeginInvoke((MethodInvoker)delegate ()
                    {
                        DrawUnits();
                    });
                }
                else
                {
                    DrawUnits();
                }
                
            }

            if ((_type == 3) ||(_type == 2))
            {
                SaveStatusFile(System.IO.Path.Combine(Configs.Config.SyncPath, "statusIZConsole.xml"), true);
            }
   
        }

        /// <summary>
        /// StreamWriter with only a path overwrites an existing file.
        /// </summary>
        public static void SaveFile(string _path, string _content)
        {
            try
            {
                System.IO.StreamWriter sw = new System.IO.StreamWriter(_path);
                sw.Write(_content);
                sw.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Builds a fixed JMF command document and writes it with its di:command Transfer attribute
        /// set to "OK" or "NOTOK".
        /// </summary>
        public static void SaveStatusFile(string _path, bool _tranfered)
        {
            try
            {
                // A failed delete is logged at level 5 and the write still goes ahead.
                if (System.IO.File.Exists(_path)) System.IO.File.Delete(_path);
            }
            catch (System.IO.IOException ex)
            {
                Configs.LogFiles.SaveLogFile("ssf1 " + ex.ToString(), 5);
            }
    
            string xmls = @"<JMF xmlns=""http://www.CIP4.org/JDFSchema_1_1"" xmlns:di=""http://www.vendor.example"" SenderID=""Color Measurement System"" Version=""1.3""><Command ID=""cmd.1"" Type=""Resource"" Time=""2017-4-19T14:56:18GMT""><di:command Transfer=""""/></Command></JMF>";

            System.Xml.XmlDocument jmf = new System.Xml.XmlDocument();
            jmf.LoadXml(xmls);
            try
            {
                (jmf["JMF"]["Command"]["di:command"] as System.Xml.XmlElement).SetAttribute("Transfer", _tranfered ? "OK" : "NOTOK");
            }
            catch (Exception ex)
            {
                Configs.LogFiles.SaveLogFile("ssf2 " + ex.ToString(), 5);
            }
            SaveFile(_path, jmf.InnerXml);
        }
 
        /// <summary>
        /// Sleeps the calling thread for 5000 ms between showing and hiding the tick; on the UI
        /// thread the form could not repaint during that time.
        /// </summary>
        private void showThickOK()
        {
            VisibleThickOK(true);
            Thread.Sleep(5000);
            VisibleThickOK(false);
        }
        private void VisibleThickOK(bool visible)
        {
            if (pctOK.InvokeRequired)
            {
                pctOK.BeginInvoke((MethodInvoker)delegate ()
                {
                    pctOK.Visible = visible;
                });
            }
            else
            {
                pctOK.Visible = visible;
            }

        }
        /// <summary>
        /// Closing the previous child raises Child_FormClosed, which acts only on DialogResult.Yes.
        /// The new child is turned into a borderless, non-top-level control that fills panelMain,
        /// and panelMain.Tag points to it as well.
        /// </summary>
        private void LoadMain(Form ChildForm)
        {
            if (ActiveForm != null)
            {
                ActiveForm.Close();
            }
            ActiveForm = ChildForm;
            ChildForm.TopLevel = false;
            ChildForm.FormBorderStyle = FormBorderStyle.None;
            ChildForm.Dock = DockStyle.Fill;
            panelMain.Controls.Add(ChildForm);
            panelMain.Tag = ChildForm;
            ChildForm.BringToFront();
            // Each child gets this handler so its Yes result can pick the next view.
            ChildForm.FormClosed += Child_FormClosed;
            ChildForm.Show();

        }
        /// <summary>
        /// Navigation between views: frmUnits opens frmLoop for the unit index in its Tag (which
        /// must hold a boxed int), frmLoop returns to frmUnits, frmAPI opens frmDetailedAPI with
        /// the job list in its Tag, and frmDetailedAPI with Tag "1" returns to frmAPI. Any other
        /// result or name leaves panelMain empty.
        /// </summary>
        private void Child_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form child = (Form)sender;
            if (child.DialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                // Cleared first so the next LoadMain does not try to close the child that is
                // already closing.
                ActiveForm = null;
                switch (child.Name)
                {
                    case "frmUnits":
                        LoadMain(new InkZoneConsole.Forms.frmLoop(izloop, (int)child.Tag));
                        break;
                    case "frmLoop":
                        LoadMain(new InkZoneConsole.Forms.frmUnits(izloop));
                        break;
                    case "frmAPI":
                        LoadMain(new InkZoneConsole.Forms.frmDetailedAPI((List<InkZoneConsole.Forms.JobIZAPI>)child.Tag, Configs.Config.SortIZAPI.selRowID));
                        break;
                    case "frmDetailedAPI":
                        if (child.Tag.ToString() == "1") LoadMain(new InkZoneConsole.Forms.frmAPI());
                        break;
                }
            }
        }
        /// <summary>
        /// Puts every menu button back to its unselected look; each click handler then marks its
        /// own button.
        /// </summary>
        private void DisableButtons()
        {
            btnCreate.BackColor = Color.Transparent;
            btnImport.BackColor = Color.Transparent;
            btnExport.BackColor = Color.Transparent;
            btnSettings.Image = Properties.Resources.config1;
            btnSettings.BackColor = Color.Transparent;
            btnIZAPI.Image = Properties.Resources.jobs_default;
            btnIZAPI.BackColor = Color.Transparent;
            btnConsole.Image = Properties.Resources.press4_default;
            btnConsole.BackColor = Color.Transparent;
        }
        private void btnConsole_Click(object sender, EventArgs e)
        {
            DisableButtons();
            btnConsole.Image = Properties.Resources.press4;
            try
            {
                LoadMain(new InkZoneConsole.Forms.frmUnits(izloop));
            }
            catch
            { }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            DisableButtons();
            btnImport.BackColor = Color.Gray;
            try
            {
                LoadMain(new InkZoneConsole.Forms.frmUnits(izloop));
            }
            catch
            { }
        }
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Raises Click on the hosted child form itself, leaving the export action to that
            // form.
            InvokeOnClick(ActiveForm, EventArgs.Empty);
        }
        private void btnIZAPI_Click(object sender, EventArgs e)
        {
            DisableButtons();
            btnIZAPI.Image = Properties.Resources.jobs;
            try
            {
                // -1 is stored as the day filter each time the view is opened from this button,
                // replacing the 30 set by VisibleIZAPI.
                Configs.Config.SortIZAPI.selDays = -1;
                LoadMain(new InkZoneConsole.Forms.frmAPI());
            }
            catch
            { }
        }
        private void btnSettings_Click(object sender, EventArgs e)
        {
            DisableButtons();
            btnSettings.Image = Properties.Resources.config_selected;
            LoadMain(new InkZoneConsole.Forms.frmSettings());
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            DisableButtons();
            btnCreate.BackColor = Color.Gray;
            LoadMain(new InkZoneConsole.Forms.frmCreate());
        }

        private void SaveInkKeysFile()
        {
        }

        private void btnCouch_Click(object sender, EventArgs e)
        {
            // Reloads the data into izloop before showing the units view.
            izloop.fillCouch2Struct();
            LoadMain(new InkZoneConsole.Forms.frmUnits(izloop));
        }


        private void btnLogo_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Same shutdown sequence as the duplicate-instance path in Form1_Load.
        /// </summary>
        private void pctClose_Click(object sender, EventArgs e)
        {
            this.Close();
            System.Windows.Forms.Application.ExitThread();
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }

        private void ChangeJobName(string _name)
        {
            if (lblJobName.InvokeRequired)
            {
                lblJobName.BeginInvoke((MethodInvoker)delegate ()
                {
                    lblJobName.Text = _name;
                });
            }
            else
            {
                lblJobName.Text = _name;
            }
        }

        /// <summary>
        /// Rebuilds the unit strip from izloop. A perfector icon goes between the last front unit
        /// and the first non-front unit: Front values T,T,F,F give unit, unit, perfector, unit,
        /// unit in columns 0 to 4. Each column is 40 px wide.
        /// </summary>
        public void DrawUnits()
        {
            ChangeJobName(izloop.JobName);

            // Disposing a control also takes it out of the table.
            while (tablePanelUnits.Controls.Count > 0) tablePanelUnits.Controls[0].Dispose();
            tablePanelUnits.Controls.Clear();
            // Column styles are cleared as well, since DrawPerfector and DrawUnit each add one per
            // column.
            tablePanelUnits.ColumnStyles.Clear();

            // Reserves one extra column for the perfector icon when Perfector is above zero.
            tablePanelUnits.ColumnCount = (izloop.Perfector > 0) ? (izloop.Units.Count() + 1) : izloop.Units.Count();

            int tablePos = 0;
            for (int i = 0; i < izloop.Units.Count; i++)
            {
                if ((i > 0) && (izloop.Units[i - 1].Front == true) && (izloop.Units[i].Front == false))
                {
                    DrawPerfector(tablePos);
                    tablePos++;
                }
                DrawUnit(tablePos, izloop.Units[i]);
                tablePos++;
            }
            panelTitle.Invalidate(true);

        }

        private void DrawPerfector(int tablePos)
        {
            // The perfector icon gets no click or paint handler, so only unit dots react to
            // clicks.
            Forms.myPictureBox p = new Forms.myPictureBox();
            p.Name = "perfector";
            p.Height = 30;
            p.Width = 30;
            p.Visible = true;
            p.Image = Properties.Resources.perfector;
            tablePanelUnits.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40));
            tablePanelUnits.Controls.Add(p, tablePos, 0);
        }

        private void DrawUnit(int tablePos, Classes.IZUnit u)
        {
            Forms.myPictureBox p = new Forms.myPictureBox();
            p.Name = "unit" + u.ID.ToString();
            p.Height = 30;
            p.Width = 30;
            p.Visible = true;
            p.Paint += Unit_Paint;
            p.Click += btnUnit_Click;
            p.unitName = u.Name;
            p.unitID = u.ID;
            // The colour, name, ID and side are stored on the picture box so Unit_Paint and
            // btnUnit_Click can use them without looking up izloop.
            p.unitColor = Classes.Tools.GetColor4DisplayUnit(u);
            p.isFront = u.Front;
            tablePanelUnits.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40));
            tablePanelUnits.Controls.Add(p, tablePos, 0);
        }

        private void Unit_Paint(object sender, PaintEventArgs e)
        {
            Forms.myPictureBox p = (Forms.myPictureBox)sender;
            using (Pen pn1 = new Pen(p.unitColor, 1f))
            using (SolidBrush brush = new SolidBrush(p.unitColor))
            {
                // Draws a 25 px circle outline, then fills it, inside the 30x30 box.
                e.Graphics.DrawEllipse(pn1, 0, 0, 25, 25);
                e.Graphics.FillEllipse(brush, 0, 0, 25, 25);
            }
        }
        private void btnUnit_Click(object sender, EventArgs e)
        {
            // Turns the 1-based unitID into a zero-based index for frmLoop: ID 3 opens index 2.
            int index = ((Forms.myPictureBox)sender).unitID - 1;
            LoadMain(new InkZoneConsole.Forms.frmLoop(izloop, index));

        }

        private void lblJobName_Click(object sender, EventArgs e)
        {
            // This handler is also wired to panelTitle and tablePanelUnits. It loads the units
            // view when another view or none is shown.
            if (Configs.Config.ConsoleActive == false) return;
            if (ActiveForm == null || ActiveForm.Name != "frmUnits")
            {
                LoadMain(new InkZoneConsole.Forms.frmUnits(izloop));
            }

        }
        private void pctColorbar_Paint(object sender, PaintEventArgs e)
        {
            // Eight stripes repeat black, cyan, magenta, yellow. Each rectangle is wider than a
            // stripe but the next one paints over the excess: with Width 800, stripe i shows from
            // i*100 to (i+1)*100.
            Brush[] colors = { Brushes.Black, Brushes.Cyan, Brushes.Magenta, Brushes.Yellow };
            for (int i = 0; i < 8; i++)
                e.Graphics.FillRectangle(colors[i % 4], i * this.Width / 8, 0, (i + 1) * this.Width / 8, this.Height);

        }

        /// <summary>
        /// Starts IZConsoleJobs.exe from the startup folder when it is not running and the file
        /// exists; otherwise shows its window through the handle the watcher stored. That handle
        /// stays zero until the watcher has seen a window with the expected title, and then nothing
        /// happens.
        /// </summary>
        private void btnIZCJ_Click(object sender, EventArgs e)
        {
            if (Process.GetProcessesByName("IZConsoleJobs").Length == 0)
            {
                string fileName = System.IO.Path.Combine(Application.StartupPath, "IZConsoleJobs.exe");
                if (System.IO.File.Exists(fileName))
                {
                    Process app = new Process();
                    app.StartInfo.FileName = fileName;
                    app.Start();
                }
            }
            else
            {
                if (Configs.Config.HandleIZConsoleJobs != IntPtr.Zero)
                {
                    ShowWindow(Configs.Config.HandleIZConsoleJobs, 9);
                }
            }
        }
    }
}
