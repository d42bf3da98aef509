/*
 * Builds one labelled row for each field in Config.SavedSettings, with a checkbox for bool fields
 * and a text box for all others, and keys each control by field name in boxes. Saving checks every
 * double field first. It then writes all values back to the static fields through reflection and
 * calls Config.SaveFile.
 */
using Configs;
using InkZoneConsole.Classes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace InkZoneConsole.Forms
{
    /// <summary>
    /// A box for each saved setting. Save stores them and writes the settings file; the program
    /// reads them at its next start.
    /// </summary>
    class frmSettings : Form
    {
        /// <summary>
        /// Field name to its edit control; a repeated name would keep only the last box here,
        /// though both appear on screen.
        /// </summary>
        private Dictionary<string, Control> boxes = new Dictionary<string, Control>();

        private TableLayoutPanel tablePanelSettings;
        private Button btnSave;
        private Label lblMessage;

        public frmSettings()
        {
            InitializeComponent();
            foreach (FieldInfo f in Config.SavedSettings)
            {
                Control box;
                if (f.FieldType == typeof(bool))
                {
                    box = new CheckBox { Checked = (bool)f.GetValue(null) };
                }
                else
                {
                    // Every non-bool value is shown through ToString, so a field holding null
                    // throws here.
                    box = new TextBox { Text = f.GetValue(null).ToString(), Width = 500 };
                }
                box.Name = f.Name;
                boxes[f.Name] = box;
                // A label and then its box fill the two columns, so each setting takes one row.
                tablePanelSettings.Controls.Add(new Label { Text = f.Name, AutoSize = true, Anchor = AnchorStyles.Left });
                tablePanelSettings.Controls.Add(box);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing is saved while a number is not a number.
            foreach (FieldInfo f in Config.SavedSettings)
            {
                // One failing field stops the save before any field is written, so a setting is
                // never half applied.
                if (f.FieldType == typeof(double) && !boxes[f.Name].Text.IsNumber())
                {
                    lblMessage.Text = f.Name + " is not a number!";
                    return;
                }
            }
            // Double fields take the ToInt result cast to double. Every other non-bool field gets
            // the raw text, which SetValue accepts only for string fields.
            foreach (FieldInfo f in Config.SavedSettings)
            {
                Control box = boxes[f.Name];
                if (f.FieldType == typeof(bool)) f.SetValue(null, ((CheckBox)box).Checked);
                else if (f.FieldType == typeof(double)) f.SetValue(null, (double)box.Text.ToInt());
                else f.SetValue(null, box.Text);
            }
            // The file is written only after every field is set, so it holds the new values.
            Config.SaveFile();
            lblMessage.Text = "Saved.";
        }

        private void InitializeComponent()
        {
            this.tablePanelSettings = new TableLayoutPanel();
            this.btnSave = new Button();
            this.lblMessage = new Label();
            this.SuspendLayout();
            // 
            // tablePanelSettings
            // 
            this.tablePanelSettings.AutoSize = true;
            this.tablePanelSettings.ColumnCount = 2;
            this.tablePanelSettings.Dock = DockStyle.Top;
            this.tablePanelSettings.Name = "tablePanelSettings";
            this.tablePanelSettings.Padding = new Padding(20);
            // 
            // btnSave
            // 
            this.btnSave.Dock = DockStyle.Bottom;
            this.btnSave.Height = 45;
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Dock = DockStyle.Bottom;
            this.lblMessage.ForeColor = Color.Red;
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Height = 25;
            // 
            // frmSettings
            // 
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(1080, 508);
            this.Controls.Add(this.tablePanelSettings);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnSave);
            this.Name = "frmSettings";
            this.Text = "frmSettings";
            this.ResumeLayout(false);
        }
    }
}
