/*
 * Builds a vertical frequency fader that keeps one value between 20 and 20000 in three places: the
 * uint field _value, a numeric text box, and a track bar whose position is log10 of the value
 * times 100000. Dragging or wheeling the bar, typing in the box, arrow keys and the Value setter
 * each convert between the linear value and the log position and update the other two. Mouse
 * presses on direct children mark the control active and are re-raised as its own events. The
 * constructor runs after InitializeComponent and replaces the designer's bar range.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AppRes;
using AppControl;

namespace AppClient
{ 
    public class HlpControl : PictureBox
    {
        #region 变量
        private SelectButton btn_Text;
        private MyNewTrackBar tBar;
        private UpDownText upText;

        private bool _activity= false;				// 声明值，控件是否活动
        /// <summary>
        /// Linear frequency in hertz. The track bar holds its log form, so the handlers below
        /// update both together.
        /// </summary>
        private uint _value=20000;					// 声明值，该频率推子的频率值
        private MyPanel myPanel1;
        private System.ComponentModel.IContainer components;
        #endregion

        #region 事件
        /// <summary>
        /// 调用拖动推子会触发该事件
        /// </summary>
        [Description("控件的Value值改变时触发"),Category("附加属性")]				
		public event EventHandler ValueChanged;

        /// <summary>
        /// 点击TrackBar上的画片松开鼠标时触发
        /// </summary>
        [Category("附加属性"), Description("点击TrackBar上的画片松开鼠标时触发")]
        public event MouseEventHandler BarMouseUp;

        /// <summary>
        /// 在TrackBar的滑片上滑动鼠标时触发
        /// </summary>
        [Description("在TrackBar的滑片上滑动鼠标时触发"), Category("附加属性")]
        public event MouseEventHandler BarMouseMove;
        #endregion

        #region 构造及析构函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public HlpControl()
		{
			this.InitializeComponent();
            // 求log10（20000）*100000 后取整数
			float roundedLog = Convert.ToSingle(Math.Log10(20000).ToString("0.00000"));
			// log10(20000) rounded to five decimals is 4.30103, so Maximum becomes 430103. The
			// other conversions use the same rounding, so the range ends map back to 20 and 20000.
			tBar.Maximum = Convert.ToInt32(roundedLog*100000);
            // 求log10(20)*100000 后取整数
			roundedLog = Convert.ToSingle(Math.Log10(20).ToString("0.00000"));
			// log10(20) rounds to 1.30103, so Minimum becomes 130103.
			tBar.Minimum = Convert.ToInt32(roundedLog*100000);

            // 设置推子的值为最大值
			tBar.Value = tBar.Maximum;

            // 注册推子的事件
            tBar.Scroll += new EventHandler(tBar_Scroll);
            // Mouse up and mouse move on the bar are re-raised with this control as sender. The
            // wheel steps the value in hertz.
            tBar.MouseUp += new MouseEventHandler(tBar_MouseUp);
            tBar.MouseMove += new MouseEventHandler(tBar_MouseMove);
            tBar.MouseWheel += new MouseEventHandler(tBar_MouseWheel);

            // 注册文本事件
            upText.ValueChanged += new EventHandler(upText_ValueChanged);

            // 注册Hlp控件里按钮和推子的点击事件 
            foreach (Control c in this.Controls)
            {
                // 点击包含在父体控件内的按钮或者推子后，让父体控件获得焦点
                c.MouseDown += new MouseEventHandler(this.c_MouseDown);

                // Only the direct children are hooked here: myPanel1, tBar and btn_Text. upText
                // sits inside myPanel1, so this loop does not attach c_MouseDown to it.
                if (c is SelectButton)
                {
                    // 让按钮响应点击
                    c.Click+=new EventHandler(btn_Click);
                }
            }

            // 初始化upText数据框
            upText.Unit = "";
			// Replaces the designer settings of unit "Hz" and one decimal place.
			upText.Places = 0;
		}
        #endregion 
        #region 属性
        /// <summary>
        /// 指示推子滑槽颜色
        /// </summary>
        [Category("附加属性"), Description("指示推子轨道颜色")]
        public Color TrackBarColor
        {
            get { return tBar.TrackBarColor; }
            set { this.tBar.TrackBarColor = value; }
        }

        /// <summary>
        /// 推子按钮上文本
        /// </summary>
        public String HlpText
        {
            get
            {
                return btn_Text.Text;
            }
            set
            {
                btn_Text.Text = value;
            }
        }

        /// <summary>
        /// 设置控件的左位置
        /// </summary>
		public int BarLeft
		{
			get{return tBar.Left;}
			set
			{                
				// The button is then centred under the bar. With widths 23 and 15, a bar at Left 9
				// puts the button at 9 - (23-15)/2 = 5.
				tBar.Left = value;							// 设置推子的左位置
                
                // 设置推子区域到按钮区域的距离
				btn_Text.Left = tBar.Left-(btn_Text.Width-tBar.Width)/2;    
			}
		}

        /// <summary>
        /// 指示该控件是否被激活
        /// </summary>		
		[Description("指示控件是否获得焦点"),Category("附加属性")]
		public bool Activity
		{
			get{return _activity;}
			set
			{
			    _activity=value;                 // 设置现在状态
				// The button's Selected state mirrors activity. c_MouseDown and btn_Click set it
				// to true.
				btn_Text.Selected=_activity;	// 设置按钮是否选中
			}
		}

        /// <summary>
        /// 指示Value值
        /// </summary>
        [Category("附加属性"), Description("频率值")]
        public uint Value
        {
            get { return _value; }
            set
            {
                // Setting Value does not raise ValueChanged itself; callers such as ProcessCmdKey
                // raise it. For example, 1000 gives log 3.00000 and bar position 300000.
                _value=value;
				this.upText.Value=_value;

                // 数据格式转换
				float roundedLog = Convert.ToSingle(Math.Log10(_value).ToString("0.00000"));
				this.tBar.Value=Convert.ToInt32(roundedLog*100000);
            }
        }
        #endregion


        #region 该控件设置推子的值后 触发数据框的值改变事件
        /// <summary>
        /// 数据框的值发生改变的时候触发的事件
        /// </summary>
        private void upText_ValueChanged(object sender, EventArgs e)
        {
            // 取得当前值
            _value = Convert.ToUInt32(upText.Value); 
            
            // 设置当前推子的值
            float roundedLog = Convert.ToSingle(Math.Log10(_value).ToString("0.00000"));
            // A box value of 1000 gives barValue 300000.
            int barValue = Convert.ToInt32(roundedLog * 100000);

            // Comparing positions stops a second ValueChanged when the box holds a value the bar
            // already shows, such as one just copied from the bar.
            if (barValue != tBar.Value)     // 判断当前值与推子的值是否相等
            {
                // 设置推子的值并触发事件
                 this.tBar.Value = barValue;

                if (this.ValueChanged != null)              // 如果ValueChanged事件不为空
                    this.ValueChanged(this, e);             // 触发事件
            }
        }
        #endregion

        #region 注册推子的值改变事件
        /// <summary>
        /// 推子改变的事件的事件
        /// </summary>
        private void tBar_Scroll(object sender, EventArgs e)
        {
            // oldValue lets the event fire only on a real change. Near 20 Hz, many neighbouring
            // bar positions round to the same whole hertz.
            float oldValue = _value;

            // 取得推子值
            float roundedHz = Convert.ToSingle(Math.Pow(10,tBar.Value / 100000f).ToString("0.0"));
            
            // The position is converted back as 10^(position/100000), rounded to one decimal and
            // then to the nearest uint. Position 300000 gives 1000.0, so 1000.
            _value = Convert.ToUInt32(roundedHz);

            // 设置数据框的Value值
            this.upText.Value = _value;
           
            if (oldValue != this._value && this.ValueChanged != null)
                // 触发事件
                this.ValueChanged(this, e);
        }
        #endregion

        #region 在推子上鼠标运动事件
        /// <summary>
        /// 鼠标运动发生的事件
        /// </summary>
        private void tBar_MouseMove(object sender, MouseEventArgs e)
        {
            // 判断当前推子鼠标运动事件是否为空
            if(this.BarMouseMove!=null)
                // 触发事件
                this.BarMouseMove(this,e);
        }
        #endregion

        #region 鼠标在推子上单击鼠标左键抬起事件
        /// <summary>
        /// 鼠标点击推子发生的事件
        /// </summary>
        private void tBar_MouseUp(object sender, MouseEventArgs e)
        {
            // 判断鼠标点击推子的事件是否为空
			if(this.BarMouseUp!=null)
                // 触发事件
				this.BarMouseUp(this,e);
		}
        #endregion

        #region 鼠标在推上鼠标滚轮滚动事件
        /// <summary>
        /// 滚轮滚动发生的事件
        /// </summary>
        private void tBar_MouseWheel(object sender, MouseEventArgs e)
        {
            // 滚动滚轮的时候改变推子的值
			int barValue = this.tBar.Value;
			float	value=this._value;		
			// Each wheel event steps 2 Hz whatever the size of Delta. Only the sign picks the
			// direction, and a Delta of 0 counts as down.
			if (e.Delta > 0)
			{
                value += 2.0f;// 指定滚动每刻度改变的值	
				float roundedLog = Convert.ToSingle(Math.Log10(value).ToString("0.00000"));
			    barValue = Convert.ToInt32(roundedLog*100000);
				// At 20000, adding 2 gives log 4.30108 and position 430108, above 430103, so the
				// bar stays at its maximum.
				if(barValue>this.tBar.Maximum)
				    barValue=this.tBar.Maximum;
			}
			else
			{
			    value -= 2.0f;
				float roundedLog = Convert.ToSingle(Math.Log10(value).ToString("0.00000"));
			    barValue = Convert.ToInt32(roundedLog*100000);
				// At 20, subtracting 2 gives 18, log 1.25527 and position 125527, below 130103, so
				// it is raised to the minimum.
				if(barValue<this.tBar.Minimum)
					barValue=this.tBar.Minimum;
			}
            // 设置推子的值并触发事件		
			this.tBar.Value=barValue;
	
			{
				// The new position is read back into hertz as tBar_Scroll does. For example, 1000
				// + 2 gives position 300087, which converts back to 1002.
				float oldValue = this._value;

				// 取得推子值
                float roundedHz = Convert.ToSingle(Math.Pow(10, tBar.Value / 100000f).ToString("0.0"));

                _value = Convert.ToUInt32(roundedHz);

				// 设置数据框的Value值
				this.upText.Value=this._value;
           
				if(oldValue!=this._value&&this.ValueChanged!=null)
					// 触发事件
					this.ValueChanged(this,e);
			}

		}
        #endregion


        #region 如果点击到包含的控件那么该控件获得焦点
        /// <summary>
        /// 调用本方法使HlpControl处于选中状态
        /// </summary>
        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            // A press on a child makes the control active and reaches this control's own MouseDown
            // subscribers through OnMouseDown.
            Activity = true;
            this.OnMouseDown(e);
        }
       
        // 如果按钮被点击，那么让该HlpControl处于获得焦点
        private void btn_Click(object sender, EventArgs e)
        {
            Activity = true;
            // A click on the button is likewise reported as a click on this control.
            this.OnClick(e);
        }
        #endregion

        #region 当按下方向键时 调节推子的值
        /// <summary>
        /// 自定义消息
        /// </summary>
        /// <returns>返回按键处理是否成功</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool result = true;     // 声明局部变量，处理结果
            float value = 0;     // 推子当前的值
            
            // 0x100 and 0x104 are the Windows key-down and system key-down messages. The arrow
            // keys adjust the value only on these.
            if(msg.Msg == 0x100 ||msg.Msg == 0x104)    // 判断当前消息的类型
            {
                switch(keyData)
                {
                    // Up and Down step 1 Hz, and Left and Right step 2 Hz. The result is clamped
                    // to 20..20000 before passing through the Value setter, which moves the box
                    // and the bar. ValueChanged is then raised even when clamping left the value
                    // unchanged.
                    case Keys.Down:             // 减少滑块的值
                        value = _value;     // 取得当前推子的值
                        value--;            // 减少滑块的值

                        if(value < 20)             // 如果小于最小值
                            value = 20;            // 设置为最小值

                        this.Value = Convert.ToUInt32(value);       // 改变推子的值

                        // 当数值改变后触发事件
                        if(this.ValueChanged != null)               // 判断事件是否为空
                            this.ValueChanged(this,new EventArgs());// 如果不为空则触发事件
				        break;

                    case Keys.Up:               // 增加滑动值高
                        value = _value;     // 取得当前推子的值
                        value++;            // 增加滑块的值

                        if(value > 20000)             // 如果大于最大值
                            value = 20000;            // 设置为最大值

                        this.Value = Convert.ToUInt32(value); // 改变推子的值

                        // 当数值改变后触发事件
                        if(this.ValueChanged != null)               // 判断事件是否为空
                            this.ValueChanged(this,new EventArgs());// 如果不为空则触发事件
				        break;

                    case Keys.Right:            // 单步跳跃滑动块加
                        value = _value;     // 取得当前推子的值
                        value+=2;           // 增加滑块的值

                        if(value > 20000)             // 如果大于最大值
                            value = 20000;            // 设置为最大值

                        this.Value = Convert.ToUInt32(value); // 改变推子的值

                        // 当数值改变后触发事件
                        if(this.ValueChanged != null)               // 判断事件是否为空
                            this.ValueChanged(this,new EventArgs());// 如果不为空则触发事件
				        break;


                    case Keys.Left:             // 单步跳跃滑动块减
                        value = _value;      // 取得当前推子的值
                        value-=2;            // 减少滑块的值
                        if(value < 20)             // 如果小于最小值
                            value = 20;            // 设置为最小值

                        this.Value = Convert.ToUInt32(value);      // 改变推子的值

                        // 当数值改变后触发事件
                        if(this.ValueChanged != null)               // 判断事件是否为空
                            this.ValueChanged(this,new EventArgs());// 如果不为空则触发事件

                        break;

                    default:
                        // Other keys get the base PictureBox handling, and its result is returned.
                        result = base.ProcessCmdKey(ref msg,keyData);
                        break;
                }
            }
            return result;
        }
        #endregion

        #region 释放资源
        /// <summary>
        /// Only the components container is disposed here. Child controls are disposed by
        /// base.Dispose through the Controls collection.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}
        #endregion

        #region 组建代码
        /// <summary>
        /// Designer layout. The bar's 20..20000 range and Value of 20, along with the box's unit
        /// and decimal places, are overwritten by the constructor afterwards. upText is added to
        /// myPanel1, not to this control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HlpControl));
            this.tBar = new AppControl.MyNewTrackBar();
            this.upText = new UpDownText();
            this.btn_Text = new SelectButton();
            this.myPanel1 = new AppControl.MyPanel();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Text)).BeginInit();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tBar
            // 
            this.tBar.Activity = false;
            this.tBar.ActivityImage = ((System.Drawing.Image)(resources.GetObject("tBar.ActivityImage")));
            this.tBar.BackColor = System.Drawing.Color.Transparent;
            this.tBar.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tBar.DefaultValue = 0;
            this.tBar.DoubleClickDefault = false;
            this.tBar.EnableImage = ((System.Drawing.Image)(resources.GetObject("tBar.EnableImage")));
            this.tBar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.tBar.HideTrackLine = true;
            this.tBar.HoverImage = ((System.Drawing.Image)(resources.GetObject("tBar.HoverImage")));
            this.tBar.IndentHeight = 0;
            this.tBar.IndentWidth = 0;
            this.tBar.Location = new System.Drawing.Point(9, 27);
            this.tBar.Maximum = 20000;
            this.tBar.Minimum = 20;
            this.tBar.Name = "tBar";
            this.tBar.NormalImage = ((System.Drawing.Image)(resources.GetObject("tBar.NormalImage")));
            this.tBar.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tBar.pressedImage = ((System.Drawing.Image)(resources.GetObject("tBar.pressedImage")));
            this.tBar.Size = new System.Drawing.Size(15, 87);
            this.tBar.SmallTickWidth = 4;
            this.tBar.TabIndex = 34;
            this.tBar.TabStop = false;
            this.tBar.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.tBar.TickMultiple = 1000;
            this.tBar.TrackBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.tBar.TrackBorder = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(52)))), ((int)(((byte)(68)))));
            this.tBar.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.tBar.TrackerImage = true;
            this.tBar.TrackerSize = new System.Drawing.Size(14, 15);
            this.tBar.TrackInnerBorder = System.Drawing.Color.Silver;
            this.tBar.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(52)))), ((int)(((byte)(68)))));
            this.tBar.Value = 20;
            // 
            // upText
            // 
            this.upText.BackColor = System.Drawing.Color.Transparent;
            this.upText.ButtonIncrement = 1F;
            this.upText.DownImage = ((System.Drawing.Image)(resources.GetObject("upText.DownImage")));
            this.upText.DownPressImage = ((System.Drawing.Image)(resources.GetObject("upText.DownPressImage")));
            this.upText.DrawImage = false;
            this.upText.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.upText.ForeColor = System.Drawing.Color.White;
            this.upText.LeftRightKeyIncrement = 2F;
            this.upText.Lines = new string[] {
        "20000.0Hz"};
            this.upText.Location = new System.Drawing.Point(-1, 1);
            this.upText.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upText.MaxValue = 20000F;
            this.upText.MinValue = 20F;
            this.upText.MouseWheelIncrement = 2F;
            this.upText.Name = "upText";
            this.upText.Places = 1;
            this.upText.ReadOnly = false;
            this.upText.ShowBorder = false;
            this.upText.ShowDownButton = false;
            this.upText.ShowUpDown = false;
            this.upText.Size = new System.Drawing.Size(44, 18);
            this.upText.TabIndex = 35;
            this.upText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upText.TextBoxBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.upText.TextImage = ((System.Drawing.Image)(resources.GetObject("upText.TextImage")));
            this.upText.Unit = "Hz";
            this.upText.UpDownKeyIncrement = 1F;
            this.upText.UpImage = ((System.Drawing.Image)(resources.GetObject("upText.UpImage")));
            this.upText.UpPressImage = ((System.Drawing.Image)(resources.GetObject("upText.UpPressImage")));
            this.upText.Value = 20000F;
            // 
            // btn_Text
            // 
            this.btn_Text.BackColor = System.Drawing.Color.Transparent;
            this.btn_Text.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Text.DisEnableImage = null;
            this.btn_Text.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Text.FontColor = System.Drawing.Color.White;
            this.btn_Text.IsEnabled = true;
            this.btn_Text.Location = new System.Drawing.Point(8, 131);
            this.btn_Text.Name = "btn_Text";
            this.btn_Text.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Text.NormalHoverImage")));
            this.btn_Text.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Text.NormalImage")));
            this.btn_Text.Selected = false;
            this.btn_Text.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_Text.SelectedImage")));
            this.btn_Text.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_Text.SelectHoverImage")));
            this.btn_Text.Size = new System.Drawing.Size(23, 23);
            this.btn_Text.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btn_Text.TabIndex = 33;
            this.btn_Text.TabStop = false;
            this.btn_Text.Text = "HP";
            this.btn_Text.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Text.ToolTipText = null;
            // 
            // myPanel1
            // 
            this.myPanel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("myPanel1.BackgroundImage")));
            this.myPanel1.Border3DStyle = AppControl.MyPanel.BorderMode.Bottom;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.myPanel1.Controls.Add(this.upText);
            this.myPanel1.Location = new System.Drawing.Point(2, 0);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel1.Size = new System.Drawing.Size(42, 20);
            this.myPanel1.TabIndex = 36;
            // 
            // HlpControl
            // 
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.tBar);
            this.Controls.Add(this.btn_Text);
            this.Name = "HlpControl";
            this.Size = new System.Drawing.Size(46, 162);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Text)).EndInit();
            this.myPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        
    }
}
