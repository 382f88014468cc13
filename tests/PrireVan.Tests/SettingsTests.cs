/*
 * Checks that ValvivelSettings round-trips Point, Size and bool values through its file and falls
 * back to defaults when the file is unreadable. It also checks that arrays compare item by item
 * and that ValvivelXmlDictionary text survives a round trip. Assigning FileName is how the test
 * makes the settings read the file again.
 */
using System;
using System.Drawing;
using System.IO;
using VALVIVEL.PrireVan.Util;
using Xunit;

namespace VALVIVEL.PrireVan.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsKeepPointAndSizeAndFallBackForABrokenFile()
        {
            var file = Path.GetTempFileName();
            ValvivelSettings.FileName = file;
            ValvivelSettings.SaveValue("TestFormLocation", new Point(12, 34));
            ValvivelSettings.SaveValue("TestFormSize", new Size(640, 480));
            ValvivelSettings.SaveValue(ValvivelSettings.SETTING_OPTIONS_SHOW_TOOL_TIPS, false);
            ValvivelSettings.Save();

            ValvivelSettings.FileName = file;
            Assert.Equal(new Point(12, 34), ValvivelSettings.LoadValue("TestFormLocation", Point.Empty));
            Assert.Equal(new Size(640, 480), ValvivelSettings.LoadValue("TestFormSize", Size.Empty));
            Assert.False(ValvivelSettings.LoadValue<bool>(ValvivelSettings.SETTING_OPTIONS_SHOW_TOOL_TIPS));

            // Truncated XML. The loads that follow must return the built-in defaults: true for
            // tool tips and 300000 ms, five minutes, for auto save.
            File.WriteAllText(file, "<dictionary><item><key>");
            ValvivelSettings.FileName = file;
            Assert.True(ValvivelSettings.LoadValue<bool>(ValvivelSettings.SETTING_OPTIONS_SHOW_TOOL_TIPS));
            Assert.Equal(300000u, ValvivelSettings.LoadValue<uint>(ValvivelSettings.SETTING_OPTIONS_AUTO_SAVE_INTERVAL_MS));
        }

        [Fact]
        public void ArraysCompareByItemsAndADictionaryTextKeepsItsValues()
        {
            Assert.True(new[] { 1, 2 }.EqualsByItems(new[] { 1, 2 }, true));
            Assert.False(new[] { 1, 2 }.EqualsByItems(new[] { 1, 3 }, true));

            // The values are XML, which holds the "=" of the key/value delimiter; "1|2" holds a character of "||".
            var dictionary = new ValvivelXmlDictionary<string, string> { { "a", "1|2" }, { "b", "3" } };
            var copy = new ValvivelXmlDictionary<string, string>();
            // "||" separates entries and "=" separates key from value. The copy must still hold
            // the same two entries.
            copy.FromString(dictionary.ToString("||", "="), "||", "=");
            Assert.Equal(dictionary, copy);
        }
    }
}
