using System;
using System.IO;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Gui.Forms;
using VALVIVEL.PrireVan.Logic;
using VALVIVEL.PrireVan.Util;
using VALVIVEL.PrireVan.Util.ErrorHandling;
using Xunit;

namespace VALVIVEL.PrireVan.Tests
{
    public class ErrorAndOptionsTests
    {
        [Fact]
        public void ReportHoldsSystemInformationProjectCallsAndProfile()
        {
            Environment.SetEnvironmentVariable("SystemRoot", Path.GetFullPath(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "../../../../../stubs/Windows")));
            var profile = new ValvivelProfile();
            profile.Pins.Add(new ValvivelPin { PinID = 5, ColorHex = "#00FF00" });
            var exception = Record.Exception(() => ValvivelProfile.LoadFromFile("/no/such/profile.xml"));

            var form = new ValvivelErrorReportForm();
            form.Init(profile, exception, null);
            var report = form.Controls["txtReport"].Text;

            Assert.Matches(@"\.Net frameworks:\s+\S*4\.0\.30319", report);
            Assert.Contains("System drive total:", report);
            Assert.Contains("VALVIVEL.PrireVan.Logic.ValvivelProfile.LoadFromFile", report.Substring(report.IndexOf("Call stack:")));
            Assert.Contains("<PinID>5</PinID>", report);
        }

        [Fact]
        public void OptionsOkPathPersistsThroughTheSettingsFile()
        {
            ValvivelSettings.FileName = Path.GetTempFileName();
            using (var form = new ValvivelOptionsForm())
            {
                form.Show();
                ((CheckBox)form.Controls.Find("chkDeletePhasesAsk", true)[0]).Checked = false;
                ((NumericUpDown)form.Controls.Find("numAutoSaveInterval", true)[0]).Value = 12;
                ((Button)form.Controls.Find("btnOK", true)[0]).PerformClick();
            }
            ValvivelSettings.Save();
            ValvivelSettings.FileName = ValvivelSettings.FileName;

            Assert.Equal(720000u, ValvivelSettings.LoadValue<uint>(ValvivelSettings.SETTING_OPTIONS_AUTO_SAVE_INTERVAL_MS));
            using (var form = new ValvivelOptionsForm())
                Assert.False(((CheckBox)form.Controls.Find("chkDeletePhasesAsk", true)[0]).Checked);
        }
    }
}
