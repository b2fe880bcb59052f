using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace AppRes
{
    /// <summary>
    /// Value box: shows Value with Places decimals and Unit. A typed number is taken on Enter or
    /// when the box loses focus; Up/Down, Left/Right and the wheel move the value by their
    /// increments. Values are kept within MinValue..MaxValue. Only user input raises
    /// ValueChanged.
    /// </summary>
    public class UpDownText : UserControl
    {
        private readonly TextBox txt = new TextBox();
        private float _value, _min, _max = 100f;
        private int _places;
        private string _unit = "";
        private bool _showBorder = true, _drawImage, _readOnly;
        private Image _textImage;

        public event EventHandler ValueChanged;

        public UpDownText()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            UpDownKeyIncrement = LeftRightKeyIncrement = MouseWheelIncrement = 1f;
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

        /// <summary>True blocks every user change: typing, keys and wheel.</summary>
        public bool ReadOnly { get { return _readOnly; } set { _readOnly = value; txt.ReadOnly = value; } }

        public HorizontalAlignment TextAlign { get { return txt.TextAlign; } set { txt.TextAlign = value; } }

        public Color TextBoxBackColor { get { return txt.BackColor; } set { txt.BackColor = value; Invalidate(); } }

        public string[] Lines { get { return txt.Lines; } set { txt.Lines = value; } }

        /// <summary>Draws a one-pixel frame in ForeColor around the box.</summary>
        public bool ShowBorder { get { return _showBorder; } set { _showBorder = value; PerformLayout(); Invalidate(); } }

        /// <summary>
        /// Kept for the designer, which sets them all false: the box has no step buttons and
        /// their images are not drawn.
        /// </summary>
        public bool ShowUpDown { get; set; }
        public bool ShowDownButton { get; set; }
        public float ButtonIncrement { get; set; }
        public Image UpImage { get; set; }
        public Image UpPressImage { get; set; }
        public Image DownImage { get; set; }
        public Image DownPressImage { get; set; }

        /// <summary>Draws TextImage behind the text area instead of TextBoxBackColor.</summary>
        public bool DrawImage { get { return _drawImage; } set { _drawImage = value; Invalidate(); } }

        public Image TextImage { get { return _textImage; } set { _textImage = value; Invalidate(); } }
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

        #region 绘制
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            Rectangle r = ClientRectangle;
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
            Rectangle r = ClientRectangle;
            if (_drawImage && _textImage != null) g.DrawImage(_textImage, r);
            else using (SolidBrush b = new SolidBrush(txt.BackColor)) g.FillRectangle(b, r);
            if (_showBorder)
                using (Pen p = new Pen(ForeColor)) g.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
        }
        #endregion
    }
}
