/*
 * Tests EqualizerList with no form around it. The curve checks call the static ResponseDb with the
 * control's MainPeqList, MainHLpList and AllByPass, which are the inputs OnPaint uses, and compare
 * the dB values at chosen frequencies. The drag check subclasses the control to reach its
 * protected mouse handlers and converts between pixels and values with XOf, YOf, FreqAt and
 * GainAt. It also records the order of the EqPressed, PeqMoved and EqMouseUp events.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NUnit.Framework;

namespace AppControl.Tests
{
    /// <summary>
    /// The curve rules, read from ResponseDb (what OnPaint draws), and dragging a band handle.
    /// </summary>
    [TestFixture]
    public class EqualizerListTests
    {
        /// <summary>
        /// Gives the tests the protected mouse handlers.
        /// </summary>
        private class MouseEq : EqualizerList
        {
            public void Mouse(string what, float x, float y)
            {
                MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, (int)x, (int)y, 0);
                if (what == "down") OnMouseDown(e);
                else if (what == "move") OnMouseMove(e);
                else OnMouseUp(e);
            }
        }

        /// <summary>
        /// The main curve at freq, as OnPaint computes it.
        /// </summary>
        private static double Db(EqualizerList eq, double freq)
        {
            // The phase that ResponseDb returns is not checked.
            double phase;
            return EqualizerList.ResponseDb(freq, eq.MainPeqList, eq.MainHLpList, eq.AllByPass, out phase);
        }

        [Test]
        public void PeakingBandReadsItsGainAtFcAndNothingTwoDecadesAway()
        {
            using (EqualizerList eq = new EqualizerList())
            {
                // A 6 dB band at 2000 Hz with Q 1.4 reads 6 dB at its centre. 20 Hz is two decades
                // below, where the band adds almost nothing.
                eq.SetEq(12, 0, 2000, 6F, 1.4F, 0);
                Assert.AreEqual(6.0, Db(eq, 2000), 0.01);
                Assert.AreEqual(0.0, Db(eq, 20), 0.05);
            }
        }

        [Test]
        public void BypassedBandAndAllByPassLeaveTheCurveFlat()
        {
            using (EqualizerList eq = new EqualizerList())
            {
                // The last SetEq argument is the band's bypass. Set to 1, the band adds nothing;
                // cleared with SetEqBypass, it gives 6 dB; AllByPass then flattens the whole curve
                // again.
                eq.SetEq(3, 0, 1000, 6F, 1F, 1);
                Assert.AreEqual(0.0, Db(eq, 1000), 1e-9);
                eq.SetEqBypass(3, 0);
                Assert.AreEqual(6.0, Db(eq, 1000), 0.01);
                eq.AllByPass = true;
                Assert.AreEqual(0.0, Db(eq, 1000), 1e-9);
            }
        }

        [Test]
        public void ButterWorth12HighPassIsMinus3AtFcAndMinus24TwoOctavesBelow()
        {
            using (EqualizerList eq = new EqualizerList())
            {
                eq.SetHlp("H", 1000, 0x02, 0);
                // A second-order Butterworth is -3.01 dB at its corner and falls 12 dB per octave,
                // so 250 Hz, two octaves down, is about -24 dB. 16000 Hz is far into the passband.
                Assert.AreEqual(-3.01, Db(eq, 1000), 0.05);
                Assert.AreEqual(-24.1, Db(eq, 250), 0.3);
                Assert.AreEqual(0.0, Db(eq, 16000), 0.05);
            }
        }

        [Test]
        public void Linkwitz24LowPassIsMinus6AtFcAndMinus48TwoOctavesAbove()
        {
            using (EqualizerList eq = new EqualizerList())
            {
                eq.SetHlp("L", 1000, 0x24, 0);
                // Two second-order Butterworth stages in series give -6.02 dB at the corner and 24
                // dB per octave, so 4000 Hz, two octaves up, is about -48 dB.
                Assert.AreEqual(-6.02, Db(eq, 1000), 0.05);
                Assert.AreEqual(-48.2, Db(eq, 4000), 0.5);
            }
        }

        [Test]
        public void DraggingABandHandleMovesTheBandAndRaisesTheEvents()
        {
            using (MouseEq eq = new MouseEq())
            {
                eq.Size = new Size(1035, 170);
                eq.MaxGain = 15;
                eq.MinGain = -15;
                // Adds one EqItem for each band index from 0 to 30.
                for (int i = 0; i < 31; i++) eq.EqItems.Add(new EqItem { EqIndex = i });
                eq.SetEq(7, 0, 1000, 0F, 1F, 0);
                List<string> events = new List<string>();
                eq.EqPressed += (s, e) => events.Add("pressed " + eq.CurrEqIndex);
                eq.PeqMoved += (s, e) => events.Add("moved");
                eq.EqMouseUp += (s, e) => events.Add("up");

                // The press lands on band 7's handle, at 1000 Hz and 0 dB.
                float x = eq.XOf(1000), y = eq.YOf(0);
                eq.Mouse("down", x, y);
                eq.Mouse("move", x + 100, y - 30);
                // Moving 100 px right and 30 px up sets Fc and gain to the axis values of the new
                // point. Up raises the gain.
                Assert.AreEqual(eq.FreqAt((int)x + 100), eq.MainPeqList[7].Fc, 1.0);
                Assert.AreEqual(eq.GainAt((int)y - 30), eq.MainPeqList[7].Gain, 0.1);
                Assert.Greater(eq.MainPeqList[7].Gain, 0F);
                // Dragged above the axis top the gain stops at MaxGain.
                eq.Mouse("move", x + 100, 0);
                eq.Mouse("up", x + 100, 0);
                Assert.AreEqual(15F, eq.MainPeqList[7].Gain);
                // One press, one moved event for each move, and one release.
                CollectionAssert.AreEqual(new[] { "pressed 7", "moved", "moved", "up" }, events);
            }
        }
    }
}
