using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Util.MultiLanguage.WinForms;

namespace VALVIVEL.PrireVan.Util.MultiLanguage
{
    /// <summary>
    /// Übersetzt die Texte der Anwendung. Englisch ist der Text im Code selbst, die Texte einer
    /// anderen Sprache kommen aus der Datei Languages\&lt;ID&gt;.xml neben dem Programm
    /// (ValvivelXmlDictionary: englischer Text -> übersetzter Text).
    /// </summary>
    public static class ValvivelMultiLanguage
    {
        public const string DEFAULT_LANGUAGE = "en-US";

        /// <summary>
        /// Controls mit diesem Tag werden samt ihren Unterelementen nicht übersetzt.
        /// </summary>
        public const string IGNORE_LANGUAGE_TAG = "IGNORE_LANGUAGE";

        /// <summary>
        /// Texte der aktuellen Sprache (leer für Englisch).
        /// </summary>
        private static Dictionary<string, string> _texts = new Dictionary<string, string>();

        /// <summary>
        /// Je übersetztem Control die englischen Originaltexte und die zuletzt gesetzten Texte, damit
        /// ein Wechsel zurück wieder die englischen Texte liefert.
        /// </summary>
        private static ConditionalWeakTable<object, string[][]> _originals = new ConditionalWeakTable<object, string[][]>();

        /// <summary>
        /// Texte der Sprache, in der die Controls gerade angezeigt werden.
        /// </summary>
        private static Dictionary<string, string> _shownTexts = _texts;

        static ValvivelMultiLanguage()
        {
            CurrentLanguage = new ValvivelLanguage(DEFAULT_LANGUAGE);
            ExternalControls = new List<Type>();
        }

        public static event EventHandler<ValvivelLanguageChangedEventArgs> LanguageChanged;

        public static ValvivelLanguage CurrentLanguage { get; private set; }

        /// <summary>
        /// Controls, die übersetzt werden sollen.
        /// </summary>
        public static List<Type> ExternalControls { get; private set; }

        /// <summary>
        /// Wechselt die Sprache, übersetzt alle offenen Formulare und löst LanguageChanged aus.
        /// </summary>
        /// <param name="id">Die ID der Sprache, bspw. en-US oder de-DE.</param>
        public static void SwitchLanguage(string id)
        {
            var texts = new Dictionary<string, string>();
            var fileName = Path.Combine(Path.Combine(Application.StartupPath, "Languages"), id + ".xml");

            if (id != DEFAULT_LANGUAGE && File.Exists(fileName))
                texts = ValvivelXmlObjects.LoadObjectFromFile<ValvivelXmlDictionary<string, string>>(fileName);

            CurrentLanguage = new ValvivelLanguage(id);
            _texts = texts;

            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                Translate(form);
            _shownTexts = texts;

            LanguageChanged.Raise(null, new ValvivelLanguageChangedEventArgs(CurrentLanguage));
        }

        /// <summary>
        /// Übersetzt den englischen Text in die aktuelle Sprache und formatiert ihn mit den
        /// Argumenten in der Kultur der Sprache.
        /// </summary>
        public static string Translate(this string text, params object[] args)
        {
            string result;

            if (text == null || !_texts.TryGetValue(text, out result))
                result = text;

            if (args != null && args.Length > 0)
                result = string.Format(CurrentLanguage.Culture, result, args);

            return result;
        }

        /// <summary>
        /// Übersetzt das Control mit allen Unterelementen.
        /// </summary>
        public static void Translate(Control control)
        {
            TranslateObject(control);
        }

        private static void TranslateObject(object control)
        {
            var translator = WinFormsTranslatorFactory.DefaultInstance.CreateTranslator(control);
            string[][] texts;

            if (translator == null || translator.Tag == IGNORE_LANGUAGE_TAG)
                return;

            var current = translator.Strings;
            if (!_originals.TryGetValue(control, out texts) || texts.Length != current.Count)
            {
                texts = current.Select(i => new[] { i, i }).ToArray();
                _originals.Remove(control);
                _originals.Add(control, texts);
            }

            for (int i = 0; i < current.Count; i++)
            {
                // vom Code geänderter Text -> dessen englischer Text ist ab jetzt das Original
                if (current[i] != texts[i][1])
                    texts[i][0] = _shownTexts.FirstOrDefault(j => j.Value == current[i]).Key ?? current[i];
                texts[i][1] = texts[i][0].IsNullOrEmpty() ? texts[i][0] : Translate(texts[i][0]);
            }
            translator.Strings = texts.Select(i => i[1]).ToList();

            foreach (var child in translator.Children)
                TranslateObject(child);
        }
    }
}
