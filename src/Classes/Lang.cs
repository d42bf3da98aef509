using System.Collections.Generic;
using System.IO;

namespace InkZoneConsole.Classes
{
    /// <summary>
    /// The texts of each language: one file a language, named after it, of key=value lines.
    /// </summary>
    static class Lang
    {
        private static Dictionary<string, Dictionary<string, string>> langs = new Dictionary<string, Dictionary<string, string>>();

        public static void LoadLangs(string _folder)
        {
            langs.Clear();
            if (!Directory.Exists(_folder)) return;
            foreach (string file in Directory.GetFiles(_folder))
            {
                langs[Path.GetFileNameWithoutExtension(file)] = Configs.Config.ReadKeyValues(file);
            }
        }
    }
}
