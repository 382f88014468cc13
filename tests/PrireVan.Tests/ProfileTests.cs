/*
 * Tests saving and loading of ValvivelProfile, the conversion of version-2 files, and the duration
 * and scaling arithmetic of ValvivelTask. Each test builds its own objects and temp files. The
 * assembly attribute in this file applies to every test class in the assembly, so all tests run
 * one after another.
 */
using System.IO;
using System.Linq;
using VALVIVEL.PrireVan.Gui.Editors;
using VALVIVEL.PrireVan.Logic;
using Xunit;

// The tests share the program folder, the settings and the language; Windows Forms wants one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VALVIVEL.PrireVan.Tests
{
    public class ProfileTests
    {
        [Fact]
        public void SaveThenLoadComparesEqualAndStampsVersion3()
        {
            var profile = new ValvivelProfile();
            var pin = new ValvivelPin { PinID = 1, Enabled = true, ColorHex = "#FFD700" };
            var trigger = new ValvivelTrigger { Type = ValvivelTriggerType.InputValueGreaterThan, InputValuePercent = 40 };
            trigger.Task.LedPhases.Add(new ValvivelLedPhase { DurationTimeOption = ValvivelTimeOption.FixedTime, DurationFixedMs = 500 });
            pin.Triggers.Add(trigger);
            profile.Pins.Add(pin);
            // GetTempFileName creates an empty file, which SaveToFile then overwrites.
            var file = Path.GetTempFileName();

            profile.SaveToFile(file);
            var loaded = ValvivelProfile.LoadFromFile(file);

            // The loaded profile must compare equal to the saved one. The load must also stamp
            // format version 3, the writing program's version and the file it came from.
            Assert.Equal(profile, loaded);
            Assert.Equal(3, loaded.ValvivelProfileVersion);
            Assert.Equal("1.2.0", loaded.PrireVanVersion);
            Assert.Equal(file, loaded.FileName);
        }

        [Theory]
        [InlineData("On", ValvivelTriggerOptions.StartPhaseOn)]
        [InlineData("Off", ValvivelTriggerOptions.None)]
        [InlineData("Random", ValvivelTriggerOptions.StartPhaseRandom)]
        public void Version2StartPhaseIsConvertedAndResaved(string startPhase, ValvivelTriggerOptions expected)
        {
            var file = Path.GetTempFileName();
            // A handwritten version-2 file whose only trigger uses the old StartPhase element with
            // the value under test.
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-16\"?>\n<ValvivelProfile xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\n"
                + "<ValvivelVersion>1</ValvivelVersion><PrireVanVersion>1.1.0</PrireVanVersion><ValvivelProfileVersion>2</ValvivelProfileVersion>\n"
                + "<Pins><ValvivelPin><PinID>1</PinID><Enabled>true</Enabled><Triggers><ValvivelTrigger><Position>0</Position>"
                + "<Task><Label>Blink</Label><LedPhases /></Task><ID>{a}</ID><Type>Always</Type>"
                + "<StartPhase>" + startPhase + "</StartPhase></ValvivelTrigger></Triggers><ColorHex>#FFD700</ColorHex></ValvivelPin></Pins>\n"
                + "<GroupTriggers /></ValvivelProfile>");

            var loaded = ValvivelProfile.LoadFromFile(file);

            Assert.Equal(expected, loaded.Pins[0].Triggers[0].Options);
            // Loading the old file writes it back in place as version 3, with StartPhase replaced
            // by the Options flags.
            Assert.Contains("<ValvivelProfileVersion>3</ValvivelProfileVersion>", File.ReadAllText(file));
            Assert.DoesNotContain("StartPhase>", File.ReadAllText(file));
        }

        [Fact]
        public void CalculateTaskDurationSumsFirstAndOtherRuns()
        {
            var task = new ValvivelTask();
            task.LedPhases.Add(new ValvivelLedPhase { DurationTimeOption = ValvivelTimeOption.FixedTime, DurationFixedMs = 100 });
            task.LedPhases.Add(new ValvivelLedPhase { DurationTimeOption = ValvivelTimeOption.FixedTime, DurationFixedMs = 200, Options = ValvivelLedPhaseOptions.ExecuteOnFirstRunOnly });
            task.LedPhases.Add(new ValvivelLedPhase { DurationTimeOption = ValvivelTimeOption.RandomTime, DurationRandomMs1 = 10, DurationRandomMs2 = 30, Options = ValvivelLedPhaseOptions.DontExecuteOnFirstRun });
            task.LedPhases.Add(new ValvivelLedPhase { DurationTimeOption = ValvivelTimeOption.NoTime });

            // Worked example. The first run takes the 100 and the first-run-only 200 and skips the
            // random phase: 300 fixed, random maximum 0. Later runs skip the 200 and take the 100
            // plus the random 10–30 phase. The NoTime phase adds no time but still counts, giving
            // three phases in each loop list.
            task.CalculateTaskDuration();

            Assert.Equal(300u, task.FirstRunFixedDurationSum);
            Assert.Equal(0u, task.FirstRunRandomDurationMaxSum);
            Assert.Equal(100u, task.OtherRunsFixedDurationSum);
            Assert.Equal(10u, task.OtherRunsRandomDurationMinSum);
            Assert.Equal(30u, task.OtherRunsRandomDurationMaxSum);
            Assert.Equal(3, task.FirstLoopPhases.Count);
            Assert.Equal(3, task.OtherLoopsPhases.Count);
        }

        [Fact]
        public void ScalePhasesNeverYieldsZeroAndSkipsFirstRunPhases()
        {
            var task = new ValvivelTask();
            task.LedPhases.Add(new ValvivelLedPhase { Position = 0, DurationTimeOption = ValvivelTimeOption.FixedTime, DurationFixedMs = 3 });
            task.LedPhases.Add(new ValvivelLedPhase { Position = 1, DurationTimeOption = ValvivelTimeOption.RandomTime, DurationRandomMs1 = 2, DurationRandomMs2 = 1000 });
            task.LedPhases.Add(new ValvivelLedPhase { Position = 2, DurationTimeOption = ValvivelTimeOption.FixedTime, DurationFixedMs = 50, Options = ValvivelLedPhaseOptions.ExecuteOnFirstRunOnly });
            // baseTask is built from task before scaling, so ScalePhases can take its values from
            // the unscaled phases.
            var baseTask = new ValvivelTask(task);

            // Scaling by 0.1 turns 3 into 0.3 and 2 into 0.2; both are raised to 1 instead of 0.
            // The 1000 becomes 100. The first-run-only 50 ms phase is left unchanged.
            task.ScalePhases(baseTask, 0.1f, true);

            Assert.Equal(1u, task.LedPhases[0].DurationFixedMs);
            Assert.Equal(1u, task.LedPhases[1].DurationRandomMs1);
            Assert.Equal(100u, task.LedPhases[1].DurationRandomMs2);
            Assert.Equal(50u, task.LedPhases[2].DurationFixedMs);
        }
    }
}
