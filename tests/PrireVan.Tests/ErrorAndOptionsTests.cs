using System;
using System.IO;
using System.Runtime.ExceptionServices;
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
            // Rethrown as await does, the trace holds an "--- End of stack trace ..." line between its parts.
            Assert.Contains("ValvivelProfile.LoadFromFile", ValvivelErrorHandler.GatherSystemInformation(Record.Exception(() => ExceptionDispatchInfo.Capture(exception).Throw())));
        }

        [Fact]
        public void StackLineWithDottedParameterTypesGivesTypeAndMethodAsTheReportPrintsThem()
        {
            var call = new ValvivelCall(@"   at VALVIVEL.PrireVan.Gui.Forms.ValvivelMainForm.mnuHelpCheckForUpdates_Click(System.Object sender, System.EventArgs e) in C:\src\ValvivelMainForm.cs:line 42");
            var constructor = new ValvivelCall(@"   at VALVIVEL.PrireVan.Logic.ValvivelProfile..ctor(System.String name)");

            Assert.Equal("VALVIVEL.PrireVan.Gui.Forms.ValvivelMainForm.mnuHelpCheckForUpdates_Click", call.ReflectedType + "." + call.MethodName);
            Assert.Equal(42, call.SourceLineNumber);
            Assert.Equal("VALVIVEL.PrireVan.Logic.ValvivelProfile..ctor", constructor.ReflectedType + "." + constructor.MethodName);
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
            // A template folder given by name is looked up beside the program.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Templates"));
            Assert.True(ValvivelUtil.CheckDirectoryAccess("Templates", false, true));
        }
    }
}
