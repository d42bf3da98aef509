/*
 * Tests for reading, writing and editing the InkZoneConsole.ini settings file through Config and
 * frmSettings. Config.LoadFile parses key=value lines and keeps the current value of any key that
 * is missing or does not parse. Config.SaveFile writes every setting in a fixed order, and
 * frmSettings lays out its labels in that same order. A save from the view is all or nothing: one
 * bad number leaves the file and Config unchanged.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Configs;
using InkZoneConsole.Forms;
using Xunit;

namespace InkZoneConsole.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// The fixed order of the saved keys, used both for the file's lines and for the labels of
        /// the settings view.
        /// </summary>
        static readonly string[] Saved = { "ConsoleActive", "CouchURL", "SyncPath", "OutputPath", "OutputPathRCI2", "RCI2",
            "Direct2Keys", "MaxRangeKeys", "MaxRangeDuctor", "ShowAbsolute", "LogFilesPath" };

        [Fact]
        public void LoadKeepsDefaultsForMissingKeysAndBadValuesAndSaveWritesEverySetting()
        {
            string ini = Path.Combine(Couch.NewFolder(), "InkZoneConsole.ini");
            // Covers spaces around '=', a fractional number, a bad number, a bad boolean, a value
            // that itself holds '=', and a line with no '=' at all.
            File.WriteAllLines(ini, new[] { "MaxRangeKeys = 150.5", "RCI2=True", "MaxRangeDuctor=abc", "ShowAbsolute=maybe", "CouchURL=http://host:1=2", "noise" });
            // These values are set first, so the test can show that the bad MaxRangeDuctor and
            // ShowAbsolute lines leave them untouched.
            Config.MaxRangeDuctor = 100;
            Config.ShowAbsolute = true;
            Config.LoadFile(ini);
            Assert.Equal(150.5, Config.MaxRangeKeys);
            Assert.True(Config.RCI2);
            Assert.Equal(100, Config.MaxRangeDuctor);
            Assert.True(Config.ShowAbsolute);
            // The line is split at its first '=' only, so the rest of the URL stays whole.
            Assert.Equal("http://host:1=2", Config.CouchURL);
            // OutputPathRCI2 is not in the file, so it takes the folder of the loaded file.
            Assert.Equal(Path.GetDirectoryName(ini), Config.OutputPathRCI2);

            Config.SaveFile();
            string[] lines = File.ReadAllLines(ini);
            // Taking the text before the first '=' gives the key even when the value holds '=', as
            // CouchURL does.
            Assert.Equal(Saved, lines.Select(l => l.Split('=')[0]));
            Assert.Contains("MaxRangeKeys=150.5", lines);
            Assert.Contains("RCI2=True", lines);
            Couch.Reset("izloop");
        }

        [Fact]
        public void SaveStoresTheBoxesInTheSettingsFile()
        {
            Couch.Reset("izloop");
            frmSettings view = new frmSettings();
            // The settings view shows one label per saved key, in file order.
            Assert.Equal(Saved, view.Find<TableLayoutPanel>("tablePanelSettings").Controls.OfType<Label>().Select(l => l.Text));
            view.Find<TextBox>("OutputPath").Text = "/tmp/keys";
            view.Find<TextBox>("MaxRangeKeys").Text = "200";
            view.Find<CheckBox>("RCI2").Checked = true;
            view.Find<Button>("btnSave").ClickOn();

            // A save from the view goes to InkZoneConsole.ini in Config.SyncPath.
            string[] lines = File.ReadAllLines(Path.Combine(Config.SyncPath, "InkZoneConsole.ini"));
            Assert.Contains("OutputPath=/tmp/keys", lines);
            Assert.Contains("MaxRangeKeys=200", lines);
            Assert.Contains("RCI2=True", lines);
            Couch.Reset("izloop");
        }

        [Fact]
        public void ANumberThatIsNotANumberSavesNothing()
        {
            Couch.Reset("izloop");
            string ini = Path.Combine(Config.SyncPath, "InkZoneConsole.ini");
            // Saving first makes sure the file exists, so its text can serve as the baseline to
            // compare against.
            Config.SaveFile();
            string before = File.ReadAllText(ini);
            frmSettings view = new frmSettings();
            view.Find<TextBox>("OutputPath").Text = "/tmp/keys";
            view.Find<TextBox>("MaxRangeKeys").Text = "abc";
            view.Find<Button>("btnSave").ClickOn();

            Assert.Equal("MaxRangeKeys is not a number!", view.Find<Label>("lblMessage").Text);
            Assert.Equal(before, File.ReadAllText(ini));
            // The valid OutputPath box is not applied either, so the check runs on every box
            // before any setting changes.
            Assert.NotEqual("/tmp/keys", Config.OutputPath);
        }
    }
}
