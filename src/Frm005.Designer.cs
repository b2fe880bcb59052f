namespace AppClient
{
    partial class Frm005
    {
        private AppControl.MyPanel pnl;
        private LevelBar Out7;
        private LevelBar Out6;
        private LevelBar Out5;
        private LevelBar Out4;
        private LevelBar Out3;
        private LevelBar Out2;
        private LevelBar Out1;
        private LevelBar Out0;
        private AppControl.MyTimer tm_Send;
        private SelectButton btn_inch;
        private SelectButton btn_cm;
        private SelectButton btn_ms;
        private SelectButton link_Out6;
        private SelectButton link_Out5;
        private SelectButton link_Out4;
        private SelectButton link_Out3;
        private SelectButton link_Out2;
        private SelectButton link_Out1;
        private SelectButton link_Out0;
        private SelectButton link_Out7;
        private AppControl.MyLable myLable1;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm005));
            this.tm_Send = new AppControl.MyTimer();
            this.pnl = new AppControl.MyPanel();
            this.myLable1 = new AppControl.MyLable();
            this.link_Out7 = new SelectButton();
            this.link_Out6 = new SelectButton();
            this.link_Out5 = new SelectButton();
            this.link_Out4 = new SelectButton();
            this.link_Out3 = new SelectButton();
            this.link_Out2 = new SelectButton();
            this.link_Out1 = new SelectButton();
            this.link_Out0 = new SelectButton();
            this.btn_inch = new SelectButton();
            this.btn_cm = new SelectButton();
            this.btn_ms = new SelectButton();
            this.Out7 = new LevelBar();
            this.Out6 = new LevelBar();
            this.Out5 = new LevelBar();
            this.Out4 = new LevelBar();
            this.Out3 = new LevelBar();
            this.Out2 = new LevelBar();
            this.Out1 = new LevelBar();
            this.Out0 = new LevelBar();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Send)).BeginInit();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.link_Out7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.link_Out6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.link_Out5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.link_Out4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.link_Out3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.link_Out2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.link_Out1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.link_Out0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_inch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out0)).BeginInit();
            this.SuspendLayout();
            // 
            // tm_Send
            // 
            this.tm_Send.Channel = null;
            this.tm_Send.EqIndex = 0;
            this.tm_Send.HlpfType = "0";
            this.tm_Send.Interval = 200D;
            this.tm_Send.SynchronizingObject = this;
            this.tm_Send.Tag = null;
            // 
            // pnl
            // 
            this.pnl.BackColor = System.Drawing.Color.Transparent;
            this.pnl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl.BackgroundImage")));
            this.pnl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnl.Border3DStyle = AppControl.MyPanel.BorderMode.Etched;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.pnl.BorderWith = 0F;
            this.pnl.Controls.Add(this.myLable1);
            this.pnl.Controls.Add(this.link_Out7);
            this.pnl.Controls.Add(this.link_Out6);
            this.pnl.Controls.Add(this.link_Out5);
            this.pnl.Controls.Add(this.link_Out4);
            this.pnl.Controls.Add(this.link_Out3);
            this.pnl.Controls.Add(this.link_Out2);
            this.pnl.Controls.Add(this.link_Out1);
            this.pnl.Controls.Add(this.link_Out0);
            this.pnl.Controls.Add(this.btn_inch);
            this.pnl.Controls.Add(this.btn_cm);
            this.pnl.Controls.Add(this.btn_ms);
            this.pnl.Controls.Add(this.Out7);
            this.pnl.Controls.Add(this.Out6);
            this.pnl.Controls.Add(this.Out5);
            this.pnl.Controls.Add(this.Out4);
            this.pnl.Controls.Add(this.Out3);
            this.pnl.Controls.Add(this.Out2);
            this.pnl.Controls.Add(this.Out1);
            this.pnl.Controls.Add(this.Out0);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(0, 0);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(0);
            this.pnl.Size = new System.Drawing.Size(505, 186);
            this.pnl.TabIndex = 0;
            // 
            // myLable1
            // 
            this.myLable1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLable1.ForeColor = System.Drawing.Color.White;
            this.myLable1.Location = new System.Drawing.Point(440, 164);
            this.myLable1.Name = "myLable1";
            this.myLable1.Size = new System.Drawing.Size(49, 17);
            this.myLable1.TabIndex = 68;
            this.myLable1.Text = "PHASE";
            this.myLable1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLable1.TextStyle = AppControl.TextStyle.Normal;
            // 
            // link_Out7
            // 
            this.link_Out7.BackColor = System.Drawing.Color.Transparent;
            this.link_Out7.DialogResult = System.Windows.Forms.DialogResult.None;
            this.link_Out7.DisEnableImage = null;
            this.link_Out7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.link_Out7.FontColor = System.Drawing.Color.White;
            this.link_Out7.IsEnabled = true;
            this.link_Out7.Location = new System.Drawing.Point(380, 141);
            this.link_Out7.Name = "link_Out7";
            this.link_Out7.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("link_Out7.NormalHoverImage")));
            this.link_Out7.NormalImage = ((System.Drawing.Image)(resources.GetObject("link_Out7.NormalImage")));
            this.link_Out7.Selected = false;
            this.link_Out7.SelectedImage = ((System.Drawing.Image)(resources.GetObject("link_Out7.SelectedImage")));
            this.link_Out7.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("link_Out7.SelectHoverImage")));
            this.link_Out7.Size = new System.Drawing.Size(18, 18);
            this.link_Out7.TabIndex = 67;
            this.link_Out7.TabStop = false;
            this.link_Out7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.link_Out7.ToolTipText = null;
            // 
            // link_Out6
            // 
            this.link_Out6.BackColor = System.Drawing.Color.Transparent;
            this.link_Out6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.link_Out6.DisEnableImage = null;
            this.link_Out6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.link_Out6.FontColor = System.Drawing.Color.White;
            this.link_Out6.IsEnabled = true;
            this.link_Out6.Location = new System.Drawing.Point(330, 141);
            this.link_Out6.Name = "link_Out6";
            this.link_Out6.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("link_Out6.NormalHoverImage")));
            this.link_Out6.NormalImage = ((System.Drawing.Image)(resources.GetObject("link_Out6.NormalImage")));
            this.link_Out6.Selected = false;
            this.link_Out6.SelectedImage = ((System.Drawing.Image)(resources.GetObject("link_Out6.SelectedImage")));
            this.link_Out6.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("link_Out6.SelectHoverImage")));
            this.link_Out6.Size = new System.Drawing.Size(18, 18);
            this.link_Out6.TabIndex = 66;
            this.link_Out6.TabStop = false;
            this.link_Out6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.link_Out6.ToolTipText = null;
            // 
            // link_Out5
            // 
            this.link_Out5.BackColor = System.Drawing.Color.Transparent;
            this.link_Out5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.link_Out5.DisEnableImage = null;
            this.link_Out5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.link_Out5.FontColor = System.Drawing.Color.White;
            this.link_Out5.IsEnabled = true;
            this.link_Out5.Location = new System.Drawing.Point(280, 141);
            this.link_Out5.Name = "link_Out5";
            this.link_Out5.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("link_Out5.NormalHoverImage")));
            this.link_Out5.NormalImage = ((System.Drawing.Image)(resources.GetObject("link_Out5.NormalImage")));
            this.link_Out5.Selected = false;
            this.link_Out5.SelectedImage = ((System.Drawing.Image)(resources.GetObject("link_Out5.SelectedImage")));
            this.link_Out5.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("link_Out5.SelectHoverImage")));
            this.link_Out5.Size = new System.Drawing.Size(18, 18);
            this.link_Out5.TabIndex = 65;
            this.link_Out5.TabStop = false;
            this.link_Out5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.link_Out5.ToolTipText = null;
            // 
            // link_Out4
            // 
            this.link_Out4.BackColor = System.Drawing.Color.Transparent;
            this.link_Out4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.link_Out4.DisEnableImage = null;
            this.link_Out4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.link_Out4.FontColor = System.Drawing.Color.White;
            this.link_Out4.IsEnabled = true;
            this.link_Out4.Location = new System.Drawing.Point(230, 141);
            this.link_Out4.Name = "link_Out4";
            this.link_Out4.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("link_Out4.NormalHoverImage")));
            this.link_Out4.NormalImage = ((System.Drawing.Image)(resources.GetObject("link_Out4.NormalImage")));
            this.link_Out4.Selected = false;
            this.link_Out4.SelectedImage = ((System.Drawing.Image)(resources.GetObject("link_Out4.SelectedImage")));
            this.link_Out4.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("link_Out4.SelectHoverImage")));
            this.link_Out4.Size = new System.Drawing.Size(18, 18);
            this.link_Out4.TabIndex = 64;
            this.link_Out4.TabStop = false;
            this.link_Out4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.link_Out4.ToolTipText = null;
            // 
            // link_Out3
            // 
            this.link_Out3.BackColor = System.Drawing.Color.Transparent;
            this.link_Out3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.link_Out3.DisEnableImage = null;
            this.link_Out3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.link_Out3.FontColor = System.Drawing.Color.White;
            this.link_Out3.IsEnabled = true;
            this.link_Out3.Location = new System.Drawing.Point(180, 141);
            this.link_Out3.Name = "link_Out3";
            this.link_Out3.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("link_Out3.NormalHoverImage")));
            this.link_Out3.NormalImage = ((System.Drawing.Image)(resources.GetObject("link_Out3.NormalImage")));
            this.link_Out3.Selected = false;
            this.link_Out3.SelectedImage = ((System.Drawing.Image)(resources.GetObject("link_Out3.SelectedImage")));
            this.link_Out3.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("link_Out3.SelectHoverImage")));
            this.link_Out3.Size = new System.Drawing.Size(18, 18);
            this.link_Out3.TabIndex = 63;
            this.link_Out3.TabStop = false;
            this.link_Out3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.link_Out3.ToolTipText = null;
            // 
            // link_Out2
            // 
            this.link_Out2.BackColor = System.Drawing.Color.Transparent;
            this.link_Out2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.link_Out2.DisEnableImage = null;
            this.link_Out2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.link_Out2.FontColor = System.Drawing.Color.White;
            this.link_Out2.IsEnabled = true;
            this.link_Out2.Location = new System.Drawing.Point(130, 141);
            this.link_Out2.Name = "link_Out2";
            this.link_Out2.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("link_Out2.NormalHoverImage")));
            this.link_Out2.NormalImage = ((System.Drawing.Image)(resources.GetObject("link_Out2.NormalImage")));
            this.link_Out2.Selected = false;
            this.link_Out2.SelectedImage = ((System.Drawing.Image)(resources.GetObject("link_Out2.SelectedImage")));
            this.link_Out2.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("link_Out2.SelectHoverImage")));
            this.link_Out2.Size = new System.Drawing.Size(18, 18);
            this.link_Out2.TabIndex = 62;
            this.link_Out2.TabStop = false;
            this.link_Out2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.link_Out2.ToolTipText = null;
            // 
            // link_Out1
            // 
            this.link_Out1.BackColor = System.Drawing.Color.Transparent;
            this.link_Out1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.link_Out1.DisEnableImage = null;
            this.link_Out1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.link_Out1.FontColor = System.Drawing.Color.White;
            this.link_Out1.IsEnabled = true;
            this.link_Out1.Location = new System.Drawing.Point(80, 141);
            this.link_Out1.Name = "link_Out1";
            this.link_Out1.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("link_Out1.NormalHoverImage")));
            this.link_Out1.NormalImage = ((System.Drawing.Image)(resources.GetObject("link_Out1.NormalImage")));
            this.link_Out1.Selected = false;
            this.link_Out1.SelectedImage = ((System.Drawing.Image)(resources.GetObject("link_Out1.SelectedImage")));
            this.link_Out1.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("link_Out1.SelectHoverImage")));
            this.link_Out1.Size = new System.Drawing.Size(18, 18);
            this.link_Out1.TabIndex = 61;
            this.link_Out1.TabStop = false;
            this.link_Out1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.link_Out1.ToolTipText = null;
            // 
            // link_Out0
            // 
            this.link_Out0.BackColor = System.Drawing.Color.Transparent;
            this.link_Out0.DialogResult = System.Windows.Forms.DialogResult.None;
            this.link_Out0.DisEnableImage = null;
            this.link_Out0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.link_Out0.FontColor = System.Drawing.Color.White;
            this.link_Out0.IsEnabled = true;
            this.link_Out0.Location = new System.Drawing.Point(30, 141);
            this.link_Out0.Name = "link_Out0";
            this.link_Out0.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("link_Out0.NormalHoverImage")));
            this.link_Out0.NormalImage = ((System.Drawing.Image)(resources.GetObject("link_Out0.NormalImage")));
            this.link_Out0.Selected = true;
            this.link_Out0.SelectedImage = ((System.Drawing.Image)(resources.GetObject("link_Out0.SelectedImage")));
            this.link_Out0.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("link_Out0.SelectHoverImage")));
            this.link_Out0.Size = new System.Drawing.Size(18, 18);
            this.link_Out0.TabIndex = 60;
            this.link_Out0.TabStop = false;
            this.link_Out0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.link_Out0.ToolTipText = null;
            // 
            // btn_inch
            // 
            this.btn_inch.BackColor = System.Drawing.Color.Transparent;
            this.btn_inch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_inch.DisEnableImage = null;
            this.btn_inch.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_inch.FontColor = System.Drawing.Color.White;
            this.btn_inch.IsEnabled = true;
            this.btn_inch.Location = new System.Drawing.Point(442, 112);
            this.btn_inch.Name = "btn_inch";
            this.btn_inch.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_inch.NormalHoverImage")));
            this.btn_inch.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_inch.NormalImage")));
            this.btn_inch.Selected = false;
            this.btn_inch.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_inch.SelectedImage")));
            this.btn_inch.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_inch.SelectHoverImage")));
            this.btn_inch.Size = new System.Drawing.Size(43, 22);
            this.btn_inch.TabIndex = 59;
            this.btn_inch.TabStop = false;
            this.btn_inch.Text = "INCH";
            this.btn_inch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_inch.ToolTipText = null;
            this.btn_inch.Click += new System.EventHandler(this.unit_Click);
            // 
            // btn_cm
            // 
            this.btn_cm.BackColor = System.Drawing.Color.Transparent;
            this.btn_cm.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_cm.DisEnableImage = null;
            this.btn_cm.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_cm.FontColor = System.Drawing.Color.White;
            this.btn_cm.IsEnabled = true;
            this.btn_cm.Location = new System.Drawing.Point(442, 84);
            this.btn_cm.Name = "btn_cm";
            this.btn_cm.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_cm.NormalHoverImage")));
            this.btn_cm.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_cm.NormalImage")));
            this.btn_cm.Selected = false;
            this.btn_cm.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_cm.SelectedImage")));
            this.btn_cm.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_cm.SelectHoverImage")));
            this.btn_cm.Size = new System.Drawing.Size(43, 22);
            this.btn_cm.TabIndex = 58;
            this.btn_cm.TabStop = false;
            this.btn_cm.Text = "CM";
            this.btn_cm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_cm.ToolTipText = null;
            this.btn_cm.Click += new System.EventHandler(this.unit_Click);
            // 
            // btn_ms
            // 
            this.btn_ms.BackColor = System.Drawing.Color.Transparent;
            this.btn_ms.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_ms.DisEnableImage = null;
            this.btn_ms.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ms.FontColor = System.Drawing.Color.White;
            this.btn_ms.IsEnabled = true;
            this.btn_ms.Location = new System.Drawing.Point(442, 56);
            this.btn_ms.Name = "btn_ms";
            this.btn_ms.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_ms.NormalHoverImage")));
            this.btn_ms.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_ms.NormalImage")));
            this.btn_ms.Selected = true;
            this.btn_ms.SelectedImage = ((System.Drawing.Image)(resources.GetObject("btn_ms.SelectedImage")));
            this.btn_ms.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("btn_ms.SelectHoverImage")));
            this.btn_ms.Size = new System.Drawing.Size(43, 22);
            this.btn_ms.TabIndex = 57;
            this.btn_ms.TabStop = false;
            this.btn_ms.Text = "MS";
            this.btn_ms.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_ms.ToolTipText = null;
            this.btn_ms.Click += new System.EventHandler(this.unit_Click);
            // 
            // Out7
            // 
            this.Out7.BackColor = System.Drawing.Color.Transparent;
            this.Out7.BarLeft = 13;
            this.Out7.LeftRightKeyIncrement = 0.04F;
            this.Out7.Location = new System.Drawing.Point(368, 4);
            this.Out7.MaxValue = 25F;
            this.Out7.MinValue = 0F;
            this.Out7.MouseWheelIncrement = 0.04F;
            this.Out7.MuteSize = new System.Drawing.Size(28, 16);
            this.Out7.MuteValue = 0;
            this.Out7.Name = "Out7";
            this.Out7.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("Out7.NormalHoverImage")));
            this.Out7.NormalImage = ((System.Drawing.Image)(resources.GetObject("Out7.NormalImage")));
            this.Out7.Places = 2;
            this.Out7.SelectedImage = ((System.Drawing.Image)(resources.GetObject("Out7.SelectedImage")));
            this.Out7.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("Out7.SelectHoverImage")));
            this.Out7.Size = new System.Drawing.Size(44, 183);
            this.Out7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Out7.SmallChange = 2F;
            this.Out7.SmallTickFrequency = 2;
            this.Out7.TabIndex = 9;
            this.Out7.TabStop = false;
            this.Out7.Text = "CH 8";
            this.Out7.TextEnable = true;
            this.Out7.TickFrequency = 5;
            this.Out7.TickLargeStep = 1;
            this.Out7.TilteFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.Out7.TrackBarColor = System.Drawing.Color.FromArgb(167, 117, 175);
            this.Out7.TrackerSize = new System.Drawing.Size(14, 15);
            this.Out7.UpDownKeyIncrement = 0.02F;
            this.Out7.Value = 1F;
            this.Out7.ValueFont = new System.Drawing.Font("Calibri", 10F);
            // 
            // Out6
            // 
            this.Out6.BackColor = System.Drawing.Color.Transparent;
            this.Out6.BarLeft = 13;
            this.Out6.LeftRightKeyIncrement = 0.04F;
            this.Out6.Location = new System.Drawing.Point(318, 4);
            this.Out6.MaxValue = 25F;
            this.Out6.MinValue = 0F;
            this.Out6.MouseWheelIncrement = 0.04F;
            this.Out6.MuteSize = new System.Drawing.Size(28, 16);
            this.Out6.MuteValue = 0;
            this.Out6.Name = "Out6";
            this.Out6.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("Out6.NormalHoverImage")));
            this.Out6.NormalImage = ((System.Drawing.Image)(resources.GetObject("Out6.NormalImage")));
            this.Out6.Places = 2;
            this.Out6.SelectedImage = ((System.Drawing.Image)(resources.GetObject("Out6.SelectedImage")));
            this.Out6.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("Out6.SelectHoverImage")));
            this.Out6.Size = new System.Drawing.Size(44, 183);
            this.Out6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Out6.SmallChange = 2F;
            this.Out6.SmallTickFrequency = 2;
            this.Out6.TabIndex = 8;
            this.Out6.TabStop = false;
            this.Out6.Text = "CH 7";
            this.Out6.TextEnable = true;
            this.Out6.TickFrequency = 5;
            this.Out6.TickLargeStep = 1;
            this.Out6.TilteFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.Out6.TrackBarColor = System.Drawing.Color.FromArgb(167, 117, 175);
            this.Out6.TrackerSize = new System.Drawing.Size(14, 15);
            this.Out6.UpDownKeyIncrement = 0.02F;
            this.Out6.Value = 0F;
            this.Out6.ValueFont = new System.Drawing.Font("Calibri", 10F);
            // 
            // Out5
            // 
            this.Out5.BackColor = System.Drawing.Color.Transparent;
            this.Out5.BarLeft = 13;
            this.Out5.LeftRightKeyIncrement = 0.04F;
            this.Out5.Location = new System.Drawing.Point(268, 4);
            this.Out5.MaxValue = 25F;
            this.Out5.MinValue = 0F;
            this.Out5.MouseWheelIncrement = 0.04F;
            this.Out5.MuteSize = new System.Drawing.Size(28, 16);
            this.Out5.MuteValue = 0;
            this.Out5.Name = "Out5";
            this.Out5.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("Out5.NormalHoverImage")));
            this.Out5.NormalImage = ((System.Drawing.Image)(resources.GetObject("Out5.NormalImage")));
            this.Out5.Places = 2;
            this.Out5.SelectedImage = ((System.Drawing.Image)(resources.GetObject("Out5.SelectedImage")));
            this.Out5.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("Out5.SelectHoverImage")));
            this.Out5.Size = new System.Drawing.Size(44, 183);
            this.Out5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Out5.SmallChange = 2F;
            this.Out5.SmallTickFrequency = 2;
            this.Out5.TabIndex = 7;
            this.Out5.TabStop = false;
            this.Out5.Text = "CH 6";
            this.Out5.TextEnable = true;
            this.Out5.TickFrequency = 5;
            this.Out5.TickLargeStep = 1;
            this.Out5.TilteFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.Out5.TrackBarColor = System.Drawing.Color.FromArgb(167, 117, 175);
            this.Out5.TrackerSize = new System.Drawing.Size(14, 15);
            this.Out5.UpDownKeyIncrement = 0.02F;
            this.Out5.Value = 0F;
            this.Out5.ValueFont = new System.Drawing.Font("Calibri", 10F);
            // 
            // Out4
            // 
            this.Out4.BackColor = System.Drawing.Color.Transparent;
            this.Out4.BarLeft = 13;
            this.Out4.LeftRightKeyIncrement = 0.04F;
            this.Out4.Location = new System.Drawing.Point(218, 4);
            this.Out4.MaxValue = 25F;
            this.Out4.MinValue = 0F;
            this.Out4.MouseWheelIncrement = 0.04F;
            this.Out4.MuteSize = new System.Drawing.Size(28, 16);
            this.Out4.MuteValue = 0;
            this.Out4.Name = "Out4";
            this.Out4.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("Out4.NormalHoverImage")));
            this.Out4.NormalImage = ((System.Drawing.Image)(resources.GetObject("Out4.NormalImage")));
            this.Out4.Places = 2;
            this.Out4.SelectedImage = ((System.Drawing.Image)(resources.GetObject("Out4.SelectedImage")));
            this.Out4.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("Out4.SelectHoverImage")));
            this.Out4.Size = new System.Drawing.Size(44, 183);
            this.Out4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Out4.SmallChange = 2F;
            this.Out4.SmallTickFrequency = 2;
            this.Out4.TabIndex = 6;
            this.Out4.TabStop = false;
            this.Out4.Text = "CH 5";
            this.Out4.TextEnable = true;
            this.Out4.TickFrequency = 5;
            this.Out4.TickLargeStep = 1;
            this.Out4.TilteFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.Out4.TrackBarColor = System.Drawing.Color.FromArgb(167, 117, 175);
            this.Out4.TrackerSize = new System.Drawing.Size(14, 15);
            this.Out4.UpDownKeyIncrement = 0.02F;
            this.Out4.Value = 0F;
            this.Out4.ValueFont = new System.Drawing.Font("Calibri", 10F);
            // 
            // Out3
            // 
            this.Out3.BackColor = System.Drawing.Color.Transparent;
            this.Out3.BarLeft = 13;
            this.Out3.LeftRightKeyIncrement = 0.04F;
            this.Out3.Location = new System.Drawing.Point(168, 4);
            this.Out3.MaxValue = 25F;
            this.Out3.MinValue = 0F;
            this.Out3.MouseWheelIncrement = 0.04F;
            this.Out3.MuteSize = new System.Drawing.Size(28, 16);
            this.Out3.MuteValue = 0;
            this.Out3.Name = "Out3";
            this.Out3.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("Out3.NormalHoverImage")));
            this.Out3.NormalImage = ((System.Drawing.Image)(resources.GetObject("Out3.NormalImage")));
            this.Out3.Places = 2;
            this.Out3.SelectedImage = ((System.Drawing.Image)(resources.GetObject("Out3.SelectedImage")));
            this.Out3.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("Out3.SelectHoverImage")));
            this.Out3.Size = new System.Drawing.Size(44, 183);
            this.Out3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Out3.SmallChange = 2F;
            this.Out3.SmallTickFrequency = 2;
            this.Out3.TabIndex = 5;
            this.Out3.TabStop = false;
            this.Out3.Text = "CH 4";
            this.Out3.TextEnable = true;
            this.Out3.TickFrequency = 5;
            this.Out3.TickLargeStep = 1;
            this.Out3.TilteFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.Out3.TrackBarColor = System.Drawing.Color.FromArgb(167, 117, 175);
            this.Out3.TrackerSize = new System.Drawing.Size(14, 15);
            this.Out3.UpDownKeyIncrement = 0.02F;
            this.Out3.Value = 0F;
            this.Out3.ValueFont = new System.Drawing.Font("Calibri", 10F);
            // 
            // Out2
            // 
            this.Out2.BackColor = System.Drawing.Color.Transparent;
            this.Out2.BarLeft = 13;
            this.Out2.LeftRightKeyIncrement = 0.04F;
            this.Out2.Location = new System.Drawing.Point(118, 4);
            this.Out2.MaxValue = 25F;
            this.Out2.MinValue = 0F;
            this.Out2.MouseWheelIncrement = 0.04F;
            this.Out2.MuteSize = new System.Drawing.Size(28, 16);
            this.Out2.MuteValue = 0;
            this.Out2.Name = "Out2";
            this.Out2.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("Out2.NormalHoverImage")));
            this.Out2.NormalImage = ((System.Drawing.Image)(resources.GetObject("Out2.NormalImage")));
            this.Out2.Places = 2;
            this.Out2.SelectedImage = ((System.Drawing.Image)(resources.GetObject("Out2.SelectedImage")));
            this.Out2.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("Out2.SelectHoverImage")));
            this.Out2.Size = new System.Drawing.Size(44, 183);
            this.Out2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Out2.SmallChange = 2F;
            this.Out2.SmallTickFrequency = 2;
            this.Out2.TabIndex = 4;
            this.Out2.TabStop = false;
            this.Out2.Text = "CH 3";
            this.Out2.TextEnable = true;
            this.Out2.TickFrequency = 5;
            this.Out2.TickLargeStep = 1;
            this.Out2.TilteFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.Out2.TrackBarColor = System.Drawing.Color.FromArgb(167, 117, 175);
            this.Out2.TrackerSize = new System.Drawing.Size(14, 15);
            this.Out2.UpDownKeyIncrement = 0.02F;
            this.Out2.Value = 0F;
            this.Out2.ValueFont = new System.Drawing.Font("Calibri", 10F);
            // 
            // Out1
            // 
            this.Out1.BackColor = System.Drawing.Color.Transparent;
            this.Out1.BarLeft = 13;
            this.Out1.LeftRightKeyIncrement = 0.04F;
            this.Out1.Location = new System.Drawing.Point(68, 4);
            this.Out1.MaxValue = 25F;
            this.Out1.MinValue = 0F;
            this.Out1.MouseWheelIncrement = 0.04F;
            this.Out1.MuteSize = new System.Drawing.Size(28, 16);
            this.Out1.MuteValue = 0;
            this.Out1.Name = "Out1";
            this.Out1.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("Out1.NormalHoverImage")));
            this.Out1.NormalImage = ((System.Drawing.Image)(resources.GetObject("Out1.NormalImage")));
            this.Out1.Places = 2;
            this.Out1.SelectedImage = ((System.Drawing.Image)(resources.GetObject("Out1.SelectedImage")));
            this.Out1.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("Out1.SelectHoverImage")));
            this.Out1.Size = new System.Drawing.Size(44, 183);
            this.Out1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Out1.SmallChange = 2F;
            this.Out1.SmallTickFrequency = 2;
            this.Out1.TabIndex = 3;
            this.Out1.TabStop = false;
            this.Out1.Text = "CH 2";
            this.Out1.TextEnable = true;
            this.Out1.TickFrequency = 5;
            this.Out1.TickLargeStep = 1;
            this.Out1.TilteFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.Out1.TrackBarColor = System.Drawing.Color.FromArgb(167, 117, 175);
            this.Out1.TrackerSize = new System.Drawing.Size(14, 15);
            this.Out1.UpDownKeyIncrement = 0.02F;
            this.Out1.Value = 0F;
            this.Out1.ValueFont = new System.Drawing.Font("Calibri", 10F);
            // 
            // Out0
            // 
            this.Out0.Activity = true;
            this.Out0.BackColor = System.Drawing.Color.Transparent;
            this.Out0.BarLeft = 13;
            this.Out0.LeftRightKeyIncrement = 0.04F;
            this.Out0.Location = new System.Drawing.Point(18, 4);
            this.Out0.MaxValue = 25F;
            this.Out0.MinValue = 0F;
            this.Out0.MouseWheelIncrement = 0.04F;
            this.Out0.MuteSize = new System.Drawing.Size(28, 16);
            this.Out0.MuteValue = 0;
            this.Out0.Name = "Out0";
            this.Out0.NormalHoverImage = ((System.Drawing.Image)(resources.GetObject("Out0.NormalHoverImage")));
            this.Out0.NormalImage = ((System.Drawing.Image)(resources.GetObject("Out0.NormalImage")));
            this.Out0.Places = 2;
            this.Out0.SelectedImage = ((System.Drawing.Image)(resources.GetObject("Out0.SelectedImage")));
            this.Out0.SelectHoverImage = ((System.Drawing.Image)(resources.GetObject("Out0.SelectHoverImage")));
            this.Out0.Size = new System.Drawing.Size(44, 183);
            this.Out0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.Out0.SmallChange = 2F;
            this.Out0.SmallTickFrequency = 2;
            this.Out0.TabIndex = 2;
            this.Out0.TabStop = false;
            this.Out0.Text = "CH 1";
            this.Out0.TextEnable = true;
            this.Out0.TickFrequency = 5;
            this.Out0.TickLargeStep = 1;
            this.Out0.TilteFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.Out0.TrackBarColor = System.Drawing.Color.FromArgb(167, 117, 175);
            this.Out0.TrackerSize = new System.Drawing.Size(14, 15);
            this.Out0.UpDownKeyIncrement = 0.02F;
            this.Out0.Value = 0F;
            this.Out0.ValueFont = new System.Drawing.Font("Calibri", 10F);
            // 
            // Frm005
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.ClientSize = new System.Drawing.Size(505, 186);
            this.Controls.Add(this.pnl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Frm005";
            this.Text = "Frm005";
            ((System.ComponentModel.ISupportInitialize)(this.tm_Send)).EndInit();
            this.pnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.link_Out7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.link_Out6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.link_Out5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.link_Out4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.link_Out3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.link_Out2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.link_Out1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.link_Out0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_inch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_cm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_ms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Out0)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
