using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AppControl;
using AppRes;
using NUnit.Framework;

namespace AppClient.Tests
{
    /// <summary>
    /// The gain page (Frm004), the delay page (Frm005) and the slider colours of every page.
    /// </summary>
    [TestFixture]
    public class LevelTests : PageTest
    {
        Control F4 { get { return Find<Form>(F3, "Frm004"); } }
        Control F5 { get { return Find<Form>(F3, "Frm005"); } }

        static LevelBar Level(Control page, string name)
        {
            return Find<LevelBar>(page, name);
        }

        /// <summary>The mute (or phase) button of a bar.</summary>
        static SelectButton MuteButton(LevelBar bar)
        {
            return bar.Controls.OfType<SelectButton>().First();
        }

        /// <summary>Gain frame (kind 4) as the device got it: command, value, mute and phase.</summary>
        static void AssertGain(StandInFrame f, int cmd, int chn, float value, int mute, int phase)
        {
            // A gain payload is 3 address bytes plus 6 value bytes: the float comes first, and the
            // last two bytes (indices 7 and 8) are mute and phase.
            Assert.AreEqual(new object[] { cmd, 0, 4, chn, value, mute, phase },
                new object[] { f.Cmd, f.Err, f.Kind, f.Chn, f.Float(0), (int)f.Payload[7], (int)f.Payload[8] });
        }

        /// <summary>Delay frame (kind 5) as the device got it, in ms.</summary>
        static void AssertDelay(StandInFrame f, int chn, float ms)
        {
            Assert.AreEqual(new[] { 5, 0, 5, chn }, new[] { f.Cmd, f.Err, f.Kind, f.Chn });
            Assert.AreEqual(ms, f.Float(0), 0.001f);
        }

        [Test]
        public void AGainBarItsMuteAndMainSubReachTheDevice()
        {
            LevelBar bar = Level(F4, "Out3");
            // -100 is -10 dB; the frame is checked only after the explicit release.
            Drag(Bar(bar), -100, false);
            float v = Dev.GainList["Out3"].Gain.Value;
            Assert.AreEqual(-10f, v, 0.5f, "the model follows the drag");
            Assert.AreEqual(v, bar.Value);
            Mouse(Bar(bar), "OnMouseUp", 0, 0);
            AssertGain(Frames(1)[0], 5, 3, v, 0, 0);
            Click(MuteButton(bar));
            Assert.AreEqual(1, Dev.GainList["Out3"].Gain.Mute);
            AssertGain(Frames(2)[1], 5, 3, v, 1, 0);
            // Main and Sub are kept apart and go out with code 0x1A.
            Drag(Bar(Level(F4, "Main")), -200);
            Click(MuteButton(Level(F4, "Sub")));
            float m = Dev.McuGainList["Main"].Gain.Value;
            Assert.AreEqual(-20f, m, 0.5f);
            AssertGain(Frames(4)[2], 0x1A, 8, m, 0, 0);
            AssertGain(Frames(4)[3], 0x1A, 9, 0, 1, 0);
        }

        [Test]
        public void ALinkedPairMovesBothBarsUntilUnlinked()
        {
            SelectButton link = Find<SelectButton>(F4, "btn_Out0_Out1");
            Click(link);
            Drag(Bar(Level(F4, "Out1")), -60);
            float v = Dev.GainList["Out1"].Gain.Value;
            Assert.AreEqual(new[] { v, v }, new[] { Level(F4, "Out0").Value, Dev.GainList["Out0"].Gain.Value });
            // The dragged Out1 goes out first, then its partner Out0, both with the same value.
            AssertGain(Frames(2)[0], 5, 1, v, 0, 0);
            AssertGain(Frames(2)[1], 5, 0, v, 0, 0);
            Click(MuteButton(Level(F4, "Out0")));
            Assert.AreEqual(1, Level(F4, "Out1").MuteValue);
            // The mute clicked on Out0 is mirrored to Out1; Out1's frame is the fourth, at index
            // 3.
            AssertGain(Frames(4)[3], 5, 1, v, 1, 0);

            Click(link);
            Drag(Bar(Level(F4, "Out0")), -300);
            // After unlinking, the drag of Out0 leaves Out1 at its old value.
            Assert.AreEqual(new[] { v, v }, new[] { Level(F4, "Out1").Value, Dev.GainList["Out1"].Gain.Value }, "unlinked");
        }

        [Test]
        public void DelayInCmOrInchIsStoredInMsAndItsButtonSendsThePhase()
        {
            Click(Find<SelectButton>(F3, "btn_Delay"));
            // At 0 ms each thumb, at the bottom of its slider, lies wholly above its link button.
            foreach (LevelBar b in Find<Control>(F5, "pnl").Controls.OfType<LevelBar>())
                Assert.LessOrEqual(b.Top + Bar(b).Bottom, Find<SelectButton>(F5, "link_" + b.Name).Top, b.Name);
            LevelBar bar = Level(F5, "Out2");
            Click(Find<SelectButton>(F5, "btn_cm"));
            TypeIn(bar, "343");
            // 343 cm at 34.3 cm per ms is 10 ms.
            Assert.AreEqual(10f, Dev.DelayList["Out2"].Delay.Time, 0.001f);
            AssertDelay(Frames(1)[0], 2, 10f);
            Click(Find<SelectButton>(F5, "btn_inch"));
            // 10 ms is 343 cm, and 343 / 2.54 gives 135.04 inches.
            Assert.AreEqual(135.04f, bar.Value, 0.001f);
            TypeIn(bar, "100");
            // 100 inches is 254 cm, about 7.405 ms.
            AssertDelay(Frames(2)[1], 2, 254f / 34.3f);
            Click(Find<SelectButton>(F5, "btn_ms"));
            Assert.AreEqual(254f / 34.3f, bar.Value, 0.001f);
            // The bar's button is the phase of the output, sent with its gain.
            Click(MuteButton(bar));
            Assert.AreEqual(1, Dev.GainList["Out2"].Gain.Phase);
            Assert.AreEqual(0, Level(F4, "Out2").MuteValue, "not a mute");
            // Out2's phase goes out as a gain frame with value 0, mute 0 and phase 1.
            AssertGain(Frames(3)[2], 5, 2, 0, 0, 1);
        }

        [Test]
        public void ALinkedDelayGroupMovesByTheSameOffsetClampedToItsRange()
        {
            Dev.DelayList["Out0"].Delay.Time = 3f;
            Dev.DelayList["Out1"].Delay.Time = 24.5f;
            Dev.DelayList["Out2"].Delay.Time = 2f;
            Main.RefreshForm();
            Click(Find<SelectButton>(F3, "btn_Delay"));
            Click(Find<SelectButton>(F5, "link_Out1"));
            Click(Find<SelectButton>(F5, "link_Out2"));
            TypeIn(Level(F5, "Out0"), "4");
            // Out0 moves from 3 to 4 ms, so each linked output moves by +1: Out2 goes from 2 to 3,
            // and Out1 from 24.5 to 25.5, held at 25, the top of the range.
            Assert.AreEqual(new[] { 25f, 3f }, new[] { Level(F5, "Out1").Value, Level(F5, "Out2").Value });
            AssertDelay(Frames(3)[0], 0, 4f);
            AssertDelay(Frames(3)[1], 1, 25f);
            AssertDelay(Frames(3)[2], 2, 3f);
        }

        [Test]
        public void AColourButtonRecoloursTheSlidersOfEveryPage()
        {
            Click(Find<SelectButton>(F3, "btn_c3"));
            Color c = Color.FromArgb(162, 76, 232);
            Control[] sliders = Find<Control>(F2, "pnl_Eqc").Controls.OfType<EqControl>().Cast<Control>()
                .Concat(new Control[] { Find<HlpControl>(F3, "hlp_H"), Find<HlpControl>(F3, "hlp_L") })
                .Concat(Find<Control>(F4, "pnl").Controls.OfType<LevelBar>()).Concat(Find<Control>(F5, "pnl").Controls.OfType<LevelBar>()).ToArray();
            // 31 EQ bands, 2 crossover sliders, 10 gain bars and 8 delay bars.
            Assert.AreEqual(31 + 2 + 10 + 8, sliders.Length);
            foreach (Control s in sliders)
                Assert.AreEqual(c, Bar(s).TrackBarColor, s.Name);
            // The colour is drawn in the groove below the thumb of an EQ slider and of a gain bar.
            foreach (MyNewTrackBar bar in new[] { Bar(sliders[0]), Bar(Level(F4, "Out0")) })
                using (Bitmap bmp = new Bitmap(bar.Width, bar.Height))
                {
                    bar.DrawToBitmap(bmp, new Rectangle(Point.Empty, bar.Size));
                    // The sample is taken at mid-width, half a thumb height plus 2 pixels above
                    // the bottom edge, where the coloured groove is drawn.
                    Assert.AreEqual(c.ToArgb(), bmp.GetPixel(bar.Width / 2, bar.Height - bar.TrackerSize.Height / 2 - 2).ToArgb(), bar.Parent.Name);
                }
            Assert.IsTrue(Find<SelectButton>(F3, "btn_c3").Selected && !Find<SelectButton>(F3, "btn_c1").Selected);
        }
    }
}
