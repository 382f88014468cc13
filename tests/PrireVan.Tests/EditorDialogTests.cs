using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VALVIVEL.PrireVan.Gui.Editors;
using VALVIVEL.PrireVan.Gui.Panels;
using VALVIVEL.PrireVan.Logic;
using VALVIVEL.PrireVan.Logic.GroupAction;
using Xunit;

namespace VALVIVEL.PrireVan.Tests
{
    /// <summary>
    /// The dialogs are opened by their panels' own buttons; a timer acts in each modal dialog as a
    /// user would (the modal loop keeps it ticking).
    /// </summary>
    public class EditorDialogTests
    {
        /// <summary>
        /// Base types are walked because GetField does not return private fields declared in a base
        /// class. An ArgumentException naming the field is thrown if none matches.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new ArgumentException(name);
        }

        private static void Click(object owner, string name)
        {
            var item = Field<object>(owner, name);
            // Anything that is not a ToolStripItem is cast to Button, so another control type
            // throws InvalidCastException.
            if (item is ToolStripItem) ((ToolStripItem)item).PerformClick(); else ((Button)item).PerformClick();
        }

        /// <summary>
        /// Runs each step once the dialog named by it is the topmost form, then clicks the button.
        /// </summary>
        private static void Run(object owner, string button, params Tuple<string, Action<Form>>[] steps)
        {
            // Steps run strictly in order. The next step only runs once the topmost form's type
            // name matches its own.
            var queue = new Queue<Tuple<string, Action<Form>>>(steps);
            var timer = new Timer { Interval = 50 };
            int ticks = 0;
            timer.Tick += (s, e) =>
            {
                // The last open form is taken as the topmost, the most recently opened one.
                var top = Application.OpenForms.Cast<Form>().Last();
                if (queue.Count > 0 && top.GetType().Name == queue.Peek().Item1)
                {
                    var step = queue.Dequeue();
                    // The step is deferred so this handler returns first. A step that opens a
                    // further modal dialog, such as a message box, would otherwise keep it from
                    // returning.
                    top.BeginInvoke((Action)(() => step.Item2(top)));
                }
                else if (++ticks > 200 && top.Modal) top.Close();
            };
            timer.Start();
            // This blocks until the modal dialog it opens is closed. The modal loop keeps the
            // timer ticking meanwhile.
            Click(owner, button);
            timer.Dispose();
            // A leftover step means an expected dialog never became topmost.
            Assert.Empty(queue);
        }

        private static Tuple<string, Action<Form>> In(string form, Action<Form> act)
        {
            return Tuple.Create(form, act);
        }

        /// <summary>
        /// Settings.Default is internal to the program.
        /// </summary>
        private static void SetTemplateDirectory(string directory)
        {
            // Reflection is needed because the Settings class is internal to the program.
            var settings = typeof(ValvivelLogic).Assembly.GetType("VALVIVEL.PrireVan.Properties.Settings").GetProperty("Default").GetValue(null);
            settings.GetType().GetProperty("ActionTemplateDirectory").SetValue(settings, directory);
        }

        private static ValvivelProfile NewProfile()
        {
            var profile = new ValvivelProfile();
            // The profile gets fourteen enabled pins with IDs 1 to 14.
            for (int i = 1; i <= 14; i++) profile.Pins.Add(new ValvivelPin { PinID = i, ColorHex = "#FF8000", Enabled = true });
            return profile;
        }

        [Fact]
        public void PhasePanelTakesTheEditedPhaseOnOkAndKeepsItOnCancel()
        {
            var task = new ValvivelTask();
            using (var host = new Form())
            {
                var panel = new ValvivelLedPhasePanel();
                host.Controls.Add(panel);
                host.Show();
                panel.Init();
                panel.ShowTask(task);
                Action<Form, uint, string> setDuration = (f, ms, button) =>
                {
                    var time = Field<ValvivelMultiTimeEditor>(Field<object>(f, "edtPhase"), "timDuration");
                    time.TimeOption = ValvivelTimeOption.FixedTime;
                    time.FixedValueMs = ms;
                    Click(f, button);
                };

                Run(panel, "btnAddPhase", In("ValvivelLedPhaseEditorForm", f => setDuration(f, 500, "btnOK")));
                // The change to 900 ms is cancelled, so the phase must keep the 500 ms set on OK.
                Run(panel, "btnEditPhase", In("ValvivelLedPhaseEditorForm", f => setDuration(f, 900, "btnCancel")));

                var phase = Assert.Single(task.LedPhases);
                Assert.Equal(ValvivelTimeOption.FixedTime, phase.DurationTimeOption);
                Assert.Equal(500u, phase.DurationFixedMs);
            }
        }

        [Fact]
        public void ActionEditorUsesAChosenGroupTriggerWithTheChannelsTaskAndRefusesAnEmptyLabel()
        {
            var profile = NewProfile();
            var groupTrigger = new ValvivelGroupTrigger { Label = "Throttle" };
            groupTrigger.Trigger.IsGroupTrigger = true;
            groupTrigger.Trigger.Type = ValvivelTriggerType.InputValueGreaterThan;
            groupTrigger.Trigger.InputValuePercent = 60;
            profile.GroupTriggers.Add(groupTrigger);
            var pin = profile.Pins[0];
            using (var host = new Form())
            {
                var panel = new ValvivelPinPanel();
                host.Controls.Add(panel);
                host.Show();
                panel.Init(1);
                panel.ShowPin(profile, pin);

                Run(panel, "btnAddTrigger", In("ValvivelActionEditorForm", f =>
                {
                    Field<TextBox>(Field<object>(f, "edtTask"), "txtLabel").Text = "Own task";
                    var types = Field<ComboBox>(Field<object>(f, "edtTrigger"), "cboTriggerType");
                    // The last entry is expected to be the profile's only group trigger. The
                    // assertions below check that it was used.
                    types.SelectedIndex = types.Items.Count - 1;
                    Click(f, "btnOK");
                }));
                Run(panel, "btnEditTrigger",
                    In("ValvivelActionEditorForm", f => { Field<TextBox>(Field<object>(f, "edtTask"), "txtLabel").Text = " "; Click(f, "btnOK"); }),
                    In("MessageBoxForm", f => f.Close()),
                    In("ValvivelActionEditorForm", f => Click(f, "btnCancel")));
            }

            var trigger = Assert.Single(pin.Triggers);
            Assert.True(trigger.IsGroupTrigger);
            // The trigger shares the group trigger's ID and settings but has the channel's own
            // task.
            Assert.Equal(groupTrigger.Trigger.ID, trigger.ID);
            Assert.Equal(60, trigger.InputValuePercent);
            Assert.Equal("Own task", trigger.Task.Label);
        }

        [Fact]
        public void TriggerEditorShowingASingleTriggerAfterAGroupTriggerHidesTheGroupTriggerNote()
        {
            var profile = NewProfile();
            var groupTrigger = new ValvivelGroupTrigger { Label = "Throttle" };
            groupTrigger.Trigger.IsGroupTrigger = true;
            profile.GroupTriggers.Add(groupTrigger);
            using (var host = new Form())
            {
                var editor = new ValvivelTriggerEditor();
                host.Controls.Add(editor);
                host.Show();
                editor.Init(profile, profile.Pins[0], false);

                editor.ShowTrigger(new ValvivelTrigger(groupTrigger.Trigger));
                Assert.True(Field<Label>(editor, "lblGroupTrigger").Visible);
                editor.ShowTrigger(new ValvivelTrigger());
                Assert.False(Field<Label>(editor, "lblGroupTrigger").Visible);
            }
        }

        /// <summary>
        /// A folder given by name is the one beside the program that the options check, whatever the current folder.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ActionSavedAsTemplateIsAppliedToAnotherActionThatKeepsItsOwnID(bool folderByName)
        {
            // A fresh GUID name gives a new, empty folder, so exactly one template is expected.
            var name = Guid.NewGuid().ToString("N");
            // By name, the folder lies beside the program and the setting holds only the name.
            // Otherwise it is a full path under the temp folder.
            var directory = Path.Combine(folderByName ? Application.StartupPath : Path.GetTempPath(), name);
            var profile = NewProfile();
            var pin = profile.Pins[0];
            SetTemplateDirectory(folderByName ? name : directory);
            try
            {
                using (var host = new Form())
                {
                    var panel = new ValvivelPinPanel();
                    host.Controls.Add(panel);
                    host.Show();
                    panel.Init(1);
                    panel.ShowPin(profile, pin);

                    Run(panel, "btnAddTrigger", In("ValvivelActionEditorForm", f =>
                    {
                        Field<TextBox>(Field<object>(f, "edtTask"), "txtLabel").Text = "Blink/Fade";
                        var delay = Field<ValvivelMultiTimeEditor>(Field<object>(f, "edtTrigger"), "timDelay");
                        delay.TimeOption = ValvivelTimeOption.FixedTime;
                        delay.FixedValueMs = 250;
                        Click(f, "btnSaveTemplate");
                        Click(f, "btnOK");
                    }));
                    Run(panel, "btnAddTrigger", In("ValvivelActionEditorForm", f =>
                    {
                        Click(f, "btnApplyTemplate");
                        Click(f, "btnOK");
                    }));
                }

                // The "/" in the label "Blink/Fade" becomes "_" in the file name.
                Assert.True(File.Exists(Path.Combine(directory, "Blink_Fade.xml")));
                Assert.Single(ValvivelLogic.DefaultInstance.Templates);
                Assert.Equal(2, pin.Triggers.Count);
                Assert.All(pin.Triggers, i => Assert.Equal(250u, i.DelayFixedMs));
                Assert.All(pin.Triggers, i => Assert.Equal("Blink/Fade", i.Task.Label));
                // The action the template was applied to keeps its own ID.
                Assert.NotEqual(pin.Triggers[0].ID, pin.Triggers[1].ID);
            }
            finally
            {
                // The setting and the template list are restored, so later tests do not see this
                // folder's template.
                SetTemplateDirectory("default");
                ValvivelLogic.DefaultInstance.RefreshTemplates();
                if (Directory.Exists(directory)) Directory.Delete(directory, true);
            }
        }

        [Fact]
        public void GroupTriggerEditorAppliesARunningLightAndRefusesBouncingOverOneChannel()
        {
            var profile = NewProfile();
            using (var host = new Form())
            {
                var panel = new ValvivelGroupTriggerPanel();
                host.Controls.Add(panel);
                host.Show();
                panel.Init();
                panel.ShowProfile(profile);
                Action<Form, int[], bool, string> edit = (f, pins, bounce, button) =>
                {
                    var runningLight = Field<object>(f, "edtRunningLight");
                    Field<ComboBox>(f, "cboType").SelectedValue = ValvivelGroupActionType.RunningLight;
                    Field<ValvivelPinSelector>(runningLight, "selPins").SelectedPinIDs = pins.ToList();
                    Field<ValvivelTimeEditor>(runningLight, "timLoopDuration").ValueMs = 1200;
                    Field<CheckBox>(runningLight, "chkBounce").Checked = bounce;
                    Click(f, button);
                };

                // The steps are: a running light over pins 1 to 4 without bounce, then the same
                // with bounce, then bounce over one pin, which is refused and cancelled.
                Run(panel, "btnAddGroupTrigger", In("ValvivelGroupTriggerEditorForm", f => edit(f, new[] { 1, 2, 3, 4 }, false, "btnOK")));
                Run(panel, "btnEditGroupTrigger", In("ValvivelGroupTriggerEditorForm", f => edit(f, new[] { 1, 2, 3, 4 }, true, "btnOK")));
                Run(panel, "btnEditGroupTrigger",
                    In("ValvivelGroupTriggerEditorForm", f => edit(f, new[] { 1 }, true, "btnOK")),
                    In("MessageBoxForm", f => f.Close()),
                    In("ValvivelGroupTriggerEditorForm", f => Click(f, "btnCancel")));
            }

            var groupTrigger = Assert.Single(profile.GroupTriggers);
            Assert.True(groupTrigger.GroupAction.Bounce);
            var tasks = profile.Pins.Take(4).Select(p => Assert.Single(p.Triggers, t => t.ID == groupTrigger.Trigger.ID).Task).ToList();
            // With bounce kept from the second edit, each of pins 1 to 4 gets its own number of
            // phases.
            Assert.Equal(new[] { 2, 4, 5, 3 }, tasks.Select(t => t.LedPhases.Count));
            // Each pin's phases together last exactly the 1200 ms loop duration.
            Assert.All(tasks, t => Assert.Equal(1200u, (uint)t.LedPhases.Sum(p => p.DurationFixedMs)));
            // Pins 5 to 14 are outside the running light and get no trigger.
            Assert.All(profile.Pins.Skip(4), p => Assert.Empty(p.Triggers));
        }
    }
}
