using System.Linq;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Gui.Editors;
using VALVIVEL.PrireVan.Logic;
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
    }
}
