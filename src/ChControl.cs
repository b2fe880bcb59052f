/*
 * A PictureBox that shows one channel row made of four SelectButtons (input, output, channel,
 * link) and keeps their selected highlight in step with two flags, Activity and Link. Clicks on
 * the input, output and channel buttons set Activity. Input and output clicks then raise
 * InputClick or OutputClick with this control as sender. A mouse press on any child except the
 * link button is passed on as this control's own MouseDown. The text properties read and write the
 * buttons' Text directly, so they work only after InitializeComponent has created the buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace AppClient
{
    /// <summary>
    /// 通道控件
    /// </summary>
    public partial class ChControl : PictureBox
    {
        /// <summary>
        /// These are created and placed by InitializeComponent in the constructor and stay null
        /// before it runs.
        /// </summary>
        SelectButton btn_InText;//输入按钮
        SelectButton btn_OutText;//输出按钮
        SelectButton btn_ChnText;//通道按钮
        SelectButton btn_Link;//关联按钮

        //输出音箱的底层ID
        byte _siteY;
        /// <summary>
        /// Stored only for callers; nothing in this control reads these values.
        /// </summary>
        byte _sideX;
        byte _speaker;

        public byte SiteY
        {
            get { return _siteY; }
            set { _siteY = value; }
        }

        public byte SideX
        {
            get { return _sideX; }
            set { _sideX = value; }
        }

        public byte Speaker
        {
            get { return _speaker; }
            set { _speaker = value; }
        }
        /// <summary>
        /// 通道按钮的文本
        /// </summary>
        public String ChnText
        {
            set { btn_ChnText.Text = value; }
            get { return btn_ChnText.Text; }

        }

        /// <summary>
        /// 输出通道的文本
        /// </summary>
        public String OutText
        {
            set { btn_OutText.Text = value; }
            get { return btn_OutText.Text; }
        }

        /// <summary>
        /// 输入按钮的文本
        /// </summary>
        public String InText
        {
            set { btn_InText.Text = value; }
            get { return btn_InText.Text; }
        }
        /// <summary>
        /// 输入配置的分组
        /// </summary>
        List<string> _inputList = new List<string>();

        /// <summary>
        /// 输入列表节点的名称
        /// </summary>
        public List<string> InputList
        {
            get { return _inputList; }
            set { _inputList = value; }
        }

        bool _link = false;
        /// <summary>
        /// 指示通道是否关联
        /// </summary>
        public bool Link
        {
            get { return _link; }
            set
            {
                _link = value;
                // An active row always shows the link and channel buttons selected, and an
                // inactive row shows them only when linked.
                btn_Link.Selected = _activity || _link;
                btn_ChnText.Selected = _activity || _link;
            }
        }
        bool _activity = false;
        /// <summary>
        /// 指示控件是否当前的活动控件
        /// </summary>
        [DefaultValue(false)]
        [Description("指示控件是否当前的活动控件")]
        [Category("附加属性")]
        public bool Activity
        {
            get { return _activity; }
            set
            {
                _activity = value;
                // A disabled input button never shows selected, whatever Activity is set to.
                if (btn_InText.IsEnabled)
                {
                    btn_InText.Selected = _activity;
                }
                else
                {
                    btn_InText.Selected = false;
                    btn_InText.IsEnabled = false;
                }
                btn_OutText.Selected = _activity;
                btn_ChnText.Selected = _link || _activity;
                btn_Link.Selected = _activity || _link;
            }
        }

        /// <summary>
        /// Changing this does not touch the input button's highlight; that is only recomputed the
        /// next time Activity is set.
        /// </summary>
        public bool InEnable
        {
            get { return btn_InText.IsEnabled; }
            set { btn_InText.IsEnabled = value; }
        }
        /// <summary>
        /// 单击输入按钮时触发
        /// </summary>
        [Description("单击输入按钮时触发")]
        [Category("附加属性")]
        public event EventHandler InputClick;
        /// <summary>
        /// 控件初始化
        /// </summary>
        public ChControl()
        {
            InitializeComponent();
            //通道控件包含如下的按钮
            btn_InText.Click += new EventHandler(btn_InText_Click);
            btn_OutText.Click += new EventHandler(btn_OutText_Click);
            btn_Link.Click += new EventHandler(btn_Link_Click);
            // This runs after InitializeComponent, so Controls already holds all four buttons; the
            // link button is skipped by its Name string.
            foreach (Control btn in this.Controls)
            {               
                if (btn.Name == "btn_Link")
                    continue;
                btn.MouseDown += new MouseEventHandler(c_MouseDown);
            }

        }

        /// <summary>
        /// 单击输入按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_InText_Click(object sender, EventArgs e)
        {
            // Activity is set right after and decides the final state: an enabled input button
            // stays selected, while a disabled one is set back to unselected.
            btn_InText.Selected = true;
            Activity = true;     
            if (InputClick != null)
            {
                InputClick(this, e);
            }
        }
        /// <summary>
        /// 转化鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void c_MouseDown(object sender, MouseEventArgs e)
        {
            // The child's MouseEventArgs is passed on unchanged, so the location is relative to
            // the pressed button, not to this control.
            base.OnMouseDown(e);
        }

        /// <summary>
        /// 单击输出按钮时触发
        /// </summary>
        [Category("附加属性")]
        [Description("单击输出按钮时触发")]
        public event EventHandler OutputClick;
        /// <summary>
        /// 单击输出按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_OutText_Click(object sender, EventArgs e)
        {
            // The row is made active before OutputClick fires, so handlers already see Activity as
            // true.
            Activity = true;
            btn_OutText.Selected = true;
           
            if (OutputClick != null)
            {
                OutputClick(this, e);
            }
        }

        /// <summary>
        /// 关联事件
        /// </summary>
        [Category("附加属性")]
        [Description("单击输出按钮时触发")]
        public event EventHandler LinkClick;
        /// <summary>
        /// 单击关联按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Link_Click(object sender, EventArgs e)
        {
            // This uses the Link flag alone and ignores Activity, so on an active, unlinked row
            // the link button turns unselected until Activity or Link is set again.
            btn_Link.Selected = _link;
        }
        private void btn_ChnText_Click(object sender, EventArgs e)
        {
            // A channel-button click only marks the row active and raises no event of its own.
            Activity = true;

        }
    }
}
