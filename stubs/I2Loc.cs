// A small working replacement of the I2 Localization plug-in: terms from a CSV file, a column a language.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace I2.Loc
{
    public class LanguageSource
    {
        internal Dictionary<string, string[]> terms;

        public LanguageSource(string path)
        {
            terms = File.ReadAllLines(path).Select(l => l.Split(',')).ToDictionary(r => r[0], r => r.Skip(1).ToArray());
            LocalizationManager.Sources.Add(this);
        }

        public string GetTermTranslation(string term) { return terms[term][Array.IndexOf(terms["Key"], LocalizationManager.CurrentLanguage)]; }
    }

    public static class LocalizationManager
    {
        public static List<LanguageSource> Sources = new List<LanguageSource>();
        private static string current;

        public static List<string> GetAllLanguages() { return Sources.SelectMany(s => s.terms["Key"]).Distinct().ToList(); }

        public static string CurrentLanguage { get { return current ?? GetAllLanguages()[0]; } set { current = value; } }
    }
}
