using System;
using System.Drawing;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// Drawn slider, vertical (Maximum at the top) or horizontal (Maximum at the right). Dragging the
    /// thumb, clicking the track, a double click (with DoubleClickDefault) and the wheel move Value and
    /// raise Scroll; setting Value in code raises nothing.
    /// </summary>
    public class MyNewTrackBar : Control
    {
        /// <summary>
        /// Width across the groove, in pixels.
        /// </summary>
        private const float Groove = 4F;

        private int _min = 0, _max = 100, _value = 0;
        private Orientation _orientation = Orientation.Horizontal;
        private Size _trackerSize = new Size(14, 15);
        private int _indentWidth, _indentHeight, _smallTickWidth = 4, _tickMultiple;
        private bool _activity, _hideTrackLine, _trackerImage = true, _hover, _drag;
        private float _grab;
        private Image _normal, _hoverImage, _pressed, _activityImage, _disabledImage;
        private Color _trackBarColor = Color.FromArgb(128, 128, 255), _trackBorder = Color.FromArgb(39, 52, 68),
            _trackInnerBorder = Color.Silver, _trackLineColor = Color.FromArgb(39, 52, 68),
            _trackerColor = Color.FromArgb(24, 130, 198), _borderColor = SystemColors.ActiveBorder,
            _tickColor = Color.Gray;

        /// <summary>
        /// Raised when the user moves the slider.
        /// </summary>
        public event EventHandler Scroll;

        public MyNewTrackBar()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        #region Properties
        public int Minimum
        {
            get { return _min; }
            set { _min = value; if (_max < _min) _max = _min; Value = _value; }
        }

        public int Maximum
        {
            get { return _max; }
            set { _max = value; if (_min > _max) _min = _max; Value = _value; }
        }

        /// <summary>
        /// Position, clamped to Minimum..Maximum.
        /// </summary>
        public int Value
        {
            get { return _value; }
            set { _value = Math.Max(_min, Math.Min(_max, value)); Invalidate(); }
        }

        public Orientation Orientation
        {
            get { return _orientation; }
            set { _orientation = value; Invalidate(); }
        }

        /// <summary>
        /// Value a double click returns to when DoubleClickDefault is set.
        /// </summary>
        public int DefaultValue { get; set; }

        public bool DoubleClickDefault { get; set; }

        /// <summary>
        /// Active (focused) look: ActivityImage or a lighter thumb.
        /// </summary>
        public bool Activity
        {
            get { return _activity; }
            set { _activity = value; Invalidate(); }
        }

        /// <summary>
        /// Size of the thumb.
        /// </summary>
        public Size TrackerSize
        {
            get { return _trackerSize; }
            set { _trackerSize = value; Invalidate(); }
        }

        /// <summary>
        /// Whether the thumb is drawn with the state images (when they are not null).
        /// </summary>
        public bool TrackerImage
        {
            get { return _trackerImage; }
            set { _trackerImage = value; Invalidate(); }
        }

        public Image NormalImage
        {
            get { return _normal; }
            set { _normal = value; Invalidate(); }
        }

        public Image HoverImage
        {
            get { return _hoverImage; }
            set { _hoverImage = value; Invalidate(); }
        }

        public Image pressedImage
        {
            get { return _pressed; }
            set { _pressed = value; Invalidate(); }
        }

        public Image ActivityImage
        {
            get { return _activityImage; }
            set { _activityImage = value; Invalidate(); }
        }

        /// <summary>
        /// Thumb image while the control is disabled.
        /// </summary>
        public Image EnableImage
        {
            get { return _disabledImage; }
            set { _disabledImage = value; Invalidate(); }
        }

        /// <summary>
        /// Fill of the groove between Minimum and Value.
        /// </summary>
        public Color TrackBarColor
        {
            get { return _trackBarColor; }
            set { _trackBarColor = value; Invalidate(); }
        }

        /// <summary>
        /// Outer edge of the groove.
        /// </summary>
        public Color TrackBorder
        {
            get { return _trackBorder; }
            set { _trackBorder = value; Invalidate(); }
        }

        /// <summary>
        /// Inner edge of the groove.
        /// </summary>
        public Color TrackInnerBorder
        {
            get { return _trackInnerBorder; }
            set { _trackInnerBorder = value; Invalidate(); }
        }

        /// <summary>
        /// Line along the middle of the groove, unless HideTrackLine.
        /// </summary>
        public Color TrackLineColor
        {
            get { return _trackLineColor; }
            set { _trackLineColor = value; Invalidate(); }
        }

        public bool HideTrackLine
        {
            get { return _hideTrackLine; }
            set { _hideTrackLine = value; Invalidate(); }
        }

        /// <summary>
        /// Fill of a thumb drawn without an image.
        /// </summary>
        public Color TrackerColor
        {
            get { return _trackerColor; }
            set { _trackerColor = value; Invalidate(); }
        }

        /// <summary>
        /// Outline of a thumb drawn without an image.
        /// </summary>
        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; Invalidate(); }
        }

        public Color TickColor
        {
            get { return _tickColor; }
            set { _tickColor = value; Invalidate(); }
        }

        /// <summary>
        /// Length of the tick marks beside the groove.
        /// </summary>
        public int SmallTickWidth
        {
            get { return _smallTickWidth; }
            set { _smallTickWidth = value; Invalidate(); }
        }

        /// <summary>
        /// Value step between tick marks; 0 draws none, nor do ticks closer than 3 pixels.
        /// </summary>
        public int TickMultiple
        {
            get { return _tickMultiple; }
            set { _tickMultiple = value; Invalidate(); }
        }

        /// <summary>
        /// Left and right margin of the track area.
        /// </summary>
        public int IndentWidth
        {
            get { return _indentWidth; }
            set { _indentWidth = value; Invalidate(); }
        }

        /// <summary>
        /// Top and bottom margin of the track area.
        /// </summary>
        public int IndentHeight
        {
            get { return _indentHeight; }
            set { _indentHeight = value; Invalidate(); }
        }
        #endregion

        #region Geometry
        private bool Vertical
        {
            get { return _orientation == Orientation.Vertical; }
        }

        private RectangleF Area
        {
            get
            {
                Rectangle r = ClientRectangle;
                r.Inflate(-_indentWidth, -_indentHeight);
                return r;
            }
        }

        /// <summary>
        /// Pixel (along the track) of the thumb centre at Minimum (a) and at Maximum (b).
        /// </summary>
        private void Span(out float a, out float b)
        {
            RectangleF r = Area;
            if (Vertical)
            {
                a = r.Bottom - _trackerSize.Height / 2F;
                b = r.Top + _trackerSize.Height / 2F;
            }
            else
            {
                a = r.Left + _trackerSize.Width / 2F;
                b = r.Right - _trackerSize.Width / 2F;
            }
        }

        /// <summary>
        /// Pixel along the track of value v.
        /// </summary>
        internal float PosOf(int v)
        {
            float a, b;
            Span(out a, out b);
            return _max == _min ? a : a + (float)((b - a) * ((double)v - _min) / ((double)_max - _min));
        }

        /// <summary>
        /// Value at pixel p along the track, clamped.
        /// </summary>
        private int ValueAt(float p)
        {
            float a, b;
            Span(out a, out b);
            if (a == b) return _min;
            double v = _min + (p - a) / (b - a) * ((double)_max - _min);
            return (int)Math.Round(Math.Max(_min, Math.Min(_max, v)));
        }

        private RectangleF Thumb
        {
            get
            {
                float p = PosOf(_value);
                RectangleF r = Area;
                float w = _trackerSize.Width, h = _trackerSize.Height;
                return Vertical ? new RectangleF(r.Left + (r.Width - w) / 2, p - h / 2, w, h)
                    : new RectangleF(p - w / 2, r.Top + (r.Height - h) / 2, w, h);
            }
        }
        #endregion

        #region Mouse
        /// <summary>
        /// A user move: sets Value and raises Scroll when it changed.
        /// </summary>
        private void Scrolled(int v)
        {
            v = Math.Max(_min, Math.Min(_max, v));
            if (v == _value) return;
            Value = v;
            if (Scroll != null) Scroll(this, EventArgs.Empty);
        }

        private float Along(Point p)
        {
            return Vertical ? p.Y : p.X;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The thumb keeps the point it was grabbed by; a click on the track jumps it there.
                _drag = true;
                _grab = Thumb.Contains(e.Location) ? Along(e.Location) - PosOf(_value) : 0;
                if (_grab == 0) Scrolled(ValueAt(Along(e.Location)));
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_drag)
                Scrolled(ValueAt(Along(e.Location) - _grab));
            else if (_hover != Thumb.Contains(e.Location))
            {
                _hover = !_hover;
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _drag = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hover = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            if (DoubleClickDefault) Scrolled(DefaultValue);
            base.OnDoubleClick(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // The host's MouseWheel handler may step Value itself; if it did not, one notch moves 1%.
            int before = _value;
            base.OnMouseWheel(e);
            if (_value == before) Scrolled(_value + Math.Sign(e.Delta) * Math.Max(1, (_max - _min) / 100));
        }
        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            RectangleF r = Area;
            float a, b, p = PosOf(_value);
            Span(out a, out b);
            float mid = Vertical ? r.Left + r.Width / 2 : r.Top + r.Height / 2;
            // Groove from the Minimum end to the Maximum end, filled up to the thumb.
            RectangleF groove = Vertical ? new RectangleF(mid - Groove / 2, b, Groove, a - b)
                : new RectangleF(a, mid - Groove / 2, b - a, Groove);
            RectangleF fill = Vertical ? new RectangleF(groove.X, p, Groove + 1, a - p)
                : new RectangleF(a, groove.Y, p - a, Groove + 1);
            using (Pen pen = new Pen(_trackBorder)) g.DrawRectangle(pen, groove.X, groove.Y, groove.Width, groove.Height);
            using (Pen pen = new Pen(_trackInnerBorder))
                g.DrawRectangle(pen, groove.X + 1, groove.Y + 1, groove.Width - 2, groove.Height - 2);
            if (!_hideTrackLine)
                using (Pen pen = new Pen(_trackLineColor))
                    if (Vertical) g.DrawLine(pen, mid, b, mid, a); else g.DrawLine(pen, a, mid, b, mid);
            // The fill covers the groove's edges and line, so the colour shows across its whole width.
            using (Brush br = new SolidBrush(_trackBarColor)) g.FillRectangle(br, fill);
            if (_tickMultiple > 0 && _max > _min && Math.Abs(PosOf(_min + _tickMultiple) - a) >= 3)
                using (Pen pen = new Pen(_tickColor))
                    for (long v = _min; v <= _max; v += _tickMultiple)
                    {
                        float t = PosOf((int)v), s = Groove / 2 + 2, l = s + _smallTickWidth;
                        if (Vertical) { g.DrawLine(pen, mid - l, t, mid - s, t); g.DrawLine(pen, mid + s, t, mid + l, t); }
                        else { g.DrawLine(pen, t, mid - l, t, mid - s); g.DrawLine(pen, t, mid + s, t, mid + l); }
                    }
            RectangleF th = Thumb;
            Image img = null;
            if (_trackerImage)
                img = (!Enabled ? _disabledImage : _drag ? _pressed : _hover ? _hoverImage
                    : _activity ? _activityImage : null) ?? _normal;
            if (img != null)
            {
                g.DrawImage(img, th);
                return;
            }
            Color c = !Enabled ? SystemColors.GrayText : _activity || _drag ? ControlPaint.Light(_trackerColor) : _trackerColor;
            using (Brush br = new SolidBrush(c)) g.FillRectangle(br, th);
            using (Pen pen = new Pen(_borderColor)) g.DrawRectangle(pen, th.X, th.Y, th.Width - 1, th.Height - 1);
        }
    }
}
