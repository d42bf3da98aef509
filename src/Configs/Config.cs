using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Configs
{
    /// <summary>
    /// The program's settings. Every public string, bool and double field is saved to the settings
    /// file as a key=value line; the other fields live only while the program runs.
    /// </summary>
    public static class Config
    {
        private static string m_FilePath;

        public static bool ConsoleActive = true;
        public static string CouchURL = "http://localhost:5984";
        public static string SyncPath = "";
        public static string OutputPath = "";
        public static string OutputPathRCI2 = "";
        public static bool RCI2 = false;
        public static bool Direct2Keys = false;
        public static double MaxRangeKeys = 100;
        public static double MaxRangeDuctor = 100;
        public static bool ShowAbsolute = true;
        public static string LogFilesPath = "";

        public static IntPtr HandleIZConsoleJobs = IntPtr.Zero;
        public static SortSettings SortIZAPI = new SortSettings();

        /// <summary>
        /// How the IZAPI jobs list is sorted and filtered, and which row is chosen.
        /// </summary>
        public class SortSettings
        {
            public int selRowID = 0;
            public string selColName = "name";
            public ListSortDirection sortOrder = ListSortDirection.Ascending;
            public int selDays = 30;
        }

        internal static FieldInfo[] SavedSettings
        {
            get
            {
                return typeof(Config).GetFields(BindingFlags.Public | BindingFlags.Static)
                    .Where(f => f.FieldType == typeof(string) || f.FieldType == typeof(bool) || f.FieldType == typeof(double)).ToArray();
            }
        }

        /// <summary>
        /// Reads the settings file and remembers its path for SaveFile. The folders default to the
        /// file's folder; a missing file, key or unreadable value keeps the default.
        /// </summary>
        public static void LoadFile(string _path)
        {
            m_FilePath = _path;
            SyncPath = OutputPath = OutputPathRCI2 = Path.GetDirectoryName(_path);

            Dictionary<string, string> values = ReadKeyValues(_path);
            foreach (FieldInfo f in SavedSettings)
            {
                if (!values.TryGetValue(f.Name, out string value)) continue;
                if (f.FieldType == typeof(bool))
                {
                    if (bool.TryParse(value, out bool b)) f.SetValue(null, b);
                }
                else if (f.FieldType == typeof(double))
                {
                    if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) f.SetValue(null, d);
                }
                else
                {
                    f.SetValue(null, value);
                }
            }
        }

        public static void SaveFile()
        {
            File.WriteAllLines(m_FilePath, SavedSettings.Select(f => f.Name + "=" + Convert.ToString(f.GetValue(null), CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// The key=value lines of a file, split at the first '='; no file gives none.
        /// </summary>
        internal static Dictionary<string, string> ReadKeyValues(string _path)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            if (!File.Exists(_path)) return values;
            foreach (string line in File.ReadAllLines(_path))
            {
                int pos = line.IndexOf('=');
                if (pos > 0) values[line.Substring(0, pos).Trim()] = line.Substring(pos + 1).Trim();
            }
            return values;
        }
    }
}
