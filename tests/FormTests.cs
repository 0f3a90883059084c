/*
 * Drives the configuration form through reflection on its private controls. The tests check that
 * the card's hardware ID, the saved registry values and the card's polled status reach the form's
 * combos, text boxes and check boxes, and that Apply writes edits back to the registry. Each test
 * calls TestCard.Reset to pick a hardware ID and clear the saved key, may write values under
 * TestCard.Saved, then shows the form and closes it in a finally block. Message boxes are counted
 * and dismissed by TestCard.ClosingMessageBoxes, and values that arrive later are awaited with
 * TestCard.WaitFor, which pumps the UI thread.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using mxirigcs;
using mxIrigbCardConf;
using Xunit;

namespace mxIrigTests
{
    public class FormTests
    {
        static T Get<T>(Form form, string name)
        {
            // Looks the field up on FormMxIrigbConfig by name, so a renamed or misspelt control
            // makes GetField return null and this line throw NullReferenceException at run time,
            // not at compile time.
            return (T)typeof(FormMxIrigbConfig).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static string Items(Form form, string comboBox)
        {
            // Joins with a bare comma, so the expected strings carry no spaces after commas, e.g.
            // "Free run,Fiber In,Port 1 In"; Cast<string> throws if any item is not a string.
            return string.Join(",", Get<ComboBox>(form, comboBox).Items.Cast<string>());
        }

        static string Shows(Form form, string comboBox)
        {
            // The cast yields null when nothing is selected.
            return (string)Get<ComboBox>(form, comboBox).SelectedItem;
        }

        static void Select(Form form, string comboBox, int index)
        {
            // Setting SelectedIndex raises the combo's SelectedIndexChanged handlers at once, so
            // the form's reaction can be asserted on the very next line.
            Get<ComboBox>(form, comboBox).SelectedIndex = index;
        }

        /// <summary>The form as Program creates it, shown on the stand-in card.</summary>
        static FormMxIrigbConfig Shown()
        {
            var form = new FormMxIrigbConfig();
            // Show, not ShowDialog, keeps the test thread in control; the form must be shown for
            // the Visible checks below, because Visible reads false on a control whose form is
            // hidden.
            form.Show();
            return form;
        }

        /// <summary>
        /// Each row gives a hardware ID, the title suffix, then the expected items of the
        /// input-port, output-port and sync-source combos; sources is "Free run" followed by one
        /// "... In" entry per input port.
        /// </summary>
        [Theory]
        [InlineData("7", " (DA-IRIGB-S)", "Fiber,Port 1", "Port 1,Port 2,Port 3,Port 4", "Free run,Fiber In,Port 1 In")]
        [InlineData("1", " (DA-IRIGB-4DIO-PCI104)", "Port 1", "Port 1", "Free run,Port 1 In")]
        [InlineData("2", " (DE2-IRIGB-4DIO)", "TTL,DIFF", "DIFF", "Free run,TTL In,DIFF In")]
        public void LayoutFollowsTheHardwareId(string hardwareId, string suffix, string inPorts, string outPorts, string sources)
        {
            TestCard.Reset(hardwareId);
            using (RegistryKey key = TestCard.Saved())
                key.SetValue("SyncTimeSource", (int)_RTC_SYNC_SOURCE_.TIMESRC_PORT1);
            FormMxIrigbConfig form = Shown();
            try
            {
                Assert.EndsWith(suffix, form.Text);
                Assert.Equal(inPorts, Items(form, "comboBoxInputPort"));
                Assert.Equal(outPorts, Items(form, "comboBoxOutputPort"));
                Assert.Equal(sources, Items(form, "comboBoxTimeSyncSrc"));
                // The port 1 source is the last entry on every card.
                Assert.Equal(sources.Split(',').Last(), Shows(form, "comboBoxTimeSyncSrc"));
                // Each visibility or enabled check singles out one ID: the digital groups are off
                // only on "7", the output group and fiber status only on "1", the output-port
                // combo and PPS width only on "2".
                Assert.Equal(hardwareId != "7", Get<GroupBox>(form, "groupBoxDin").Enabled);
                Assert.Equal(hardwareId != "7", Get<GroupBox>(form, "groupBoxDout").Enabled);
                Assert.Equal(hardwareId != "1", Get<GroupBox>(form, "groupBoxOutput").Enabled);
                Assert.Equal(hardwareId != "1", Get<TextBox>(form, "textBoxStatusPortFiber").Visible);
                Assert.Equal(hardwareId != "2", Get<ComboBox>(form, "comboBoxOutputPort").Visible);
                Assert.Equal(hardwareId != "2", Get<TextBox>(form, "textBoxPpsWidth").Visible);
            }
            finally
            {
                // Closing in finally keeps a failed assertion from leaving this form open while
                // the next test runs.
                form.Close();
            }
        }

        [Fact]
        public void SavedSettingsReachTheCardAndTheCombos()
        {
            // The default ID "7" gives input ports Fiber and Port 1 and output ports 1 to 4, so
            // InPort1 values belong to input combo index 1 and OutPort3 values to output combo
            // index 2.
            TestCard.Reset();
            using (RegistryKey key = TestCard.Saved())
            {
                key.SetValue("InPort1SignalType", 1);
                key.SetValue("InPort1Inverse", 1);
                key.SetValue("InPort1Parity", 1);
                key.SetValue("OutPort3OutputMode", 3);
                key.SetValue("OutPort3SignalType", 1);
                key.SetValue("OutPort3Inverse", 1);
                key.SetValue("PpsOutputWidth", 500);
                key.SetValue("IrigBOutputParity", 1);
                key.SetValue("SyncTimeSource", 1);
                key.SetValue("SyncTime", 30);
                key.SetValue("SyncTimeEnable", 1);
            }
            FormMxIrigbConfig form = Shown();
            try
            {
                // The input combo starts on Fiber, which has nothing saved, so its defaults show
                // until Port 1 is picked.
                Assert.Equal("TTL", Shows(form, "comboBoxInputSignalType"));
                Assert.Equal("Normal", Shows(form, "comboBoxInputPolarity"));
                Assert.Equal("Even", Shows(form, "comboBoxInputParityMode"));
                Select(form, "comboBoxInputPort", 1);
                Assert.Equal("Differential", Shows(form, "comboBoxInputSignalType"));
                Assert.Equal("Inverse", Shows(form, "comboBoxInputPolarity"));
                Assert.Equal("Odd", Shows(form, "comboBoxInputParityMode"));

                Select(form, "comboBoxOutputPort", 2);
                Assert.Equal("Differential", Shows(form, "comboBoxOutputSignalType"));
                Assert.Equal("Inverse", Shows(form, "comboBoxOutputPolarity"));
                // Saved OutputMode 3 shows as "PPS from internal RTC", and SyncTimeSource 1 as
                // "Fiber In", the second source entry.
                Assert.Equal("PPS from internal RTC", Shows(form, "comboBoxOutputMode"));
                Assert.Equal("Odd", Shows(form, "comboBoxOutputParityMode"));
                Assert.Equal("Fiber In", Shows(form, "comboBoxTimeSyncSrc"));
                Assert.Equal("500", Get<TextBox>(form, "textBoxPpsWidth").Text);
                Assert.Equal("30", Get<TextBox>(form, "textBoxSyncPerSec").Text);
                Assert.True(Get<CheckBox>(form, "checkBoxSyncPerTime").Checked);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void DifferentialIsRefusedOnAPortThatCannotDoIt()
        {
            TestCard.Reset();
            FormMxIrigbConfig form = Shown();
            try
            {
                // Differential picked on Fiber, index 0, is put back to TTL; on Port 1 the pick is
                // kept.
                Select(form, "comboBoxInputSignalType", 1);
                Assert.Equal("TTL", Shows(form, "comboBoxInputSignalType"));
                Select(form, "comboBoxInputPort", 1);
                Select(form, "comboBoxInputSignalType", 1);
                Select(form, "comboBoxInputPort", 0);
                Assert.Equal("TTL", Shows(form, "comboBoxInputSignalType"));
                // Switching away to Fiber and back still shows Differential, so the form keeps a
                // choice for each port instead of reading it from the combo alone.
                Select(form, "comboBoxInputPort", 1);
                Assert.Equal("Differential", Shows(form, "comboBoxInputSignalType"));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ApplySavesTheEditsOrRefusesBadValues()
        {
            TestCard.Reset();
            FormMxIrigbConfig form = Shown();
            try
            {
                Button apply = Get<Button>(form, "buttonOk");
                Get<TextBox>(form, "textBoxPpsWidth").Text = "-1";
                // A negative PPS width is refused with exactly one message box.
                Assert.Equal(1, TestCard.ClosingMessageBoxes(apply.PerformClick));
                Get<TextBox>(form, "textBoxPpsWidth").Text = "20";
                Get<TextBox>(form, "textBoxSyncPerSec").Text = "0";
                // The width of 20 stays in its box and reaches the saved values below; here a sync
                // period of 0 is the value refused.
                Assert.Equal(1, TestCard.ClosingMessageBoxes(apply.PerformClick));
                // No key exists after two refusals, so validation runs before any registry write.
                Assert.Null(Registry.LocalMachine.OpenSubKey(TestCard.KeyName));

                Get<TextBox>(form, "textBoxSyncPerSec").Text = "60";
                Get<CheckBox>(form, "checkBoxSyncPerTime").Checked = true;
                // Index picks map to saved numbers: source index 2 ("Port 1 In") saves 2, input
                // index 1 is Port 1, output index 3 is Port 4, mode index 2 saves 2 and polarity
                // index 1 saves Inverse 1.
                Select(form, "comboBoxTimeSyncSrc", 2);
                Select(form, "comboBoxInputPort", 1);
                Select(form, "comboBoxInputParityMode", 1);
                Select(form, "comboBoxOutputPort", 3);
                Select(form, "comboBoxOutputMode", 2);
                Select(form, "comboBoxOutputPolarity", 1);
                // The service is not reachable here, so Apply ends with its message.
                Assert.Equal(1, TestCard.ClosingMessageBoxes(apply.PerformClick));
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(TestCard.KeyName))
                {
                    // DWORD values come back as boxed ints, so they compare equal element by
                    // element with the boxed ints in this array.
                    Assert.Equal(new object[] { 1, 2, 1, 20, 2, 60, 1 },
                                 new[] { "InPort1Parity", "OutPort4OutputMode", "OutPort4Inverse", "PpsOutputWidth",
                                         "SyncTimeSource", "SyncTime", "SyncTimeEnable" }.Select(n => key.GetValue(n)));
                }
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void StatusAndDigitalBoxesFollowTheCard()
        {
            // Hardware ID "2" shows the digital groups and both the fiber and port 1 status boxes.
            TestCard.Reset("2");
            Environment.SetEnvironmentVariable("MXIRIG_STATUS", "3");
            // DI 5 is binary 101, which matches inputs 0 and 2 being checked below.
            Environment.SetEnvironmentVariable("MXIRIG_DI", "5");
            // The test opens its own handle to set time and outputs, which the form only picks up
            // through its polling.
            IntPtr card = mxIrig.mxIrigbOpen(0);
            var rtc = new RTCTIME { year = 2031, mon = 2, mday = 3, hour = 4, min = 5, sec = 6,
                                    lsp = 1, dst = 1, tzs = 1, tz = 5, tzh = 1, tq = 15 };
            mxIrig.mxIrigbSetTime(card, ref rtc);
            mxIrig.mxIrigbSetDigitalOutputSignal(card, 3, 1);
            FormMxIrigbConfig form = Shown();
            try
            {
                // LSP/LS/DSP/DST are the last boxes that a poll fills in.
                TestCard.WaitFor(() => Get<RadioButton>(form, "radioButtonStatusDst").Checked);
                // Only the prefix is fixed, so the RTC may tick on from 04:05:06 between the set
                // and the poll.
                Assert.StartsWith("2031/02/03 04:0", Get<TextBox>(form, "textBoxStatusTime").Text);
                Assert.Equal("Parity Error", Get<TextBox>(form, "textBoxStatusPortFiber").Text);
                Assert.Equal("Parity Error", Get<TextBox>(form, "textBoxStatusPort1").Text);
                Assert.Equal("-5.5", Get<TextBox>(form, "textBoxStatusTimeZone").Text);
                Assert.Equal("Time not reliable", Get<TextBox>(form, "textBoxStatusTimeQuality").Text);
                Assert.Equal(new[] { true, false, false, true },
                             new[] { "Lsp", "Ls", "Dsp", "Dst" }.Select(n => Get<RadioButton>(form, "radioButtonStatus" + n).Checked));

                // Input 2 is the last one set that a poll fills in.
                TestCard.WaitFor(() => Get<CheckBox>(form, "checkBoxDin2").Checked);
                Assert.Equal(new[] { true, false, true, false },
                             Enumerable.Range(0, 4).Select(n => Get<CheckBox>(form, "checkBoxDin" + n).Checked));
                // Output 3, set on the card before the form was shown, appears checked.
                Assert.True(Get<CheckBox>(form, "checkBoxDout3").Checked);
                Get<CheckBox>(form, "checkBoxDout1").Checked = true;
                int value = 0;
                // Reading output 1 right after checking the box shows that the form writes to the
                // card as the box changes, not on Apply.
                mxIrig.mxIrigbGetDigitalOutputSignal(card, 1, ref value);
                Assert.Equal(1, value);
            }
            finally
            {
                form.Close();
                mxIrig.mxIrigbSyncTime(card, false);
                mxIrig.mxIrigbClose(card);
            }
        }

        [Theory]
        [InlineData("0")]
        [InlineData("5")]
        public void WithoutAKnownCardTheFormSaysSoAndCloses(string hardwareId)
        {
            TestCard.Reset(hardwareId);
            var form = new FormMxIrigbConfig();
            // ID "0" has no card and "5" no layout; Show must raise exactly one message box.
            Assert.Equal(1, TestCard.ClosingMessageBoxes(form.Show));
            // WaitFor pumps messages, so a close or hide queued by the form after the message can
            // still run.
            TestCard.WaitFor(() => form.IsDisposed || !form.Visible);
        }
    }
}
