/*
 * Checks the multi-language support against the source files and against live controls. One test
 * scans every .cs file under src for literals passed to Translate. It requires each literal to be
 * a key of the German dictionary, and each German value to keep its key's placeholders. The other
 * two tests switch the static current language and then inspect an open form, formatted numbers
 * and the handler list behind LanguageChanged. The language is global state, so each test that
 * switches it ends by switching back to en-US.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Gui.Editors;
using VALVIVEL.PrireVan.Gui.Forms;
using VALVIVEL.PrireVan.Gui.Panels;
using VALVIVEL.PrireVan.Util;
using VALVIVEL.PrireVan.Util.MultiLanguage;
using Xunit;

namespace VALVIVEL.PrireVan.Tests
{
    public class LanguageTests
    {
        /// <summary>
        /// Output is the folder of the test assembly. Src climbs five levels from there, so it only
        /// finds the sources while the build output stays at that depth.
        /// </summary>
        static readonly string Output = Path.GetDirectoryName(typeof(LanguageTests).Assembly.Location);
        static readonly string Src = Path.GetFullPath(Path.Combine(Output, "../../../../../src"));

        static string Placeholders(string text)
        {
            // Builds a signature of a text's placeholders so that their order in the text does not
            // matter. Each {n…} format item, with any alignment or format, and each [NewLine] is
            // collected, sorted and joined with spaces. For example, "x {1:n0} y {0}" gives "{0}
            // {1:n0}".
            return string.Join(" ", Regex.Matches(text, @"\{\d+[^}]*\}|\[NewLine\]").Cast<Match>().Select(m => m.Value).OrderBy(i => i));
        }

        [Fact]
        public void EveryTextPassedToTranslateHasAGermanEntryKeepingItsPlaceholders()
        {
            var german = ValvivelXmlObjects.LoadObjectFromFile<ValvivelXmlDictionary<string, string>>(Path.Combine(Src, "Languages/de-DE.xml"));
            // The pattern matches both call forms, Translate("text" and "text".Translate(, and
            // allows escaped quotes inside the literal. Regex.Unescape then turns escape sequences
            // such as \n back into characters so they can match dictionary keys.
            var texts = Directory.GetFiles(Src, "*.cs", SearchOption.AllDirectories)
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), @"Translate\(\s*""((?:[^""\\]|\\.)*)""|""((?:[^""\\]|\\.)*)""\.Translate\(").Cast<Match>())
                .Select(m => Regex.Unescape(m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value)).Distinct().ToList();

            // The lower bound makes the test fail if the scan finds almost nothing, for example
            // when Src points at the wrong folder.
            Assert.True(texts.Count > 200, texts.Count.ToString());
            Assert.Empty(texts.Except(german.Keys));
            // The failure output lists the German values whose placeholder signature differs from
            // their key's.
            Assert.Empty(german.Where(i => Placeholders(i.Key) != Placeholders(i.Value)).Select(i => i.Value));
        }

        [Fact]
        public void SwitchingToGermanAndBackTranslatesAnOpenFormAndFormatsNumbersInGerman()
        {
            // Die Sprachdatei liegt im Ordner des Programms, unter dotnet test ist das der Ordner des Test-Hosts.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Languages"));
            // Overwrites any earlier copy, so the program folder always holds the dictionary from
            // this build.
            File.Copy(Path.Combine(Output, "Languages/de-DE.xml"), Path.Combine(Application.StartupPath, "Languages/de-DE.xml"), true);
            using (var form = new ValvivelOptionsForm())
            {
                form.Show();
                var button = form.Controls.Find("btnResetToDefaults", true)[0];
                var interval = (NumericUpDown)form.Controls.Find("numAutoSaveInterval", true)[0];
                // A fractional value is set before the switch to show that retranslating the form
                // leaves control values untouched.
                interval.Value = 119.5m;
                try
                {
                    ValvivelMultiLanguage.SwitchLanguage("de-DE");
                    Assert.Equal("Optionen", form.Text);
                    Assert.Equal("&Alles zurücksetzen", button.Text);
                    Assert.Equal(119.5m, interval.Value);
                    // The German culture groups digits with '.', so 12345 becomes 12.345 inside
                    // the translated sentence.
                    Assert.Equal("Flash: 12.345 von 32.256 Bytes (38%)", "Flash: {0:n0} of {1:n0} bytes ({2:n0}%)".Translate(12345, 32256, 38));
                    // A text with no dictionary entry is kept as written but is still formatted
                    // with the German culture.
                    Assert.Equal("No such text 1.234", "No such text {0:n0}".Translate(1234));
                }
                finally
                {
                    // Switching back in finally keeps a failed assertion from leaving German
                    // active for the later tests that share the static language.
                    ValvivelMultiLanguage.SwitchLanguage("en-US");
                }
                Assert.Equal("Options", form.Text);
                Assert.Equal("&Reset all settings", button.Text);
            }
        }

        [Fact]
        public void LanguageSwitchPassesAPanelWithoutProfileAndNoLongerReachesADisposedEditor()
        {
            // The panel has no profile yet is subscribed during the switch, so SwitchLanguage must
            // not fail on it.
            var panel = new ValvivelGroupTriggerPanel();
            var editor = new ValvivelProfileOptionsEditor();
            editor.Dispose();
            try
            {
                ValvivelMultiLanguage.SwitchLanguage("en-US");
                // Reads the private static field behind the LanguageChanged event through
                // reflection and takes its invocation list. The test passes only if disposing the
                // editor removed its handler.
                var handlers = ((Delegate)typeof(ValvivelMultiLanguage).GetField("LanguageChanged", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).GetInvocationList();
                Assert.DoesNotContain(handlers, i => i.Target == editor);
            }
            finally
            {
                panel.Dispose();
            }
        }
    }
}
