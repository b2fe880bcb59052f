/*
 * Checks a vertical MyNewTrackBar through a subclass that calls its protected mouse handlers at
 * the bar's horizontal centre. A drag that starts on the thumb, found with PosOf, changes Value
 * and raises Scroll. Setting Value in code is clamped to the range and raises no Scroll.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NUnit.Framework;

namespace AppControl.Tests
{
    [TestFixture]
    public class MyNewTrackBarTests
    {
        private class MouseBar : MyNewTrackBar
        {
            public void Mouse(string what, int y)
            {
                MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, Width / 2, y, 0);
                if (what == "down") OnMouseDown(e);
                else if (what == "move") OnMouseMove(e);
                else OnMouseUp(e);
            }
        }

        [Test]
        public void DraggingTheThumbRaisesScrollAndClampsWhileSettingValueDoesNot()
        {
            using (MouseBar bar = new MouseBar())
            {
                bar.Orientation = Orientation.Vertical;
                bar.Size = new Size(15, 87);
                bar.Maximum = 100;
                bar.Minimum = 0;
                bar.Value = 50;
                int scrolls = 0;
                bar.Scroll += (s, e) => scrolls++;

                // The drag starts on the thumb at value 50.
                int y = (int)Math.Round(bar.PosOf(50));
                bar.Mouse("down", y);
                bar.Mouse("move", y - 10);
                Assert.Greater(bar.Value, 50, "up is towards Maximum");
                // A y of -200 is far above the track, so the value clamps at Maximum 100.
                bar.Mouse("move", -200);
                bar.Mouse("up", -200);
                Assert.AreEqual(100, bar.Value);
                // Each move raises one Scroll, and the release adds none.
                Assert.AreEqual(2, scrolls);

                // 500 is clamped to Maximum, and neither assignment raises Scroll.
                bar.Value = 500;
                Assert.AreEqual(100, bar.Value);
                bar.Value = 30;
                Assert.AreEqual(2, scrolls);
            }
        }
    }
}
