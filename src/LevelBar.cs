using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AppRes;
using AppControl;

namespace AppClient
{
    /// <summary>
    /// Level slider built like HlpControl: title (when TextEnable), value box, slider with ticks,
    /// and the mute (or phase) button below. Edits Value within MinValue..MaxValue with Places
    /// decimals; setting Value or MuteValue by code raises nothing.
    /// </summary>
    public class LevelBar : PictureBox
    {
        #region 变量
        private readonly SelectButton btnMute = new SelectButton();
        private readonly MyNewTrackBar tBar = new MyNewTrackBar();
        private readonly UpDownText upText = new UpDownText();
        private bool _textEnable = true;
        private Font _titleFont;
        private int _tickFrequency = 5, _smallTickFrequency = 2, _tickLargeStep = 1;
        #endregion

        #region 事件
        /// <summary>Raised when the user changes Value.</summary>
        public event EventHandler ValueChanged;

        /// <summary>Raised when the mouse is released on the slider.</summary>
        public event MouseEventHandler BarMouseUp;

        /// <summary>Raised when the user toggles the mute button (MuteValue is already changed).</summary>
        public event EventHandler MuteButtonClick;
        #endregion

        public LevelBar()
        {
            SetStyle(ControlStyles.Selectable, true);
            ForeColor = Color.White;
            _titleFont = Font;
            tBar.Orientation = Orientation.Vertical;
            tBar.BackColor = Color.Transparent;
            tBar.TabStop = false;
            tBar.Left = 12;
            upText.BackColor = Color.Transparent;
            upText.TabStop = false;
            upText.ShowBorder = false;
            upText.TextAlign = HorizontalAlignment.Center;
            upText.TextBoxBackColor = Color.FromArgb(58, 58, 58);
            upText.MinValue = -40f;
            upText.MaxValue = 0f;
            upText.Places = 1;
            btnMute.BackColor = Color.Transparent;
            btnMute.Size = new Size(28, 16);
            Controls.AddRange(new Control[] { upText, tBar, btnMute });
            UpdateRange();

            tBar.Scroll += new EventHandler(tBar_Scroll);
            tBar.MouseUp += delegate(object s, MouseEventArgs e) { if (BarMouseUp != null) BarMouseUp(this, e); };
            tBar.MouseWheel += new MouseEventHandler(tBar_MouseWheel);
            upText.ValueChanged += delegate { tBar.Value = ToPos(upText.Value); RaiseValueChanged(); };
            btnMute.Click += delegate(object s, EventArgs e) { if (MuteButtonClick != null) MuteButtonClick(this, e); };
            foreach (Control c in Controls)
            {
                c.MouseDown += new MouseEventHandler(c_MouseDown);
                c.Click += delegate(object s, EventArgs e) { OnClick(e); };
            }
            DoLayout();
        }

        #region 属性
        /// <summary>Value, clamped to MinValue..MaxValue.</summary>
        public float Value
        {
            get { return upText.Value; }
            set { upText.Value = value; tBar.Value = ToPos(upText.Value); }
        }

        public float MinValue { get { return upText.MinValue; } set { upText.MinValue = value; UpdateRange(); } }

        public float MaxValue { get { return upText.MaxValue; } set { upText.MaxValue = value; UpdateRange(); } }

        /// <summary>Decimals of Value; the slider moves in steps of one last decimal.</summary>
        public int Places { get { return upText.Places; } set { upText.Places = value; UpdateRange(); } }

        public float UpDownKeyIncrement { get { return upText.UpDownKeyIncrement; } set { upText.UpDownKeyIncrement = value; } }

        public float LeftRightKeyIncrement { get { return upText.LeftRightKeyIncrement; } set { upText.LeftRightKeyIncrement = value; } }

        public float MouseWheelIncrement { get { return upText.MouseWheelIncrement; } set { upText.MouseWheelIncrement = value; } }

        /// <summary>Step of the PageUp and PageDown keys.</summary>
        public float SmallChange { get; set; }

        /// <summary>1 while the mute button is selected; a click toggles it.</summary>
        public byte MuteValue { get { return (byte)(btnMute.Selected ? 1 : 0); } set { btnMute.Selected = value != 0; } }

        public Size MuteSize { get { return btnMute.Size; } set { btnMute.Size = value; DoLayout(); } }

        public Image NormalImage { get { return btnMute.NormalImage; } set { btnMute.NormalImage = value; } }

        public Image NormalHoverImage { get { return btnMute.NormalHoverImage; } set { btnMute.NormalHoverImage = value; } }

        public Image SelectedImage { get { return btnMute.SelectedImage; } set { btnMute.SelectedImage = value; } }

        public Image SelectHoverImage { get { return btnMute.SelectHoverImage; } set { btnMute.SelectHoverImage = value; } }

        /// <summary>Left of the slider; the mute button is centred under it.</summary>
        public int BarLeft { get { return tBar.Left; } set { tBar.Left = value; DoLayout(); } }

        /// <summary>Active look of the slider.</summary>
        public bool Activity { get { return tBar.Activity; } set { tBar.Activity = value; } }

        public Color TrackBarColor { get { return tBar.TrackBarColor; } set { tBar.TrackBarColor = value; } }

        public Size TrackerSize { get { return tBar.TrackerSize; } set { tBar.TrackerSize = value; Invalidate(); } }

        /// <summary>Title drawn at the top when TextEnable.</summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }

        public bool TextEnable { get { return _textEnable; } set { _textEnable = value; DoLayout(); } }

        public Font TilteFont { get { return _titleFont; } set { _titleFont = value; DoLayout(); } }

        public Font ValueFont { get { return upText.Font; } set { upText.Font = value; DoLayout(); } }

        /// <summary>Long-tick intervals the slider travel is divided into (0 draws no ticks).</summary>
        public int TickFrequency { get { return _tickFrequency; } set { _tickFrequency = value; Invalidate(); } }

        /// <summary>Short-tick intervals within each long-tick interval.</summary>
        public int SmallTickFrequency { get { return _smallTickFrequency; } set { _smallTickFrequency = value; Invalidate(); } }

        /// <summary>Every n-th long tick, counted from MinValue, is drawn longer.</summary>
        public int TickLargeStep { get { return _tickLargeStep; } set { _tickLargeStep = value; Invalidate(); } }
        #endregion

        #region 数值
        private double Factor
        {
            get { return Math.Pow(10, upText.Places); }
        }

        private int ToPos(float v)
        {
            return (int)Math.Round(v * Factor);
        }

        private void UpdateRange()
        {
            tBar.Minimum = ToPos(upText.MinValue);
            tBar.Maximum = ToPos(upText.MaxValue);
            tBar.Value = ToPos(upText.Value);
        }

        private void RaiseValueChanged()
        {
            if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }

        private void tBar_Scroll(object sender, EventArgs e)
        {
            float old = upText.Value;
            upText.Value = (float)(tBar.Value / Factor);
            if (upText.Value != old) RaiseValueChanged();
        }
        #endregion

        #region 鼠标与按键
        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            Activity = true;
            if (sender != upText) Focus();
            OnMouseDown(e);
        }

        private void tBar_MouseWheel(object sender, MouseEventArgs e)
        {
            // Handled, so the notch goes no further; the slider adds its own step only when this
            // leaves it where it was.
            HandledMouseEventArgs h = e as HandledMouseEventArgs;
            if (h != null) h.Handled = true;
            upText.Step(Math.Sign(e.Delta) * MouseWheelIncrement);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Mono passes a notch for a focused child to its parents first; the child's handler
            // takes it (the box steps by itself).
            if (!ContainsFocus || Focused) tBar_MouseWheel(this, e);
            base.OnMouseWheel(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.PageUp || keyData == Keys.PageDown)
            {
                upText.Step(keyData == Keys.PageUp ? SmallChange : -SmallChange);
                return true;
            }
            return upText.StepKey(keyData) || base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region 布局与绘制
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            DoLayout();
        }

        /// <summary>
        /// Title, box, slider and button from top to bottom; the button centred under the slider.
        /// The travel ends 28 px above the button, leaving room for the page's link button (18 px).
        /// </summary>
        private void DoLayout()
        {
            int top = _textEnable ? _titleFont.Height + 2 : 0, boxH = Math.Max(18, upText.Font.Height + 2);
            int btnTop = Height - btnMute.Height - 2;
            upText.SetBounds(0, top, Width, boxH);
            tBar.SetBounds(tBar.Left, top + boxH + 2, 15, Math.Max(1, btnTop - top - boxH - 30));
            btnMute.Location = new Point(tBar.Left - (btnMute.Width - tBar.Width) / 2, btnTop);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Graphics g = pe.Graphics;
            if (_textEnable && !string.IsNullOrEmpty(Text))
                using (SolidBrush b = new SolidBrush(ForeColor))
                using (StringFormat sf = new StringFormat())
                {
                    sf.Alignment = StringAlignment.Center;
                    g.DrawString(Text, _titleFont, b, new RectangleF(0, 0, Width, _titleFont.Height + 2), sf);
                }
            if (_tickFrequency <= 0) return;
            // Ticks right of the slider over the travel of the thumb centre, top = MaxValue.
            int sub = Math.Max(1, _smallTickFrequency), n = _tickFrequency * sub, x = tBar.Right + 1;
            float y0 = tBar.Top + tBar.TrackerSize.Height / 2f, len = tBar.Height - tBar.TrackerSize.Height;
            using (Pen p = new Pen(Color.FromArgb(148, 146, 148)))
                for (int i = 0; i <= n; i++)
                {
                    int w = i % sub != 0 ? 2 : (n - i) / sub % Math.Max(1, _tickLargeStep) == 0 ? 6 : 4;
                    float y = y0 + len * i / n;
                    g.DrawLine(p, x, y, x + w, y);
                }
        }
        #endregion
    }
}
