// Stand-in for the I2 Localization library (I2.Loc): terms read from the CSV terms file that ships
// in Resources/ (Key,en,...); a language without a column falls back to English.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace I2.Loc
{
    public static class LocalizationManager
    {
        public static string CurrentLanguageCode = "en";
    }

    public static class ScriptLocalization
    {
        static Dictionary<string, Dictionary<string, string>> terms;

        public static string Get(string term)
        {
            terms ??= Load();
            if (!terms.TryGetValue(term, out var byLanguage)) return term;
            return byLanguage.TryGetValue(LocalizationManager.CurrentLanguageCode ?? "", out string text) && text.Length > 0 ? text : byLanguage["en"];
        }

        static Dictionary<string, Dictionary<string, string>> Load()
        {
            var lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "I2Languages.csv"));
            var languages = lines[0].Split(',');
            var result = new Dictionary<string, Dictionary<string, string>>();
            foreach (var line in lines.Skip(1).Where(l => l.Length > 0))
            {
                var cells = line.Split(',');
                result[cells[0]] = Enumerable.Range(1, Math.Min(cells.Length, languages.Length) - 1).ToDictionary(i => languages[i], i => cells[i]);
            }
            return result;
        }
    }
}
