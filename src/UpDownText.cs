using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace AppRes
{
    /// <summary>
    /// Value box: shows Value with Places decimals and Unit. A typed number is taken on Enter or
    /// when the box loses focus; Up/Down, Left/Right, the wheel and the step buttons move the value
    /// by their increments. Values are kept within MinValue..MaxValue. Only user input raises
    /// ValueChanged.
    /// </summary>
    public class UpDownText : UserControl
    {
        private const int BtnWidth = 12;
        private readonly TextBox txt = new TextBox();
        private float _value, _min, _max = 100f;
        private int _places;
        private string _unit = "";
        private bool _showBorder = true, _showUpDown = true, _showDown, _drawImage, _readOnly;
        private Image _upImage, _upPressImage, _downImage, _downPressImage, _textImage;
        private int _pressed;           // 1 up button held, -1 down button held, 0 none

        public event EventHandler ValueChanged;

        public UpDownText()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            UpDownKeyIncrement = LeftRightKeyIncrement = MouseWheelIncrement = ButtonIncrement = 1f;
            txt.BorderStyle = BorderStyle.None;
            txt.KeyDown += new KeyEventHandler(txt_KeyDown);
            txt.Leave += delegate { Confirm(); };
            txt.MouseWheel += delegate(object s, MouseEventArgs e) { Wheel(e); };
            // Presses on the text count as presses on the box, so a host can select it.
            txt.MouseDown += delegate(object s, MouseEventArgs e)
            {
                OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, e.X + txt.Left, e.Y + txt.Top, e.Delta));
            };
            Controls.Add(txt);
            ShowValue();
        }

        #region 属性
        /// <summary>Current value; setting it by code clamps it and raises nothing.</summary>
        public float Value { get { return _value; } set { _value = Clamp(value); ShowValue(); } }

        public float MinValue { get { return _min; } set { _min = value; Value = _value; } }

        public float MaxValue { get { return _max; } set { _max = value; Value = _value; } }

        /// <summary>Decimals shown.</summary>
        public int Places { get { return _places; } set { _places = Math.Max(0, value); ShowValue(); } }

        /// <summary>Unit text shown after the number.</summary>
        public string Unit { get { return _unit; } set { _unit = value ?? ""; ShowValue(); } }

        public float UpDownKeyIncrement { get; set; }

        public float LeftRightKeyIncrement { get; set; }

        public float MouseWheelIncrement { get; set; }

        /// <summary>Step of the up and down buttons.</summary>
        public float ButtonIncrement { get; set; }

        /// <summary>True blocks every user change: typing, keys, wheel and buttons.</summary>
        public bool ReadOnly { get { return _readOnly; } set { _readOnly = value; txt.ReadOnly = value; } }

        public HorizontalAlignment TextAlign { get { return txt.TextAlign; } set { txt.TextAlign = value; } }

        public Color TextBoxBackColor { get { return txt.BackColor; } set { txt.BackColor = value; Invalidate(); } }

        public string[] Lines { get { return txt.Lines; } set { txt.Lines = value; } }

        /// <summary>Draws a one-pixel frame in ForeColor around the box.</summary>
        public bool ShowBorder { get { return _showBorder; } set { _showBorder = value; PerformLayout(); Invalidate(); } }

        /// <summary>Shows the up and down buttons at the right.</summary>
        public bool ShowUpDown { get { return _showUpDown; } set { _showUpDown = value; PerformLayout(); Invalidate(); } }

        /// <summary>Shows the down button even when ShowUpDown is false.</summary>
        public bool ShowDownButton { get { return _showDown; } set { _showDown = value; PerformLayout(); Invalidate(); } }

        /// <summary>Draws TextImage behind the text area instead of TextBoxBackColor.</summary>
        public bool DrawImage { get { return _drawImage; } set { _drawImage = value; Invalidate(); } }

        public Image TextImage { get { return _textImage; } set { _textImage = value; Invalidate(); } }

        public Image UpImage { get { return _upImage; } set { _upImage = value; Invalidate(); } }

        public Image UpPressImage { get { return _upPressImage; } set { _upPressImage = value; Invalidate(); } }

        public Image DownImage { get { return _downImage; } set { _downImage = value; Invalidate(); } }

        public Image DownPressImage { get { return _downPressImage; } set { _downPressImage = value; Invalidate(); } }
        #endregion

        #region 数值
        private float Clamp(float v)
        {
            return Math.Max(_min, Math.Min(_max, v));
        }

        private void ShowValue()
        {
            txt.Text = _value.ToString("F" + _places, CultureInfo.InvariantCulture) + _unit;
            txt.Modified = false;
        }

        /// <summary>Sets a user value: clamped, shown, and ValueChanged raised when it differs.</summary>
        private void SetByUser(float v)
        {
            float old = _value;
            Value = v;
            if (_value != old && ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }

        /// <summary>Moves the value by delta as user input.</summary>
        internal void Step(float delta)
        {
            if (!_readOnly && delta != 0) SetByUser(_value + delta);
        }

        /// <summary>Steps for an arrow key; false for any other key.</summary>
        internal bool StepKey(Keys key)
        {
            switch (key)
            {
                case Keys.Up: Step(UpDownKeyIncrement); return true;
                case Keys.Down: Step(-UpDownKeyIncrement); return true;
                case Keys.Right: Step(LeftRightKeyIncrement); return true;
                case Keys.Left: Step(-LeftRightKeyIncrement); return true;
            }
            return false;
        }

        /// <summary>
        /// Takes the typed number (the unit may be left in); text that is no number is replaced
        /// by the current value. Unedited text changes nothing.
        /// </summary>
        private void Confirm()
        {
            if (!txt.Modified) return;
            string s = txt.Text.Trim();
            if (_unit.Length > 0 && s.EndsWith(_unit, StringComparison.OrdinalIgnoreCase))
                s = s.Substring(0, s.Length - _unit.Length);
            double v;
            if (!_readOnly && double.TryParse(s.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                SetByUser((float)Math.Round(v, Math.Min(_places, 15), MidpointRounding.AwayFromZero));
            ShowValue();
        }

        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) Confirm();
            else if (e.KeyCode == Keys.Escape) ShowValue();
            else if (!StepKey(e.KeyData)) return;
            e.Handled = e.SuppressKeyPress = true;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Mono passes a notch for the focused text box to its parents first; the text box's
            // own handler takes it.
            if (!txt.Focused) Wheel(e);
        }

        /// <summary>One wheel notch: steps, raises MouseWheel once and stops it going further.</summary>
        private void Wheel(MouseEventArgs e)
        {
            HandledMouseEventArgs h = e as HandledMouseEventArgs;
            if (h != null) h.Handled = true;
            Step(Math.Sign(e.Delta) * MouseWheelIncrement);
            base.OnMouseWheel(e);
        }
        #endregion

        #region 绘制与按钮
        /// <summary>Up button rectangle; empty when hidden.</summary>
        private Rectangle UpRect
        {
            get { return _showUpDown ? new Rectangle(Width - BtnWidth, 0, BtnWidth, Height / 2) : Rectangle.Empty; }
        }

        private Rectangle DownRect
        {
            get
            {
                if (_showUpDown) return new Rectangle(Width - BtnWidth, Height / 2, BtnWidth, Height - Height / 2);
                return _showDown ? new Rectangle(Width - BtnWidth, 0, BtnWidth, Height) : Rectangle.Empty;
            }
        }

        private Rectangle TextArea
        {
            get { return new Rectangle(0, 0, (_showUpDown || _showDown) ? Width - BtnWidth : Width, Height); }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            Rectangle r = TextArea;
            int pad = _showBorder ? 2 : 1;
            txt.SetBounds(r.X + pad, Math.Max(0, (r.Height - txt.Height) / 2), Math.Max(1, r.Width - 2 * pad), txt.Height);
        }

        protected override void OnTabStopChanged(EventArgs e)
        {
            base.OnTabStopChanged(e);
            txt.TabStop = TabStop;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            txt.Font = Font;
            PerformLayout();
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            txt.ForeColor = ForeColor;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle r = TextArea;
            if (_drawImage && _textImage != null) g.DrawImage(_textImage, r);
            else using (SolidBrush b = new SolidBrush(txt.BackColor)) g.FillRectangle(b, r);
            DrawButton(g, UpRect, _pressed == 1 ? _upPressImage : _upImage, true, _pressed == 1);
            DrawButton(g, DownRect, _pressed == -1 ? _downPressImage : _downImage, false, _pressed == -1);
            if (_showBorder)
                using (Pen p = new Pen(ForeColor)) g.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
        }

        /// <summary>
        /// Draws a step button from its image, or a grey box with a triangle when it has none.
        /// </summary>
        private void DrawButton(Graphics g, Rectangle r, Image img, bool up, bool pressed)
        {
            if (r.IsEmpty) return;
            if (img != null) { g.DrawImage(img, r); return; }
            using (SolidBrush b = new SolidBrush(pressed ? Color.FromArgb(24, 130, 198) : Color.FromArgb(70, 70, 70)))
                g.FillRectangle(b, r);
            int cx = r.X + r.Width / 2, cy = r.Y + r.Height / 2, s = Math.Min(r.Width, r.Height) / 3;
            Point[] tri = up ? new Point[] { new Point(cx - s, cy + s / 2), new Point(cx + s, cy + s / 2), new Point(cx, cy - s / 2) }
                             : new Point[] { new Point(cx - s, cy - s / 2), new Point(cx + s, cy - s / 2), new Point(cx, cy + s / 2) };
            using (SolidBrush b = new SolidBrush(ForeColor)) g.FillPolygon(b, tri);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _pressed = UpRect.Contains(e.Location) ? 1 : DownRect.Contains(e.Location) ? -1 : 0;
            if (_pressed != 0)
            {
                Step(_pressed * ButtonIncrement);
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _pressed = 0;
            Invalidate();
            base.OnMouseUp(e);
        }
        #endregion
    }
}
