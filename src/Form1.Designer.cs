namespace InkZoneConsole
{
    partial class Form1
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelMenu;
        private System.Windows.Forms.Panel panelLogo;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Button btnCouch;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.PictureBox pctOK;
        private System.Windows.Forms.Button btnLogo;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label lblJobName;
        private System.Windows.Forms.Panel panelClose;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pctClose;
        private System.Windows.Forms.TableLayoutPanel tablePanelUnits;
        private System.Windows.Forms.PictureBox pctColorbar;
        private System.Windows.Forms.Button btnIZAPI;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Button btnConsole;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblDateTime;
        private System.Windows.Forms.Button btnIZCJ;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.panelMenu = new System.Windows.Forms.Panel();
            this.btnIZCJ = new System.Windows.Forms.Button();
            this.btnConsole = new System.Windows.Forms.Button();
            this.btnIZAPI = new System.Windows.Forms.Button();
            this.pctOK = new System.Windows.Forms.PictureBox();
            this.btnCouch = new System.Windows.Forms.Button();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.panelLogo = new System.Windows.Forms.Panel();
            this.btnLogo = new System.Windows.Forms.Button();
            this.panelMain = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.lblDateTime = new System.Windows.Forms.Label();
            this.tablePanelUnits = new System.Windows.Forms.TableLayoutPanel();
            this.lblJobName = new System.Windows.Forms.Label();
            this.panelClose = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pctClose = new System.Windows.Forms.PictureBox();
            this.pctColorbar = new System.Windows.Forms.PictureBox();
            this.panelMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctOK)).BeginInit();
            this.panelLogo.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.panelClose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctColorbar)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMenu
            // 
            this.panelMenu.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.panelMenu.Controls.Add(this.btnIZCJ);
            this.panelMenu.Controls.Add(this.btnConsole);
            this.panelMenu.Controls.Add(this.btnIZAPI);
            this.panelMenu.Controls.Add(this.pctOK);
            this.panelMenu.Controls.Add(this.btnCouch);
            this.panelMenu.Controls.Add(this.btnCreate);
            this.panelMenu.Controls.Add(this.btnSettings);
            this.panelMenu.Controls.Add(this.btnExport);
            this.panelMenu.Controls.Add(this.btnImport);
            this.panelMenu.Controls.Add(this.panelLogo);
            this.panelMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelMenu.Location = new System.Drawing.Point(0, 5);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(88, 751);
            this.panelMenu.TabIndex = 0;
            // 
            // btnIZCJ
            // 
            this.btnIZCJ.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnIZCJ.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnIZCJ.FlatAppearance.BorderSize = 0;
            this.btnIZCJ.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIZCJ.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnIZCJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIZCJ.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIZCJ.ForeColor = System.Drawing.SystemColors.MenuText;
            this.btnIZCJ.Image = global::InkZoneConsole.Properties.Resources.izcj_default;
            this.btnIZCJ.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnIZCJ.Location = new System.Drawing.Point(0, 613);
            this.btnIZCJ.Name = "btnIZCJ";
            this.btnIZCJ.Size = new System.Drawing.Size(88, 55);
            this.btnIZCJ.TabIndex = 19;
            this.btnIZCJ.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnIZCJ.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnIZCJ.UseVisualStyleBackColor = true;
            this.btnIZCJ.Click += new System.EventHandler(this.btnIZCJ_Click);
            // 
            // btnConsole
            // 
            this.btnConsole.FlatAppearance.BorderSize = 0;
            this.btnConsole.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnConsole.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnConsole.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConsole.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConsole.ForeColor = System.Drawing.SystemColors.Window;
            this.btnConsole.Image = global::InkZoneConsole.Properties.Resources.press4_default;
            this.btnConsole.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnConsole.Location = new System.Drawing.Point(-1, 115);
            this.btnConsole.Name = "btnConsole";
            this.btnConsole.Size = new System.Drawing.Size(88, 55);
            this.btnConsole.TabIndex = 18;
            this.btnConsole.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnConsole.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnConsole.UseVisualStyleBackColor = true;
            this.btnConsole.Click += new System.EventHandler(this.btnConsole_Click);
            // 
            // btnIZAPI
            // 
            this.btnIZAPI.FlatAppearance.BorderSize = 0;
            this.btnIZAPI.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnIZAPI.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnIZAPI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIZAPI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIZAPI.ForeColor = System.Drawing.SystemColors.Window;
            this.btnIZAPI.Image = global::InkZoneConsole.Properties.Resources.jobs_default;
            this.btnIZAPI.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnIZAPI.Location = new System.Drawing.Point(-1, 193);
            this.btnIZAPI.Name = "btnIZAPI";
            this.btnIZAPI.Size = new System.Drawing.Size(88, 55);
            this.btnIZAPI.TabIndex = 17;
            this.btnIZAPI.Text = "IZAPI";
            this.btnIZAPI.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnIZAPI.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnIZAPI.UseVisualStyleBackColor = true;
            this.btnIZAPI.Visible = false;
            this.btnIZAPI.Click += new System.EventHandler(this.btnIZAPI_Click);
            // 
            // pctOK
            // 
            this.pctOK.Image = global::InkZoneConsole.Properties.Resources.ok_green1;
            this.pctOK.Location = new System.Drawing.Point(0, 398);
            this.pctOK.Name = "pctOK";
            this.pctOK.Size = new System.Drawing.Size(85, 72);
            this.pctOK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctOK.TabIndex = 11;
            this.pctOK.TabStop = false;
            this.pctOK.Visible = false;
            // 
            // btnCouch
            // 
            this.btnCouch.FlatAppearance.BorderSize = 0;
            this.btnCouch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCouch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCouch.ForeColor = System.Drawing.SystemColors.Window;
            this.btnCouch.Image = global::InkZoneConsole.Properties.Resources.open;
            this.btnCouch.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCouch.Location = new System.Drawing.Point(2, 476);
            this.btnCouch.Name = "btnCouch";
            this.btnCouch.Size = new System.Drawing.Size(88, 51);
            this.btnCouch.TabIndex = 12;
            this.btnCouch.Text = "db";
            this.btnCouch.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCouch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCouch.UseVisualStyleBackColor = true;
            this.btnCouch.Visible = false;
            this.btnCouch.Click += new System.EventHandler(this.btnCouch_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.FlatAppearance.BorderSize = 0;
            this.btnCreate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreate.ForeColor = System.Drawing.SystemColors.Window;
            this.btnCreate.Image = global::InkZoneConsole.Properties.Resources.Create;
            this.btnCreate.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCreate.Location = new System.Drawing.Point(0, 583);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(88, 51);
            this.btnCreate.TabIndex = 13;
            this.btnCreate.Text = "Create";
            this.btnCreate.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCreate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Visible = false;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSettings.ForeColor = System.Drawing.SystemColors.Window;
            this.btnSettings.Image = global::InkZoneConsole.Properties.Resources.config1;
            this.btnSettings.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSettings.Location = new System.Drawing.Point(0, 668);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(88, 83);
            this.btnSettings.TabIndex = 14;
            this.btnSettings.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnExport
            // 
            this.btnExport.FlatAppearance.BorderSize = 0;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.ForeColor = System.Drawing.SystemColors.Window;
            this.btnExport.Image = global::InkZoneConsole.Properties.Resources.SendKeys;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnExport.Location = new System.Drawing.Point(0, 545);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(88, 51);
            this.btnExport.TabIndex = 15;
            this.btnExport.Text = "Export";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Visible = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnImport
            // 
            this.btnImport.FlatAppearance.BorderSize = 0;
            this.btnImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImport.ForeColor = System.Drawing.SystemColors.Window;
            this.btnImport.Image = global::InkZoneConsole.Properties.Resources.LoadKeys;
            this.btnImport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnImport.Location = new System.Drawing.Point(0, 515);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(88, 51);
            this.btnImport.TabIndex = 16;
            this.btnImport.Text = "Import";
            this.btnImport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Visible = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // panelLogo
            // 
            this.panelLogo.BackColor = System.Drawing.SystemColors.Window;
            this.panelLogo.Controls.Add(this.btnLogo);
            this.panelLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLogo.Location = new System.Drawing.Point(0, 0);
            this.panelLogo.Name = "panelLogo";
            this.panelLogo.Size = new System.Drawing.Size(88, 85);
            this.panelLogo.TabIndex = 1;
            // 
            // btnLogo
            // 
            this.btnLogo.BackColor = System.Drawing.Color.PaleTurquoise;
            this.btnLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLogo.FlatAppearance.BorderColor = System.Drawing.Color.DarkCyan;
            this.btnLogo.FlatAppearance.BorderSize = 7;
            this.btnLogo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogo.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogo.ForeColor = System.Drawing.Color.DarkCyan;
            this.btnLogo.Location = new System.Drawing.Point(0, 0);
            this.btnLogo.Name = "btnLogo";
            this.btnLogo.Size = new System.Drawing.Size(88, 85);
            this.btnLogo.TabIndex = 2;
            this.btnLogo.Text = "C";
            this.btnLogo.UseVisualStyleBackColor = false;
            this.btnLogo.Paint += new System.Windows.Forms.PaintEventHandler(this.btnLogo_Paint);
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.SystemColors.Window;
            this.panelMain.Controls.Add(this.label1);
            this.panelMain.Controls.Add(this.panelBottom);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(88, 90);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1042, 666);
            this.panelMain.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1042, 624);
            this.label1.TabIndex = 5;
            this.label1.Text = "Select option!";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.Color.PaleTurquoise;
            this.panelBottom.Controls.Add(this.lblVersion);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 624);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(1042, 42);
            this.panelBottom.TabIndex = 4;
            // 
            // lblVersion
            // 
            this.lblVersion.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Location = new System.Drawing.Point(0, 0);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblVersion.Size = new System.Drawing.Size(82, 42);
            this.lblVersion.TabIndex = 0;
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.SystemColors.Control;
            this.panelTitle.Controls.Add(this.lblDateTime);
            this.panelTitle.Controls.Add(this.tablePanelUnits);
            this.panelTitle.Controls.Add(this.lblJobName);
            this.panelTitle.Controls.Add(this.panelClose);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(88, 5);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(1042, 85);
            this.panelTitle.TabIndex = 5;
            this.panelTitle.Click += new System.EventHandler(this.lblJobName_Click);
            // 
            // lblDateTime
            // 
            this.lblDateTime.AutoSize = true;
            this.lblDateTime.BackColor = System.Drawing.Color.Transparent;
            this.lblDateTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDateTime.Location = new System.Drawing.Point(4, 58);
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.Size = new System.Drawing.Size(0, 17);
            this.lblDateTime.TabIndex = 9;
            // 
            // tablePanelUnits
            // 
            this.tablePanelUnits.AutoSize = true;
            this.tablePanelUnits.CausesValidation = false;
            this.tablePanelUnits.ColumnCount = 1;
            this.tablePanelUnits.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tablePanelUnits.Location = new System.Drawing.Point(170, 17);
            this.tablePanelUnits.Name = "tablePanelUnits";
            this.tablePanelUnits.RowCount = 1;
            this.tablePanelUnits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablePanelUnits.Size = new System.Drawing.Size(42, 30);
            this.tablePanelUnits.TabIndex = 8;
            this.tablePanelUnits.Click += new System.EventHandler(this.lblJobName_Click);
            // 
            // lblJobName
            // 
            this.lblJobName.AutoSize = true;
            this.lblJobName.BackColor = System.Drawing.Color.Transparent;
            this.lblJobName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJobName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblJobName.Location = new System.Drawing.Point(2, 31);
            this.lblJobName.Name = "lblJobName";
            this.lblJobName.Size = new System.Drawing.Size(0, 20);
            this.lblJobName.TabIndex = 6;
            this.lblJobName.Click += new System.EventHandler(this.lblJobName_Click);
            // 
            // panelClose
            // 
            this.panelClose.BackColor = System.Drawing.SystemColors.Control;
            this.panelClose.Controls.Add(this.pictureBox1);
            this.panelClose.Controls.Add(this.pctClose);
            this.panelClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelClose.Location = new System.Drawing.Point(968, 0);
            this.panelClose.Name = "panelClose";
            this.panelClose.Size = new System.Drawing.Size(74, 85);
            this.panelClose.TabIndex = 7;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::InkZoneConsole.Properties.Resources.ok_green1;
            this.pictureBox1.Location = new System.Drawing.Point(0, 25);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(45, 45);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // pctClose
            // 
            this.pctClose.Image = global::InkZoneConsole.Properties.Resources.close;
            this.pctClose.Location = new System.Drawing.Point(46, 3);
            this.pctClose.Name = "pctClose";
            this.pctClose.Size = new System.Drawing.Size(28, 19);
            this.pctClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctClose.TabIndex = 10;
            this.pctClose.TabStop = false;
            this.pctClose.Click += new System.EventHandler(this.pctClose_Click);
            // 
            // pctColorbar
            // 
            this.pctColorbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pctColorbar.Location = new System.Drawing.Point(0, 0);
            this.pctColorbar.Name = "pctColorbar";
            this.pctColorbar.Size = new System.Drawing.Size(1130, 5);
            this.pctColorbar.TabIndex = 6;
            this.pctColorbar.TabStop = false;
            this.pctColorbar.Paint += new System.Windows.Forms.PaintEventHandler(this.pctColorbar_Paint);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1130, 756);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.panelMenu);
            this.Controls.Add(this.pctColorbar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "InkZoneConsole";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panelMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctOK)).EndInit();
            this.panelLogo.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.panelClose.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctColorbar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
