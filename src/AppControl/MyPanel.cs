using System;
using System.Drawing;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// Panel that draws the border chosen by Border3DStyle and lets the mouse wheel scroll it or not.
    /// </summary>
    public class MyPanel : Panel
    {
        /// <summary>
        /// Border a MyPanel draws.
        /// </summary>
        public enum BorderMode
        {
            None,
            FixedSingle,
            Etched,
            Bottom
        }

        private BorderMode _border = BorderMode.None;
        private Color _borderColor = Color.FromArgb(180, 180, 180);
        private float _borderWidth = 1F;

        public MyPanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            MouseWheelScroll = true;
        }

        /// <summary>
        /// Border drawn: none, a rectangle, an etched 3D frame or a bottom line.
        /// </summary>
        public BorderMode Border3DStyle
        {
            get { return _border; }
            set { _border = value; Invalidate(); }
        }

        /// <summary>
        /// Colour of the FixedSingle and Bottom borders.
        /// </summary>
        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; Invalidate(); }
        }

        /// <summary>
        /// Pen width of the FixedSingle and Bottom borders; below 1 draws a one-pixel line.
        /// </summary>
        public float BorderWith
        {
            get { return _borderWidth; }
            set { _borderWidth = value; Invalidate(); }
        }

        /// <summary>
        /// Whether the mouse wheel scrolls the panel; when false the wheel is swallowed.
        /// </summary>
        public bool MouseWheelScroll { get; set; }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (MouseWheelScroll)
            {
                base.OnMouseWheel(e);
                return;
            }
            HandledMouseEventArgs h = e as HandledMouseEventArgs;
            if (h != null) h.Handled = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_border == BorderMode.None) return;
            if (_border == BorderMode.Etched)
            {
                ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, System.Windows.Forms.Border3DStyle.Etched);
                return;
            }
            float w = Math.Max(1F, _borderWidth);
            using (Pen p = new Pen(_borderColor, w))
            {
                if (_border == BorderMode.Bottom)
                    e.Graphics.DrawLine(p, 0, Height - w / 2, Width, Height - w / 2);
                else
                    e.Graphics.DrawRectangle(p, w / 2, w / 2, Width - w, Height - w);
            }
        }
    }
}
