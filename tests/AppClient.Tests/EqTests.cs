using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AppControl;
using AppRes;
using DevOperate;
using NUnit.Framework;

namespace AppClient.Tests
{
    /// <summary>
    /// The EQ page: band sliders in their three modes, the graph handles, bypass and overlays.
    /// </summary>
    [TestFixture]
    public class EqTests : PageTest
    {
        EqualizerList Eq { get { return Find<EqualizerList>(F2, "Eq"); } }

        EqControl Eqc(int band)
        {
            return Find<EqControl>(F2, "eqc_" + band);
        }

        Peq Band(string chn, int band)
        {
            return Dev.PeqList[chn][band].Peq;
        }

        static object Call(object o, string method, params object[] args)
        {
            // Looks up only non-public instance methods; a missing name makes GetMethod return
            // null and the Invoke call throw.
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        /// <summary>Presses the slider of eqc where its own mapping puts slider position pos.</summary>
        static MyNewTrackBar Press(EqControl eqc, int pos)
        {
            MyNewTrackBar bar = eqc.Controls.OfType<MyNewTrackBar>().First();
            // x is the middle of the bar and y is the pixel the bar itself maps pos to, rounded to
            // the nearest whole pixel.
            Mouse(bar, "OnMouseDown", bar.Width / 2, (int)Math.Round((float)Call(bar, "PosOf", pos)));
            return bar;
        }

        /// <summary>The graph pixel of fc and db, from the graph's own mapping.</summary>
        Point At(double fc, double db)
        {
            return new Point((int)Math.Round((float)Call(Eq, "XOf", fc)), (int)Math.Round((float)Call(Eq, "YOf", db)));
        }

        void GraphMouse(string on, Point p)
        {
            Mouse(Eq, on, p.X, p.Y);
        }

        /// <summary>Frame f writes band of channel chn with the values of p, and the device took it.</summary>
        static void AssertFrame(StandInFrame f, int chn, int band, Peq p)
        {
            Assert.AreEqual(new object[] { 5, 0, 1, chn, band }, new object[] { f.Cmd, f.Err, f.Kind, f.Chn, f.Band });
            // A PEQ payload is 3 address bytes plus 14 value bytes, 17 in all, so Payload[16] is
            // its last byte and carries the bypass flag.
            Assert.AreEqual(new object[] { p.Fc, p.Gain, p.Q, p.Bypass }, new object[] { f.UInt(1), f.Float(5), f.Float(9), f.Payload[16] });
        }

        /// <summary>The graph's main curve holds band as the model does.</summary>
        void AssertGraph(int band, Peq p)
        {
            EqualizerList.Peq g = Eq.MainPeqList[band];
            Assert.AreEqual(new object[] { p.Fc, p.Gain, p.Q, p.Bypass }, new object[] { g.Fc, g.Gain, g.Q, g.Bypass });
        }

        void AssertAcks(int n)
        {
            // Waits until n acks have come in, then checks them all under the Acks lock, so any
            // ack with a nonzero error code fails the test.
            WaitFor(() => Acks.Count >= n, n + " acks expected");
            lock (Acks) Assert.IsTrue(Acks.All(a => a == 0), "every ack is 0");
        }

        /// <summary>
        /// In the mode of button, presses band 5's slider at pos: the value the mode edits lands near
        /// target on the slider, the model, the graph and the linked Out1; tm_Send sends both.
        /// </summary>
        void Slide(string button, int pos, Func<Peq, float> value, float target, float tolerance)
        {
            // The count is taken before the mode click and the press, so this call's frames start
            // at index n whatever the earlier Slide calls sent.
            int n = StandIn.FramesSince(Mark).Count;
            EqControl eqc = Eqc(5);
            Click(Find<SelectButton>(F2, button));
            MyNewTrackBar bar = Press(eqc, pos);
            Peq p = Band("Out0", 5), linked = Band("Out1", 5);
            Assert.AreEqual(target, value(p), tolerance, button);
            Assert.AreEqual(new object[] { p.Fc, p.Gain, p.Q }, new object[] { eqc.Fc, eqc.Gain, eqc.Q });
            AssertGraph(5, p);
            Assert.AreEqual(new object[] { p.Fc, p.Gain, p.Q }, new object[] { linked.Fc, linked.Gain, linked.Q });
            // A press sends the edited band twice: first for Out0 (channel 0), then for the linked
            // Out1 (channel 1).
            AssertFrame(Frames(n + 2)[n], 0, 5, p);
            AssertFrame(Frames(n + 2)[n + 1], 1, 5, p);
            Mouse(bar, "OnMouseUp", 0, 0);
            // The release sends the pair once more; waiting for all four frames keeps them out of
            // the next call's starting count.
            Frames(n + 4);
        }

        [Test]
        public void SliderSetsTheBandInEachModeOnModelGraphDeviceAndLinkedChannel()
        {
            Click(Find<SelectButton>(F3, "btn_Out0_Out1"));
            // Slider positions: Gain in 0.1 dB, Fc as log10(Hz) * 100000, Q as log10(Q) * 1000.
            Slide("btn_dB", 60, p => p.Gain, 6f, 0.5f);
            Slide("btn_Freq", 300000, p => p.Fc, 1000f, 100f);
            Slide("btn_Qvalue", 301, p => p.Q, 2f, 0.2f);
            // Both the Freq slide and the Q slide ran after the gain was set, and the gain is
            // still 6 dB.
            Assert.AreEqual(6f, Band("Out0", 5).Gain, 0.5f, "each mode edits only its value");
            // Three slides of four frames each (two on press, two on release) give 12 acks.
            AssertAcks(12);
        }

        [Test]
        public void ADragSendsOnceWhenItRestsAndReleaseSendsAtOnceCancellingThePendingSend()
        {
            EqControl eqc = Eqc(9);
            // Position 30 is 3 dB; the moves to 50 and 70 end near 7 dB.
            MyNewTrackBar bar = Press(eqc, 30);
            foreach (int pos in new[] { 50, 70 })
            {
                Mouse(bar, "OnMouseMove", bar.Width / 2, (int)Math.Round((float)Call(bar, "PosOf", pos)));
            }
            Assert.AreEqual(7f, eqc.Gain, 0.5f);
            AssertFrame(Frames(1)[0], 0, 9, Band("Out0", 9));
            // Pumps messages for 400 ms with no exit condition, giving any delayed send time to
            // fire.
            Pump(() => false, 400);
            Assert.AreEqual(1, StandIn.FramesSince(Mark).Count, "one frame for the whole drag");
            Mouse(bar, "OnMouseUp", 0, 0);
            Frames(2);
            // A press and an immediate release: the release sends, the pending timer does not.
            bar = Press(eqc, -80);
            Mouse(bar, "OnMouseUp", 0, 0);
            AssertFrame(Frames(3)[2], 0, 9, Band("Out0", 9));
            Assert.AreEqual(-8f, Band("Out0", 9).Gain, 0.5f);
            Pump(() => false, 400);
            // Frame one came from the drag, frame two from its release and frame three from this
            // release, so the pending send never fired.
            Assert.AreEqual(3, StandIn.FramesSince(Mark).Count);
        }

        [Test]
        public void TypedValuesAreClampedToTheRangeOfTheMode()
        {
            EqControl eqc = Eqc(8);
            // 30 dB is beyond the gain range and is stored as 15 dB; in Freq mode 5 Hz is raised
            // to the 20 Hz floor.
            TypeIn(eqc, "30");
            Assert.AreEqual(15f, Band("Out0", 8).Gain);
            AssertFrame(Frames(1)[0], 0, 8, Band("Out0", 8));
            Click(Find<SelectButton>(F2, "btn_Freq"));
            TypeIn(eqc, "5");
            Assert.AreEqual(20u, Band("Out0", 8).Fc);
            Assert.AreEqual(20u, eqc.Fc);
            AssertFrame(Frames(2)[1], 0, 8, Band("Out0", 8));
            AssertGraph(8, Band("Out0", 8));
        }

        [Test]
        public void DraggingAHandleOnTheGraphMovesOnlyThatBandWithinTheGainRangeAndSendsOnRelease()
        {
            EqControl eqc = Eqc(10);
            // A press away from every handle grabs nothing.
            GraphMouse("OnMouseDown", At(200, 9));
            GraphMouse("OnMouseMove", At(400, 6));
            GraphMouse("OnMouseUp", At(400, 6));
            Assert.IsTrue(Enumerable.Range(0, 31).All(i => Band("Out0", i).Gain == 0));
            // The handle under 200 Hz at 0 dB is band 10's: the graph makes it current and marks
            // its slider active.
            GraphMouse("OnMouseDown", At(200, 0));
            Assert.AreEqual(10, Eq.CurrEqIndex);
            Assert.IsTrue(eqc.Activity);
            // Above the table the band stops at the gain range (15 dB), below the axis top (18 dB).
            GraphMouse("OnMouseMove", new Point(At(200, 0).X, 0));
            Assert.AreEqual(15f, Band("Out0", 10).Gain);
            GraphMouse("OnMouseMove", At(400, 6));
            Peq p = Band("Out0", 10);
            // The pixel round trip loses some precision, so 400 Hz is matched within 8 Hz and 6 dB
            // within 0.3 dB.
            Assert.AreEqual(400f, p.Fc, 8f);
            Assert.AreEqual(6f, p.Gain, 0.3f);
            Assert.AreEqual(new object[] { p.Fc, p.Gain }, new object[] { eqc.Fc, eqc.Gain });
            AssertGraph(10, p);
            // The neighbouring band is left at 0 dB.
            Assert.AreEqual(0f, Band("Out0", 11).Gain);
            // One frame goes out during the move and a second one on release.
            AssertFrame(Frames(1)[0], 0, 10, p);
            GraphMouse("OnMouseUp", At(400, 6));
            AssertFrame(Frames(2)[1], 0, 10, p);
            AssertAcks(2);
        }

        [Test]
        public void APressGrabsTheHandleDrawnOnTop()
        {
            // Out0's low-pass is bypassed at 20 kHz, so its handle lies under band 30's at 0 dB.
            Point p = At(20000, 0);
            GraphMouse("OnMouseDown", p);
            // The handle is dragged straight down to -6 dB; band 30 takes the change, and the
            // low-pass stays at 20 kHz.
            GraphMouse("OnMouseMove", new Point(p.X, At(20000, -6).Y));
            GraphMouse("OnMouseUp", new Point(p.X, At(20000, -6).Y));
            Assert.AreEqual(-6f, Band("Out0", 30).Gain, 0.3f);
            Assert.AreEqual(20000u, Dev.LpfList["Out0"].Hlpf.Fc);
        }

        [Test]
        public void BandBypassAndBypassAllReachModelGraphAndDevice()
        {
            EqControl eqc = Eqc(7);
            SelectButton bypass = Find<SelectButton>(F2, "btn_Bypass");
            // The band's first SelectButton is its bypass toggle.
            Click(eqc.Controls.OfType<SelectButton>().First());
            Assert.AreEqual(1, Band("Out0", 7).Bypass);
            AssertGraph(7, Band("Out0", 7));
            AssertFrame(Frames(1)[0], 0, 7, Band("Out0", 7));
            Assert.IsFalse(bypass.Selected);
            Click(bypass);
            Assert.IsTrue(bypass.Selected);
            Assert.IsTrue(Eq.AllByPass);
            Assert.IsTrue(Enumerable.Range(0, 31).All(i => Band("Out0", i).Bypass == 1 && Eqc(i).Bypass == 1 && Eq.MainPeqList[i].Bypass == 1));
            // 32 frames: the single band bypass first, then all 31 bands in order 0 to 30, each on
            // channel 0 with the bypass byte set.
            List<StandInFrame> f = Frames(32);
            Assert.AreEqual(Enumerable.Range(0, 31).ToArray(), f.Skip(1).Select(x => x.Band).ToArray());
            Assert.IsTrue(f.All(x => x.Err == 0 && x.Chn == 0 && x.Payload[16] == 1));
        }

        [Test]
        public void BypassLightsOnlyWhenEveryBandIsBypassed()
        {
            SelectButton bypass = Find<SelectButton>(F2, "btn_Bypass");
            SelectButton band2 = Eqc(2).Controls.OfType<SelectButton>().First();
            Click(bypass);
            // After bypass-all, band 2 is switched back on, so one band is active.
            Click(band2);
            Assert.IsFalse(bypass.Selected, "one band active");
            Assert.IsFalse(Eq.AllByPass);
            // Unlit, it bypasses every band, the active one too.
            Click(bypass);
            Assert.IsTrue(bypass.Selected);
            Assert.AreEqual(1, Band("Out0", 2).Bypass);
            // Two clicks switch band 2 off and on again, leaving every band bypassed, and the lit
            // state comes back.
            Click(band2);
            Click(band2);
            Assert.IsTrue(bypass.Selected, "all bypassed again");
        }

        /// <summary>Pixels of the graph, as it paints itself, near colour c.</summary>
        int Pixels(Color c)
        {
            using (Bitmap b = new Bitmap(Eq.Width, Eq.Height))
            {
                Eq.DrawToBitmap(b, new Rectangle(0, 0, b.Width, b.Height));
                int n = 0;
                for (int x = 0; x < b.Width; x++)
                    for (int y = 0; y < b.Height; y++)
                    {
                        Color p = b.GetPixel(x, y);
                        // A pixel counts when the summed RGB distance from c is under 120 (of at
                        // most 765), so blended edge pixels of a curve still count.
                        if (Math.Abs(p.R - c.R) + Math.Abs(p.G - c.G) + Math.Abs(p.B - c.B) < 120) n++;
                    }
                return n;
            }
        }

        [Test]
        public void SelectingOut3OverlaysItAndClearRemovesIt()
        {
            Color red = Eq.ColorList[3];
            // Before the overlay, nothing on the graph is drawn in Out3's colour.
            Assert.AreEqual(0, Pixels(red));
            // A 3 dB band gives Out3 a curve that differs from the flat main curve.
            Band("Out3", 4).Gain = 3f;
            SelectButton out3 = Find<SelectButton>(F2, "Out3");
            Click(out3);
            Assert.IsTrue(out3.Selected);
            // Overlays are keyed by channel index, 3 for Out3, and hold that channel's bands and
            // its two filters.
            Assert.AreEqual(new[] { 3 }, Eq.PeqList.Keys.ToArray());
            Assert.AreEqual(new[] { 3 }, Eq.HLpList.Keys.ToArray());
            Assert.AreEqual(3f, Eq.PeqList[3][4].Gain);
            // Entry 0 is the high-pass at 500 Hz and entry 1 the low-pass at 4000 Hz, with type
            // code 0x02.
            Assert.AreEqual(new object[] { 500f, 4000f, (byte)0x02 }, new object[] { Eq.HLpList[3][0].Fc, Eq.HLpList[3][1].Fc, Eq.HLpList[3][0].Code });
            Assert.AreEqual(0f, Eq.MainPeqList[4].Gain, "Out0 stays the main curve");
            Assert.Greater(Pixels(red), 300, "Out3's curve is drawn in its colour");
            // Clear empties both overlay maps, unlights Out3 and leaves only Out0 selected.
            Click(Find<MyImageButton>(F2, "btn_Clear"));
            Assert.IsEmpty(Eq.PeqList);
            Assert.IsEmpty(Eq.HLpList);
            Assert.IsFalse(out3.Selected);
            Assert.IsTrue(Find<SelectButton>(F2, "Out0").Selected);
            Assert.AreEqual(0, Pixels(red));
        }

        [Test]
        public void TheCurrentChannelIsNeverAnOverlay()
        {
            SelectButton out0 = Find<SelectButton>(F2, "Out0");
            // Out0 is the current channel, so the click neither deselects it nor adds it as an
            // overlay.
            Click(out0);
            Assert.IsTrue(out0.Selected, "the current channel cannot be deselected");
            Assert.IsEmpty(Eq.PeqList);
            Band("Out3", 4).Gain = 3f;
            Click(Find<SelectButton>(F2, "Out3"));
            // Out3 is picked as the overlay, then made the current channel on the main form, and
            // it is dropped from the overlays.
            Mouse(Find<ChControl>(Main, "Out3"), "OnMouseDown", 5, 5);
            Assert.AreEqual(3f, Eq.MainPeqList[4].Gain, "Out3 is the main curve");
            Assert.IsEmpty(Eq.PeqList);
        }

        [Test]
        public void AnEditReachesTheOverlayOfTheLinkedChannel()
        {
            Click(Find<SelectButton>(F3, "btn_Out0_Out1"));
            Click(Find<SelectButton>(F2, "Out1"));
            // Band 6 edited on Out0 reaches linked Out1 in the model, in its overlay, and in the
            // second frame, on channel 1.
            TypeIn(Eqc(6), "4");
            Assert.AreEqual(4f, Band("Out1", 6).Gain);
            Assert.AreEqual(4f, Eq.PeqList[1][6].Gain);
            AssertFrame(Frames(2)[1], 1, 6, Band("Out1", 6));
        }
    }
}
