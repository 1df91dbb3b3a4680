/*
 * Replacement of the maker's WinaeroControls translator. A language is a file of "id=text" lines
 * in the Languages folder beside the program; English is built in and has no file.
 */
using System.Collections.Generic;
using System.IO;

namespace WinaeroControls.Classes
{
    public static class Translator
    {
        private const string DefaultLanguage = "English";
        private static string language = DefaultLanguage;
        private static Dictionary<string, string> texts = new Dictionary<string, string>();

        private static string LanguagesFolder
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(Translator).Assembly.Location), "Languages"); }
        }

        /// <summary>Setting it loads that language's texts.</summary>
        public static string Language
        {
            get { return language; }
            set
            {
                language = value;
                texts = new Dictionary<string, string>();
                string file = Path.Combine(LanguagesFolder, value + ".txt");
                if (!File.Exists(file)) return;
                foreach (string line in File.ReadAllLines(file))
                {
                    int separator = line.IndexOf('=');
                    if (separator > 0) texts[line.Substring(0, separator).Trim()] = line.Substring(separator + 1);
                }
            }
        }

        public static string GetLanguageFromSettings()
        {
            return AppManager.GetSetting("Language", DefaultLanguage);
        }

        public static void SetLanguageToSettings(string name)
        {
            AppManager.SetSetting("Language", name);
        }

        /// <summary>English, then one name per language file.</summary>
        public static string[] PopulateLanguages()
        {
            List<string> names = new List<string> { DefaultLanguage };
            if (Directory.Exists(LanguagesFolder))
            {
                string[] files = Directory.GetFiles(LanguagesFolder, "*.txt");
                System.Array.Sort(files);
                foreach (string file in files)
                    names.Add(Path.GetFileNameWithoutExtension(file));
            }
            return names.ToArray();
        }

        public static string TranslateMessage(string id, string defaultText)
        {
            string text;
            return texts.TryGetValue(id, out text) ? text : defaultText;
        }
    }
}
