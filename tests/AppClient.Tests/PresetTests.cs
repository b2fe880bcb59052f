/*
 * Drives the preset buttons of Frm003 through PageTest and checks three things for each action:
 * the message box texts, the program's model (Dev.PresetFlag, Dev.Aarhive and the live lists) and
 * the frames the StandIn process records after Mark. Saving is a click on btn_Write, then on a
 * slot button P_n. Loading is btn_Read, then P_n, and deleting goes through the Frm009 list.
 * Message boxes block inside the click, so they are answered from a Windows Forms timer whose
 * ticks run in the box's own message loop. Tests that need a clean count move Mark past the frames
 * their setup sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using AppControl;
using DevOperate;
using NUnit.Framework;

namespace AppClient.Tests
{
    /// <summary>
    /// Presets on Frm003: save, overwrite, load, delete through Frm009, and offline refusal.
    /// </summary>
    [TestFixture]
    public class PresetTests : PageTest
    {
        SelectButton Btn(string name)
        {
            return Find<SelectButton>(F3, name);
        }

        /// <summary>Runs act and answers the message boxes it shows, in turn; returns their texts.</summary>
        static List<string> Answers(Action act, params DialogResult[] answers)
        {
            List<string> texts = new List<string>();
            Timer t = new Timer();
            t.Interval = 100;
            // Each tick looks for a modal form other than Frm009, which the delete test drives
            // itself. A box whose DialogResult is already set is still closing and was counted on
            // an earlier tick, so it is skipped. The text is gathered from the box's private
            // string fields, and the k-th box gets answers[k]: with Yes, OK the first box gets Yes
            // and the second gets OK.
            t.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !(f is Frm009));
                if (box == null || box.DialogResult != DialogResult.None) return;
                texts.Add(string.Join(" ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box) as string).ToArray()));
                // A box more than expected is closed too, so that the test fails instead of hanging.
                box.DialogResult = texts.Count <= answers.Length ? answers[texts.Count - 1] : DialogResult.Cancel;
            };
            t.Start();
            act();
            t.Dispose();
            // Fails when there are fewer boxes than answers as well as when there are more, and
            // lists the texts seen so the missing or extra box can be found.
            Assert.AreEqual(answers.Length, texts.Count, "message boxes shown: " + string.Join(" | ", texts.ToArray()));
            return texts;
        }

        /// <summary>Write mode, then a click on slot button P_n; its boxes get answers.</summary>
        List<string> Save(int n, params DialogResult[] answers)
        {
            Click(Btn("btn_Write"));
            // Only the slot click is wrapped, because that is the click that shows the boxes.
            return Answers(() => Click(Btn("P_" + n)), answers);
        }

        [Test]
        public void SavingSendsTheSlotAndOverwritingAsksFirst()
        {
            // The live gain is set before saving so the later checks can tell the slot's copy from
            // the model: -12 is saved, then -7 is set live.
            Dev.GainList["Out0"].Gain.Value = -12f;
            StringAssert.Contains(AppCommon.GetText("M0010"), Save(5, DialogResult.OK)[0]);
            Assert.AreEqual(1, Dev.PresetFlag[5]);
            StandInFrame f = Frames(1)[0];
            // Saving slot 5 gives a frame with Cmd 9, error 0, payload byte 5 and then the name
            // POS4 in UTF-8. The name's number is one below the slot, as with POS3 and POS6 for
            // slots 4 and 7 in the delete test.
            Assert.AreEqual(new object[] { 9, 0, (byte)5, "POS4" }, new object[] { f.Cmd, f.Err, f.Payload[0], Encoding.UTF8.GetString(f.Payload, 1, f.Payload.Length - 1) });
            Dev.GainList["Out0"].Gain.Value = -7f;
            Assert.AreEqual(-12f, Dev.Aarhive[5].GainList["Out0"].Value, "a copy, not the live model");

            // The slot now holds a preset, so a second save first asks with M0052. No keeps the
            // stored -12 and sends no frame.
            StringAssert.Contains(AppCommon.GetText("M0052"), Save(5, DialogResult.No)[0]);
            Assert.AreEqual(-12f, Dev.Aarhive[5].GainList["Out0"].Value);
            // Pumps for the full 300 ms so that a late frame would reach the StandIn output before
            // the count is checked.
            Pump(() => false, 300);
            Assert.AreEqual(1, Frames(1).Count, "No sends nothing");
            // Yes answers the overwrite question and OK answers the confirmation after it. This
            // stores the live -7 and sends a second frame with Cmd 9.
            Save(5, DialogResult.Yes, DialogResult.OK);
            Assert.AreEqual(-7f, Dev.Aarhive[5].GainList["Out0"].Value);
            Assert.AreEqual(9, Frames(2)[1].Cmd);
        }

        [Test]
        public void LoadingSendsThePresetOneFramePerAckThenRefreshesTheWindow()
        {
            // Three values from different lists are saved into slot 2 and then changed, so the
            // load has to bring each one back. RefreshForm puts the changed values into the window
            // first.
            Dev.GainList["Out0"].Gain.Value = -12f;
            Dev.PeqList["Out0"][3].Peq.Gain = 4f;
            Dev.HpfList["Out2"].Hlpf.Fc = 700;
            Save(2, DialogResult.OK);
            Dev.GainList["Out0"].Gain.Value = 0f;
            Dev.PeqList["Out0"][3].Peq.Gain = 0f;
            Dev.HpfList["Out2"].Hlpf.Fc = 500;
            Main.RefreshForm();
            Click(Btn("btn_Read"));
            Frames(1);
            // Mark moves past the save frame and the frame of the read click, so Frames counts
            // only the load.
            Mark = StandIn.Count;

            StringAssert.Contains(AppCommon.GetText("M0011"), Answers(() => Click(Btn("P_2")), DialogResult.Yes)[0]);
            FrmBar bar = Main.Controls["FrmBar"] as FrmBar;
            Assert.IsNotNull(bar, "progress bar shown");
            // 8 outputs x (31 bands, HPF, LPF, delay, gain), Main, Sub, then the load command.
            Assert.AreEqual(8 * 35 + 2 + 1, bar.Maximum);
            Assert.IsFalse(F2.Enabled || F3.Enabled, "window disabled while loading");
            int shown = 0;
            // The bar is removed when the load ends, so its highest value is taken on each pump
            // while it is still in Main. F3 becoming enabled again marks the end.
            Assert.IsTrue(Pump(() =>
            {
                if (Main.Controls["FrmBar"] != null) shown = Math.Max(shown, bar.BarValue);
                return F3.Enabled;
            }, 20000), "the load did not finish");
            Assert.Greater(shown, bar.Maximum / 2, "the bar advances with the acks");
            Assert.IsNull(Main.Controls["FrmBar"], "progress bar closed");

            // The load is 282 parameter frames to preset 2, each with error 0, then one frame with
            // Cmd 0x0A whose payload is the slot number 2 as a uint.
            List<StandInFrame> frames = Frames(283);
            Assert.IsTrue(frames.Take(282).All(f => f.Cmd == 6 && f.Preset == 2 && f.Err == 0));
            Assert.AreEqual(new object[] { 0x0A, 0, 2u }, new object[] { frames[282].Cmd, frames[282].Err, BitConverter.ToUInt32(frames[282].Payload, 0) });
            // After the load the window shows the slot's -12 and 4, and the model has Fc 700,
            // instead of the 0, 0 and 500 set before it.
            Assert.AreEqual(-12f, Find<LevelBar>(Find<Form>(F3, "Frm004"), "Out0").Value, "window shows the preset");
            Assert.AreEqual(4f, Find<EqControl>(F2, "eqc_3").Gain);
            Assert.AreEqual(700u, Dev.HpfList["Out2"].Hlpf.Fc);
            Assert.AreEqual(0f, Dev.Aarhive[20].GainList["Out0"].Value, "slot 20 keeps the settings from before");
            Pump(() => false, 300);
            Assert.AreEqual(283, StandIn.FramesSince(Mark).Count, "each frame sent once");
        }

        [Test]
        public void ALoadTheDeviceRefusesStopsThereAndGivesTheSettingsBack()
        {
            Save(2, DialogResult.OK);
            Click(Btn("btn_Read"));
            Frames(1);
            Dev.GainList["Out0"].Gain.Value = -12f;
            Mark = StandIn.Count;
            Answers(() => Click(Btn("P_2")), DialogResult.Yes);
            // An error ack for the first frame of the load, raised here as the device would send it.
            RecAckHandler ack = (RecAckHandler)typeof(DataReceive).GetField("RecAckEvents", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // Calls the static event's delegate with the device's guid and error 4. This also runs
            // PageTest.OnAck, which OpenMain subscribed, so the field read above is not null.
            ack(CSysMess.CurDevRow["guid"].ToString(), 4);
            Assert.IsTrue(F2.Enabled && F3.Enabled, "window given back");
            Assert.IsNull(Main.Controls["FrmBar"], "progress bar closed");
            // -12 was set after the save, so finding it here shows the live settings were restored
            // instead of being replaced by slot 2's values.
            Assert.AreEqual(-12f, Dev.GainList["Out0"].Gain.Value, "the settings from before the load");
            Pump(() => false, 300);
            Assert.AreEqual(1, StandIn.FramesSince(Mark).Count, "nothing sent after the refused frame");
        }

        [Test]
        public void DeletingThroughTheListRemovesThePresetOnTheDevice()
        {
            Save(4, DialogResult.OK);
            Save(7, DialogResult.OK);
            Click(Btn("btn_Read"));
            Frames(2);
            Mark = StandIn.Count;
            string[] listed = null;
            // Frm009 is shown modally by the btn_Del click, so it is driven from timer ticks: the
            // list is read, the first entry (slot 4) is selected and deleted, and the dialog is
            // closed, which lets Click return.
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                Form dlg = Application.OpenForms.OfType<Frm009>().FirstOrDefault();
                if (dlg == null) return;
                t.Stop();
                ListBox lst = Find<ListBox>(dlg, "lst_Preset");
                listed = lst.Items.Cast<string>().ToArray();
                lst.SelectedIndex = 0;
                Find<Button>(dlg, "btn_Delete").PerformClick();
                Find<Button>(dlg, "btn_Close").PerformClick();
            };
            t.Start();
            Click(Find<MyImageButton>(F3, "btn_Del"));
            t.Dispose();
            // Only the two saved slots are listed.
            Assert.AreEqual(new[] { "POS3", "POS6" }, listed);
            StandInFrame f = Frames(1)[0];
            // Deleting slot 4 sends a frame with Cmd 0x0B and payload byte 4, and clears the
            // slot's flag, while P_7 keeps its preset.
            Assert.AreEqual(new[] { 0x0B, 0, 4 }, new[] { f.Cmd, f.Err, (int)f.Payload[0] });
            Assert.AreEqual(0, Dev.PresetFlag[4]);
            Assert.IsFalse(Btn("P_4").IsEnabled, "an empty slot can't be loaded");
            Assert.IsTrue(Btn("P_7").IsEnabled);
        }

        [Test]
        public void SavingIsRefusedWhenTheDeviceIsGone()
        {
            // _dsp is static, so a new StandIn instance stops the process shared by the whole run,
            // and finally restarts it.
            StandIn dsp = new StandIn();
            dsp.Stop();
            try
            {
                Assert.IsTrue(Pump(() => !Dev.Online, 5000), "the program did not see the link drop");
                // With the link down the save shows M0008 and leaves slot 6 empty, with no flag,
                // no archived copy and no selected button.
                StringAssert.Contains(AppCommon.GetText("M0008"), Save(6, DialogResult.OK)[0]);
                Assert.AreEqual(0, Dev.PresetFlag[6]);
                Assert.IsNull(Dev.Aarhive[6]);
                Assert.IsFalse(Btn("P_6").Selected);
            }
            finally
            {
                // Back for the next tests once it says it listens.
                int n = StandIn.Count;
                // Start launches a new process on the same port. _lines still holds the old
                // output, so the wait is for a line after n and not just for any line.
                dsp.Start();
                WaitFor(() => StandIn.Count > n, "the stand-in did not restart");
            }
        }
    }
}
