/*
 * Drives the main form through its menu items and private members to check profile handling and
 * view settings. Start points the settings at a fresh temp file and turns off the new-version
 * check. It then builds, initialises and shows a form on the shared ValvivelLogic.DefaultInstance.
 * Field and a reflected call reach the designer fields and OpenProfile, which are not public.
 * Results are read back from the form title, the shared current profile and the settings.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Gui.Forms;
using VALVIVEL.PrireVan.Logic;
using VALVIVEL.PrireVan.Util;
using Xunit;

namespace VALVIVEL.PrireVan.Tests
{
    public class MainFormTests
    {
        static T Field<T>(Form form, string name)
        {
            // Finds the private field by name. If a designer field is renamed, GetField returns
            // null and this line throws NullReferenceException.
            return (T)typeof(ValvivelMainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        static ValvivelMainForm Start(string fileName)
        {
            // A new temp file gives every test empty settings, so values saved by earlier tests do
            // not leak in.
            ValvivelSettings.FileName = Path.GetTempFileName();
            // Saved before the form exists, so the value is already in place when Init runs.
            ValvivelSettings.SaveValue(ValvivelSettings.SETTING_OPTIONS_CHECK_FOR_NEW_VERSION, false);
            var form = new ValvivelMainForm();
            form.Init(ValvivelLogic.DefaultInstance, fileName);
            form.Show();
            return form;
        }

        [Fact]
        public void NewProfileHas14InactiveChannelsAndNoUnsavedChanges()
        {
            using (var form = Start(string.Empty))
            {
                var profile = ValvivelLogic.DefaultInstance.CurrentProfile;

                // The default profile numbers its channels 1 to 14, in order.
                Assert.Equal(Enumerable.Range(1, 14), profile.Pins.Select(i => i.PinID));
                Assert.All(profile.Pins, i => Assert.False(i.Enabled));
                Assert.Equal("New profile - " + Application.ProductName, form.Text);
                // Only the "used of total" part of the status label is checked, formatted with the
                // current culture's n0, not the whole label text.
                Assert.Contains(string.Format("{0:n0} of {1:n0}", ValvivelUtil.CalculateFlashUsage(profile), ValvivelUtil.FLASH_BYTES), Field<ToolStripStatusLabel>(form, "lblFlashUsage").Text);
            }
        }

        [Fact]
        public void OpenedProfileEditedIsUnsavedUntilSavedAndReopensEqual()
        {
            var file = Path.Combine(Path.GetTempPath(), "MainFormTest.xml");
            // This first form only produces a default profile file. It is disposed before the
            // second form opens that file.
            using (var form = Start(string.Empty))
                ValvivelLogic.DefaultInstance.CurrentProfile.SaveToFile(file);

            using (var form = Start(file))
            {
                Assert.Equal("MainFormTest.xml - " + Application.ProductName, form.Text);

                // Any edit marks the profile as unsaved, which shows as '*' after the file name in
                // the title.
                Field<ToolStripMenuItem>(form, "mnuViewColorsPreset3").PerformClick();
                Assert.Equal("MainFormTest.xml* - " + Application.ProductName, form.Text);

                Field<ToolStripMenuItem>(form, "mnuProfileSave").PerformClick();
                Assert.Equal("MainFormTest.xml - " + Application.ProductName, form.Text);
                // The loaded profile is a new object, so this relies on ValvivelProfile comparing
                // by value.
                Assert.Equal(ValvivelLogic.DefaultInstance.CurrentProfile, ValvivelProfile.LoadFromFile(file));
                // Saving must also record the file as the last profile in the settings.
                Assert.Equal(file, ValvivelSettings.LoadValue(ValvivelSettings.SETTING_LAST_PROFILE, string.Empty));
            }
        }

        [Fact]
        public void ProfileOpenedAfterOneWithAnHoursTimerKeepsItsOwnValues()
        {
            var hours = Path.Combine(Path.GetTempPath(), "MainFormTestHours.xml");
            var millis = Path.Combine(Path.GetTempPath(), "MainFormTestMillis.xml");
            using (var form = Start(string.Empty))
            {
                // 5 × 60 × 60 × 1000 = 18,000,000 ms, a timer expressed in hours, saved to the
                // first file. The second file gets 2000 ms.
                ValvivelLogic.DefaultInstance.CurrentProfile.LedShutdownTimerMs = 5 * 60 * 60 * 1000;
                ValvivelLogic.DefaultInstance.CurrentProfile.SaveToFile(hours);
                ValvivelLogic.DefaultInstance.CurrentProfile.LedShutdownTimerMs = 2000;
                ValvivelLogic.DefaultInstance.CurrentProfile.SaveToFile(millis);
            }

            using (var form = Start(hours))
            {
                // Calls the private OpenProfile directly to load the second file into the same
                // form that already holds the hours profile.
                typeof(ValvivelMainForm).GetMethod("OpenProfile", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { millis });

                // The 2000 ms from the second file must survive intact after the hours-based
                // profile was open.
                Assert.Equal(2000u, ValvivelLogic.DefaultInstance.CurrentProfile.LedShutdownTimerMs);
                Assert.Equal("MainFormTestMillis.xml - " + Application.ProductName, form.Text);
            }
        }

        [Fact]
        public void ViewMenuShowsOneConnectorOrBothAndRemembersIt()
        {
            using (var form = Start(string.Empty))
            {
                // Choosing connector 2 alone hides connector 1 and stores the choice in the
                // settings.
                Field<ToolStripMenuItem>(form, "mnuViewConnector2").PerformClick();
                Assert.False(Field<Control>(form, "cnpConnector1").Visible);
                Assert.True(Field<Control>(form, "cnpConnector2").Visible);
                Assert.True(ValvivelSettings.LoadValue<bool>(ValvivelSettings.SETTING_MAIN_FORM_SHOW_CONNECTOR2));

                Field<ToolStripMenuItem>(form, "mnuViewBothConnectors").PerformClick();
                Assert.True(Field<Control>(form, "cnpConnector1").Visible);
                // Showing both connectors clears the connector-2 setting again.
                Assert.False(ValvivelSettings.LoadValue<bool>(ValvivelSettings.SETTING_MAIN_FORM_SHOW_CONNECTOR2));
            }
        }
    }
}
