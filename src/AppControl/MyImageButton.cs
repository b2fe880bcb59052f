/*
 * A PictureBox acts as an image button. Mouse handlers record the state through SetState, and
 * ShowState turns that state plus IsEnabled into the Image shown. OnPaint draws a plain frame when
 * no image resolves, then draws Text on top. OnClick drops clicks while IsEnabled is false and
 * otherwise passes DialogResult to the owning form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AppControl
{
    /// <summary>
    /// PictureBox button showing a normal, hover, down or disabled image (a plain frame when the
    /// image is null) and its Text; it raises Click only while IsEnabled.
    /// </summary>
    public class MyImageButton : PictureBox
    {
        private Image _normal, _hover, _down, _disabled;
        /// <summary>
        /// Only the mouse handlers change this. ShowState and OnPaint read it, so IsEnabled does
        /// not reset it.
        /// </summary>
        private ControlState _state = ControlState.Normal;
        private bool _isEnabled = true;
        private Color _fontColor = SystemColors.ControlText;
        private ContentAlignment _textAlign = ContentAlignment.MiddleCenter;
        private string _toolTipText;
        private ToolTip _tip;

        public Image NormalImage
        {
            get { return _normal; }
            set { _normal = value; ShowState(); }
        }

        public Image HoverImage
        {
            get { return _hover; }
            set { _hover = value; ShowState(); }
        }

        public Image DownImage
        {
            get { return _down; }
            set { _down = value; ShowState(); }
        }

        /// <summary>
        /// Image shown while IsEnabled is false.
        /// </summary>
        public Image DisEnableImage
        {
            get { return _disabled; }
            set { _disabled = value; ShowState(); }
        }

        /// <summary>
        /// When false the button shows DisEnableImage and raises no Click.
        /// </summary>
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; ShowState(); }
        }

        public Color FontColor
        {
            get { return _fontColor; }
            set { _fontColor = value; Invalidate(); }
        }

        public ContentAlignment TextAlign
        {
            get { return _textAlign; }
            set { _textAlign = value; Invalidate(); }
        }

        public string ToolTipText
        {
            get { return _toolTipText; }
            set
            {
                _toolTipText = value;
                // The ToolTip is created on the first non-null text. A later null still reaches
                // SetToolTip and clears the tip.
                if (_tip == null && value != null) _tip = new ToolTip();
                if (_tip != null) _tip.SetToolTip(this, value);
            }
        }

        /// <summary>
        /// Given to the owning form when the button is clicked, as a Button does.
        /// </summary>
        public DialogResult DialogResult { get; set; }

        /// <summary>
        /// Puts the image of the current state in Image, falling back to NormalImage.
        /// </summary>
        private void ShowState()
        {
            // Disabled wins over pressed, which wins over hover. For example, with IsEnabled false
            // and no DisEnableImage, img is null and the next line shows NormalImage.
            Image img = !_isEnabled ? _disabled : _state == ControlState.Pressed ? _down
                : _state == ControlState.Hover ? _hover : _normal;
            Image = img ?? _normal;
            Invalidate();
        }

        private void SetState(ControlState s)
        {
            _state = s;
            ShowState();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            SetState(ControlState.Hover);
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            SetState(ControlState.Normal);
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only the left button gives the pressed look. Other buttons keep the current state.
            if (e.Button == MouseButtons.Left) SetState(ControlState.Pressed);
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Releasing outside the control returns to Normal. Releasing inside leaves Hover,
            // because the pointer is still over the button.
            SetState(ClientRectangle.Contains(e.Location) ? ControlState.Hover : ControlState.Normal);
            base.OnMouseUp(e);
        }

        protected override void OnClick(EventArgs e)
        {
            // Returning before base.OnClick keeps Click handlers from running. The control's own
            // Enabled is left true, so mouse states still change.
            if (!_isEnabled) return;
            Form f = FindForm();
            // None leaves the form's current result untouched.
            if (DialogResult != DialogResult.None && f != null) f.DialogResult = DialogResult;
            base.OnClick(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            Invalidate();
            base.OnTextChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color c = _isEnabled ? _fontColor : SystemColors.GrayText;
            if (Image == null)
            {
                // The translucent wash is drawn only when no image resolves. Its alpha is 96 when
                // pressed and 48 when hovered, using the text colour.
                if (_state != ControlState.Normal && _isEnabled)
                    using (Brush b = new SolidBrush(Color.FromArgb(_state == ControlState.Pressed ? 96 : 48, c)))
                        e.Graphics.FillRectangle(b, ClientRectangle);
                // Width - 1 and Height - 1 keep the outline inside the client area, because
                // DrawRectangle covers one pixel past its width and height.
                using (Pen p = new Pen(c))
                    e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
            }
            // Text is drawn over the image or frame on one line, placed by TextFlags.Of.
            if (!string.IsNullOrEmpty(Text))
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, c, TextFlags.Of(_textAlign));
        }
    }
}
