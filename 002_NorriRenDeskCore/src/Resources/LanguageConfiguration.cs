/*
 * The program's languages: Languagea points at a language's resource dictionary, and
 * LanguageConfiguration holds the language in force and swaps its dictionary in.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace NorriRen.Desk.Core.Resources
{
    public class Languagea
    {
        public Languagea(string code)
        {
            Source = new Uri($"/NorriRen.Desk.Core;component/Resources/Language.{code}.xaml", UriKind.Relative);
        }

        public Uri Source { get; }
    }

    /// <summary>
    /// The language in force; its dictionary sits at Application.Current.Resources.MergedDictionaries[2].
    /// </summary>
    public class LanguageConfiguration
    {
        public static LanguageConfiguration Configuration { get; } = new LanguageConfiguration();

        public Dictionary<string, Languagea> Languages { get; } = new Dictionary<string, Languagea>
        {
            ["zh-CN"] = new Languagea("zh-CN"),
            ["en-US"] = new Languagea("en-US"),
            ["italy-IT"] = new Languagea("it-IT"),
            ["tur-TR"] = new Languagea("tr-TR")
        };

        /// <summary>
        /// App.xaml loads the English dictionary first.
        /// </summary>
        public Languagea SelectedLanguage { get; private set; }

        private LanguageConfiguration()
        {
            SelectedLanguage = Languages["en-US"];
        }

        public void ReloadResource() => Reload("zh-CN");

        public void ReloadEnResource() => Reload("en-US");

        public void ReloadITResource() => Reload("italy-IT");

        public void ReloadTruResource() => Reload("tur-TR");

        private void Reload(string key)
        {
            SelectedLanguage = Languages[key];
            Application.Current.Resources.MergedDictionaries[2] = new ResourceDictionary { Source = SelectedLanguage.Source };
        }
    }
}
