using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Gui.Editors;
using VALVIVEL.PrireVan.Logic;
using VALVIVEL.PrireVan.Util;
using VALVIVEL.PrireVan.Util.MultiLanguage;
using Xunit;

namespace VALVIVEL.PrireVan.Tests
{
    public class EditorTests
    {
        [Fact]
        public void DurationEditorShowsATaskAndItsTimeEditorRejectsAReversedRange()
        {
            ValvivelMultiLanguage.SwitchLanguage("en-US");
            var task = new ValvivelTask
            {
                MinDurationTimeOption = ValvivelTimeOption.FixedTime, MinDurationFixedMs = 2000,
                MaxDurationTimeOption = ValvivelTimeOption.RandomTime, MaxDurationRandomMs1 = 3000, MaxDurationRandomMs2 = 8000,
            };
            using (var form = new Form())
            {
                var editor = new ValvivelTaskDurationEditor();
                form.Controls.Add(editor);
                form.Show();
                editor.ShowTask(task);
                editor.UpdateStatusBars();
                var bars = editor.Controls.OfType<Panel>().Single().Controls.OfType<StatusStrip>().OrderBy(b => b.Top).ToList();
                Assert.True(editor.CheckValues());
                Assert.Equal("Minimum action duration: 2,000ms", bars[0].Items[0].Text);
                Assert.Equal("Maximum action duration: 3,000 - 8,000ms", bars[1].Items[0].Text);

                var maxTime = (ValvivelMultiTimeEditor)editor.Controls["timMaxDuration"];
                maxTime.RandomValue1Ms = 9000;
                Assert.False(maxTime.CheckValues());
                Assert.Equal(9000u, task.MaxDurationRandomMs1);

                ((ValvivelMultiTimeEditor)editor.Controls["timMinDuration"]).TimeOption = ValvivelTimeOption.NoTime;
                Assert.Equal(ValvivelTimeOption.NoTime, task.MinDurationTimeOption);
                Assert.Equal("No minimum action duration defined.", bars[0].Items[0].Text);
            }
        }

        static TextBox Box(Control editor, string name)
        {
            return (TextBox)editor.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor);
        }

        [Fact]
        public void NumberBoxesTakePastedTextThatIsNoNumberAsTheirMinimumAndKeepClamping()
        {
            var profile = new ValvivelProfile();
            using (var form = new Form())
            {
                var number = new ValvivelMultiNumberEditor();
                var percent = new ValvivelPercentEditor();
                var time = new ValvivelTimeEditor();
                var options = new ValvivelProfileOptionsEditor();
                form.Controls.AddRange(new Control[] { number, percent, time, options });
                form.Show();
                options.ShowProfile(profile);

                Box(number, "txtFixedNumber").Text = "ab";
                Box(percent, "txtValue").Text = "ab";
                Box(time, "txtValue").Text = "ab";
                Box(options, "txtSoftPwmFrequencyHz").Text = "ab";
                Assert.Equal(0, number.FixedValue);
                Assert.Equal(0, percent.Value);
                Assert.Equal(0u, time.ValueMs);
                Assert.Equal(1, profile.SoftPwmFrequencyHz);

                Box(percent, "txtValue").Text = "150";
                Box(options, "txtSoftPwmFrequencyHz").Text = "250";
                Assert.Equal(100, percent.Value);
                Assert.Equal(120, profile.SoftPwmFrequencyHz);

                // A value set in ms after one in hours is clamped under its own unit.
                time.MinimumValueMs = 5 * 60 * 1000;
                time.ValueMs = 5 * 60 * 60 * 1000;
                time.ValueMs = 7;
                Assert.Equal(5u * 60 * 1000, time.ValueMs);

                ValvivelUtil.AdminMode = true;
                try
                {
                    Box(options, "txtCalibrationAutoMinValue").Text = string.Empty;
                    Assert.Equal(0, profile.CalibrationAutoMinValue);
                    Box(options, "txtCalibrationAutoMinValue").Text = "2000";
                    Assert.Equal(2000, profile.CalibrationAutoMinValue);
                }
                finally
                {
                    ValvivelUtil.AdminMode = false;
                }
            }
        }
    }
}
