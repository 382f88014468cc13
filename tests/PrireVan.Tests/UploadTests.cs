/*
 * Runs ValvivelBuildThread and ValvivelBuilder end to end on a small two-channel profile. It
 * checks the order of progress events, the error texts and the bytes written for port COM41. The
 * constructor copies the test output's Build folder into the program folder and sets
 * VALVIVEL_STUB_PORTS before each test. Run subscribes to every thread event, starts the work and
 * waits for ThreadFinished or ThreadFailed. Add records every event in _events and every error
 * text in _errors. xUnit creates a new instance for each test, so both lists start empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Gui.Editors;
using VALVIVEL.PrireVan.Logic;
using VALVIVEL.PrireVan.Logic.Build;
using VALVIVEL.PrireVan.Logic.GroupAction;
using VALVIVEL.PrireVan.Util;
using Xunit;

namespace VALVIVEL.PrireVan.Tests
{
    public class UploadTests
    {
        readonly List<string> _events = new List<string>();
        readonly List<string> _errors = new List<string>();

        public UploadTests()
        {
            // Under dotnet test the program's folder (Application.StartupPath) is the test host's
            // folder, so the stand-ins that the build put into the test output's Build folder go there too.
            string source = Path.Combine(Path.GetDirectoryName(typeof(UploadTests).Assembly.Location), "Build");
            string target = Path.Combine(Application.StartupPath, "Build");
            // The copy is skipped when the test output folder already is the program folder.
            if (Path.GetFullPath(source) != Path.GetFullPath(target))
                foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
                {
                    // file.Substring(source.Length) keeps the path below source, such as
                    // "\sub\a.exe", so the same tree is rebuilt under target.
                    Directory.CreateDirectory(Path.GetDirectoryName(target + file.Substring(source.Length)));
                    File.Copy(file, target + file.Substring(source.Length), true);
                }
            Environment.SetEnvironmentVariable("VALVIVEL_STUB_PORTS", "COM41;COM42");
        }

        [Fact]
        public void UploadConvertsUploadsAndVerifiesTheProfileIntoTheController()
        {
            // Deleted first so that the assertions read only what this upload wrote.
            string flashFile = Path.Combine(Path.GetTempPath(), "valvivel-controller", "COM41.bin");
            File.Delete(flashFile);

            Run(thread => thread.StartUpload(CreateProfile(), "COM41", true));

            Assert.Equal(new[] { "CompileStarted", "CompileFinished Success", "UploadStarted", "UploadFinished Success",
                "VerifyStarted", "VerifyFinished Success", "ThreadFinished" }, _events);
            // Tables in order: pin IDs first, the phase durations (4 bytes each, with their second value) last.
            byte[] flash = File.ReadAllBytes(flashFile);
            // The first two bytes hold the pin IDs 1 and 2.
            Assert.Equal(new byte[] { 1, 2 }, flash.Take(2));
            // Eight uint32 values starting at byte 246, four bytes apart, fill bytes 246–277. X,
            // G, Z and W give 100, 200, 300 and 400, each followed by 0. BitConverter reads them
            // in the machine's byte order.
            Assert.Equal(new uint[] { 100, 0, 200, 0, 300, 0, 400, 0 }, Enumerable.Range(0, 8).Select(i => BitConverter.ToUInt32(flash, 246 + 4 * i)));
            // Byte 278 is the first byte after those eight values.
            Assert.Equal(0xFF, flash[278]);
        }

        [Fact]
        public void UploadToAPortWithoutControllerFailsWithTheErrorText()
        {
            Run(thread => thread.StartUpload(CreateProfile(), "COM99", true));

            // Only the last two events are checked, so the test does not depend on which events
            // came before the failure.
            Assert.Equal(new[] { "UploadFinished Error", "ThreadFailed" }, _events.Skip(_events.Count - 2));
            Assert.Contains(_errors, i => i.Contains("can't open device \"COM99\""));
        }

        [Fact]
        public void ConfigValueOutsideItsTypeFailsTheConversion()
        {
            // The counts of the config always match its tables; a loop count from a profile file
            // beyond the editor's 255 does not fit the task table's unsigned char.
            ValvivelProfile profile = CreateProfile();
            profile.Pins[1].Triggers[0].Task.MinLoopsNumberOption = ValvivelNumberOption.FixedNumber;
            profile.Pins[1].Triggers[0].Task.MinLoopsFixed = 300;

            Run(thread => thread.StartUpload(profile, "COM41", true));

            // The conversion fails before any upload, so no UploadStarted event appears.
            Assert.Equal(new[] { "CompileStarted", "CompileFinished Error", "ThreadFailed" }, _events);
            Assert.Contains(_errors, i => i.Contains("__task1Byte: 300 is not a value of unsigned char"));

            // Auto upload stops at the failed conversion; the same builder converts once the value fits.
            _events.Clear();
            // The auto upload stops at the same conversion without raising any compile event,
            // leaving only ThreadFailed.
            Run(thread => thread.StartAutoUpload(profile, "COM42", 57600, false, 0, 1));
            Assert.Equal(new[] { "ThreadFailed" }, _events);
            // The builder is used directly and reused. Its first compile fails on 300; after the
            // value is lowered to 255, the second succeeds. _events still holds the ThreadFailed
            // from the auto upload.
            var builder = new ValvivelBuilder(profile);
            builder.Finished += (s, e) => Add("Finished", e);
            builder.CompileSketch();
            profile.Pins[1].Triggers[0].Task.MinLoopsFixed = 255;
            builder.CompileSketch();
            Assert.Equal(new[] { "ThreadFailed", "Finished Error", "Finished Success" }, _events);
        }

        [Fact]
        public void AToolThatCannotBeStartedFailsAndIsNotTakenForACanceledElevation()
        {
            // A missing executable must surface from StartProcessAndWait as Win32Exception rather
            // than be swallowed.
            Assert.Throws<Win32Exception>(() => ValvivelUtil.StartProcessAndWait(Path.Combine(Application.StartupPath, "Build", "no-such-tool.exe"), "", null, 0, null, false));
        }

        [Fact]
        public void AutoUploadMakesTheGivenNumberOfUploads()
        {
            // The last argument sets two uploads: each adds an UploadFinished and a
            // VerifyFinished, with no compile events recorded.
            Run(thread => thread.StartAutoUpload(CreateProfile(), "COM42", 57600, false, 0, 2));

            Assert.Equal(new[] { "UploadFinished Success", "VerifyFinished Success", "UploadFinished Success", "VerifyFinished Success", "ThreadFinished" }, _events);
        }

        [Fact]
        public void TriggerOrderPutsChannelTriggersAroundTheirGroupTrigger()
        {
            string file = Path.GetTempFileName();

            new ValvivelBuilder(CreateProfile()).SaveTriggerOrder(file);

            // The first two lines of the file are skipped. Each remaining line holds a running
            // number, the channel and the label: channel 1's X, G, Z in Position order, then
            // channel 2's W.
            Assert.Equal(new[] { "  1 - 1          - X", "  2 - 1          - G", "  3 - 1          - Z", "  4 - 2          - W" }, File.ReadAllLines(file).Skip(2));
        }

        /// <summary>
        /// Channel 1: X above the group trigger G, Z below it; channel 2: W.
        /// </summary>
        static ValvivelProfile CreateProfile()
        {
            var profile = new ValvivelProfile();
            var group = new ValvivelGroupTrigger { Label = "G" };
            // Only group.Trigger is flagged. Channel 1's G takes its values through
            // CopyTriggerValuesFrom in Trigger.
            group.Trigger.IsGroupTrigger = true;
            profile.GroupTriggers.Add(group);
            profile.Pins.Add(new ValvivelPin { PinID = 1, Enabled = true });
            profile.Pins.Add(new ValvivelPin { PinID = 2, Enabled = true });
            profile.Pins[0].Triggers.AddRange(new[] { Trigger("X", 0, 100, null), Trigger("G", 1, 200, group.Trigger), Trigger("Z", 2, 300, null) });
            profile.Pins[1].Triggers.Add(Trigger("W", 0, 400, null));
            return profile;
        }

        static ValvivelTrigger Trigger(string label, int position, uint durationMs, ValvivelTrigger groupTrigger)
        {
            var trigger = new ValvivelTrigger();
            // Position, label and phase are set after the copy, so these values win over any
            // copied ones.
            if (groupTrigger != null) trigger.CopyTriggerValuesFrom(groupTrigger);
            trigger.Position = position;
            trigger.Task.Label = label;
            trigger.Task.LedPhases.Add(new ValvivelLedPhase { DurationTimeOption = ValvivelTimeOption.FixedTime, DurationFixedMs = durationMs });
            return trigger;
        }

        void Run(Action<ValvivelBuildThread> start)
        {
            var thread = new ValvivelBuildThread();
            // Either terminal event sets it, so Run returns on success and on failure alike.
            var end = new ManualResetEventSlim();
            thread.CompileStarted += (s, e) => Add("CompileStarted", e);
            thread.CompileFinished += (s, e) => Add("CompileFinished", e);
            thread.UploadStarted += (s, e) => Add("UploadStarted", e);
            thread.UploadFinished += (s, e) => Add("UploadFinished", e);
            thread.VerifyStarted += (s, e) => Add("VerifyStarted", e);
            thread.VerifyFinished += (s, e) => Add("VerifyFinished", e);
            thread.ThreadFinished += (s, e) => { Add("ThreadFinished", null); end.Set(); };
            thread.ThreadFailed += (s, e) => { Add("ThreadFailed", null); end.Set(); };
            start(thread);
            // Waits at most 60 s. On timeout the message lists the events seen so far.
            Assert.True(end.Wait(60000), string.Join(", ", _events));
        }

        void Add(string name, ValvivelBuildProgress progress)
        {
            // Events may arrive from another thread, so every write to both lists is locked.
            lock (_events)
            {
                // A Running status or no progress (ThreadFinished, ThreadFailed) records just the
                // name. Any other status is appended, for example "UploadFinished Success".
                _events.Add(progress == null || progress.Status == ValvivelBuildStatus.Running ? name : name + " " + progress.Status);
                // Records the error message plus the exception's message when there is one, so the
                // Contains checks can match either part.
                if (progress != null && progress.Error != null) _errors.Add(progress.Error.ErrorMessage + progress.Error.Exception?.Message);
            }
        }
    }
}
