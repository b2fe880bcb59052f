using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AppControl;
using NUnit.Framework;

namespace AppClient.Tests
{
    /// <summary>
    /// The crossover of Frm003 (mode, family, slope, sliders) and the filter handles of the graph.
    /// </summary>
    [TestFixture]
    public class CrossoverTests : PageTest
    {
        SelectButton Btn(string name)
        {
            return Find<SelectButton>(F3, name);
        }

        /// <summary>HPF (kind 2) or LPF (3) frame as the device got it: type code, Fc, bypass.</summary>
        static void AssertFilter(StandInFrame f, int kind, int chn, int code, uint fc, int bypass)
        {
            Assert.AreEqual(new[] { 5, 0, kind, chn, code, (int)fc, bypass },
                new[] { f.Cmd, f.Err, f.Kind, f.Chn, f.Payload[3], (int)f.UInt(1), f.Payload[8] });
        }

        [Test]
        public void HpOnATweeterAndOffReachTheDevice()
        {
            // Out0 is a tweeter (speaker 4): HP puts the high-pass at 4000 and opens the low-pass.
            Dev.HpfList["Out0"].Hlpf.Type = 17;
            Dev.HpfList["Out0"].Hlpf.Fc = 1000;
            Click(Btn("btn_Hp"));
            Assert.AreEqual(4000u, Find<HlpControl>(F3, "hlp_H").Value);
            Assert.AreEqual(1, Dev.HpfList["Out0"].Hlpf.Type, "a mode sets ButterWorth_12dB");
            Assert.IsTrue(Find<HlpControl>(F3, "hlp_H").Enabled && !Find<HlpControl>(F3, "hlp_L").Enabled);
            AssertFilter(Frames(2)[0], 2, 0, 0x02, 4000, 0);
            AssertFilter(Frames(2)[1], 3, 0, 0x02, 20000, 1);

            Click(Btn("btn_OFF"));
            Assert.IsTrue(Btn("btn_OFF").Selected && !Btn("btn_Hp").Selected);
            Assert.IsFalse(Find<HlpControl>(F3, "hlp_H").Enabled);
            AssertFilter(Frames(4)[2], 2, 0, 0x02, 4000, 1);
            AssertFilter(Frames(4)[3], 3, 0, 0x02, 20000, 1);
            Assert.AreEqual(1, Find<EqualizerList>(F2, "Eq").MainHLpList[0].Bypass, "the graph drops the filter");
        }

        [Test]
        public void ModeDefaultsFollowTheSpeakerType()
        {
            // Mid BP 500..4000, woofer BP 80..500, sub LP lowered to 80 but never raised, any other
            // LP opens the high-pass down to 20.
            string[] chns = { "Out2", "Out4", "Out6", "Out7", "Out5" };
            string[] modes = { "btn_Bp", "btn_Bp", "btn_Lp", "btn_Lp", "btn_Lp" };
            uint[,] before = { { 300, 9000 }, { 300, 9000 }, { 100, 200 }, { 100, 60 }, { 300, 900 } };
            uint[,] after = { { 500, 4000 }, { 80, 500 }, { 100, 80 }, { 100, 60 }, { 20, 900 } };
            for (int i = 0; i < chns.Length; i++)
            {
                SelectRow(chns[i]);
                Dev.HpfList[chns[i]].Hlpf.Fc = before[i, 0];
                Dev.LpfList[chns[i]].Hlpf.Fc = before[i, 1];
                Click(Btn(modes[i]));
                Assert.AreEqual(new uint[] { after[i, 0], after[i, 1], modes[i] == "btn_Lp" ? 1u : 0u, 0 }, new uint[] { Dev.HpfList[chns[i]].Hlpf.Fc,
                    Dev.LpfList[chns[i]].Hlpf.Fc, Dev.HpfList[chns[i]].Hlpf.Bypass, Dev.LpfList[chns[i]].Hlpf.Bypass }, chns[i]);
            }
        }

        [Test]
        public void FamilyAndSlopeButtonsSetTheFilterTypes()
        {
            // Out2 is BP with ButterWorth_12dB on both filters.
            SelectRow("Out2");
            Click(Btn("btnH_06dB"));
            AssertFilter(Frames(1)[0], 2, 2, 0x01, 500, 0);
            // Linkwitz has no 6 dB slope: the high-pass falls back to its first slope, 12 dB.
            Click(Btn("btn_Linkwitz"));
            AssertFilter(Frames(3)[1], 2, 2, 0x22, 500, 0);
            AssertFilter(Frames(3)[2], 3, 2, 0x22, 4000, 0);
            Assert.IsFalse(Btn("btnH_18dB").IsEnabled, "Linkwitz has no 18 dB slope");
            Click(Btn("btnH_24dB"));
            Click(Btn("btnL_48dB"));
            AssertFilter(Frames(5)[3], 2, 2, 0x24, 500, 0);
            AssertFilter(Frames(5)[4], 3, 2, 0x28, 4000, 0);
            Assert.AreEqual(new byte[] { 0x24, 0x28 }, Find<EqualizerList>(F2, "Eq").MainHLpList.Select(h => h.Code).ToArray());
        }

        [Test]
        public void SlidersMoveTheLinkedPairAndKeepHpBelowLp()
        {
            // Out2/Out3 linked on the gain page: one link joins them for the crossover too.
            SelectRow("Out2");
            Click(Find<SelectButton>(F3, "btn_Out2_Out3"));
            HlpControl hp = Find<HlpControl>(F3, "hlp_H"), lp = Find<HlpControl>(F3, "hlp_L");
            // Slider positions are log10(Hz) x 100000: 300000 is 1 kHz.
            Drag(Bar(hp), 300000);
            uint fc = Dev.HpfList["Out2"].Hlpf.Fc;
            Assert.AreEqual(1000, fc, 100);
            Assert.AreEqual(new[] { fc, fc }, new[] { hp.Value, Dev.HpfList["Out3"].Hlpf.Fc });
            AssertFilter(Frames(2)[0], 2, 2, 0x02, fc, 0);
            AssertFilter(Frames(2)[1], 2, 3, 0x02, fc, 0);

            Drag(Bar(hp), Bar(hp).Maximum);
            Assert.AreEqual(4000u, hp.Value, "HP stops at LP");
            AssertFilter(Frames(4)[2], 2, 2, 0x02, 4000, 0);
            Mark = StandIn.Count;
            Drag(Bar(lp), Bar(lp).Minimum);
            Assert.AreEqual(4000u, lp.Value, "LP stops at HP");
            AssertFilter(Frames(2)[0], 3, 2, 0x02, 4000, 0);
            AssertFilter(Frames(2)[1], 3, 3, 0x02, 4000, 0);
        }

        [Test]
        public void DraggingTheHighPassHandleOnTheGraphSetsItsFrequency()
        {
            SelectRow("Out2");
            EqualizerList eq = Find<EqualizerList>(F2, "Eq");
            eq.Refresh();
            // From the handle where the graph drew it to x of a frequency on its log axis.
            RectangleF h = eq.HlpItems.First(i => i.HorL == "H").Rectangle;
            Func<double, int> x = hz => (int)(eq.TableLeft + Math.Log(hz / 20.0) / Math.Log(1000) * (eq.Width - eq.TableLeft - eq.TableRight));
            int y = (int)(h.Y + h.Height / 2);
            Mouse(eq, "OnMouseDown", (int)(h.X + h.Width / 2), y);
            Mouse(eq, "OnMouseMove", x(10000), y);
            Assert.AreEqual(4000u, Dev.HpfList["Out2"].Hlpf.Fc, "HP stops at LP");
            Mouse(eq, "OnMouseMove", x(1000), y);
            Mouse(eq, "OnMouseUp", x(1000), y);
            uint fc = Dev.HpfList["Out2"].Hlpf.Fc;
            Assert.AreEqual(1000, fc, 10);
            Assert.AreEqual(fc, Find<HlpControl>(F3, "hlp_H").Value);
            AssertFilter(Frames(1)[0], 2, 2, 0x02, fc, 0);
        }
    }
}
