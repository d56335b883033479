namespace WindowsFormsAppHID
{
    partial class mianForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mianForm));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lable_RxNum = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lable_TxNum = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelClear = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ToolStripMenuItemDeviceList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBoxDevices = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemShow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemFont = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemColor = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemBackColor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemSendLog = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAutoSend = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemReset = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBoxPackLen = new System.Windows.Forms.ToolStripTextBox();
            this.ToolStripMenuItemCRC = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDataSet = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemAbort = new System.Windows.Forms.ToolStripMenuItem();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.tableLayoutPanelAll = new System.Windows.Forms.TableLayoutPanel();
            this.panelCtrl = new System.Windows.Forms.Panel();
            this.checkBoxProtocol = new System.Windows.Forms.CheckBox();
            this.buttonSend = new System.Windows.Forms.Button();
            this.checkBoxHexTx = new System.Windows.Forms.CheckBox();
            this.buttonClearRx = new System.Windows.Forms.Button();
            this.checkBoxHexRx = new System.Windows.Forms.CheckBox();
            this.checkBoxAtuoWrap = new System.Windows.Forms.CheckBox();
            this.buttonClearTx = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelUSBID = new System.Windows.Forms.TableLayoutPanel();
            this.lablePID = new System.Windows.Forms.Label();
            this.lablePidS = new System.Windows.Forms.Label();
            this.lableVidS = new System.Windows.Forms.Label();
            this.lableVID = new System.Windows.Forms.Label();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.splitContainerText = new System.Windows.Forms.SplitContainer();
            this.richTextBoxRx = new System.Windows.Forms.RichTextBox();
            this.splitContainerTx = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxModeID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxProtoHead = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxEventID = new System.Windows.Forms.TextBox();
            this.textBoxSend = new System.Windows.Forms.TextBox();
            this.timerAtuoSend = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.tableLayoutPanelAll.SuspendLayout();
            this.panelCtrl.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanelUSBID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerText)).BeginInit();
            this.splitContainerText.Panel1.SuspendLayout();
            this.splitContainerText.Panel2.SuspendLayout();
            this.splitContainerText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTx)).BeginInit();
            this.splitContainerTx.Panel1.SuspendLayout();
            this.splitContainerTx.Panel2.SuspendLayout();
            this.splitContainerTx.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.lable_RxNum,
            this.toolStripStatusLabel3,
            this.lable_TxNum,
            this.toolStripStatusLabelClear,
            this.toolStripStatusLabel6,
            this.toolStripStatusLabelInfo,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabelStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 779);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(3, 0, 28, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1173, 45);
            this.statusStrip1.TabIndex = 13;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 35);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(86, 35);
            this.toolStripStatusLabel2.Text = "接收：";
            // 
            // lable_RxNum
            // 
            this.lable_RxNum.Name = "lable_RxNum";
            this.lable_RxNum.Size = new System.Drawing.Size(28, 35);
            this.lable_RxNum.Text = "0";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(149, 35);
            this.toolStripStatusLabel3.Text = "         发送：";
            // 
            // lable_TxNum
            // 
            this.lable_TxNum.Name = "lable_TxNum";
            this.lable_TxNum.Size = new System.Drawing.Size(28, 35);
            this.lable_TxNum.Text = "0";
            // 
            // toolStripStatusLabelClear
            // 
            this.toolStripStatusLabelClear.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom;
            this.toolStripStatusLabelClear.ForeColor = System.Drawing.Color.Blue;
            this.toolStripStatusLabelClear.Name = "toolStripStatusLabelClear";
            this.toolStripStatusLabelClear.Size = new System.Drawing.Size(66, 35);
            this.toolStripStatusLabelClear.Text = "重置";
            this.toolStripStatusLabelClear.Click += new System.EventHandler(this.toolStripStatusLableClick);
            // 
            // toolStripStatusLabel6
            // 
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            this.toolStripStatusLabel6.Size = new System.Drawing.Size(282, 35);
            this.toolStripStatusLabel6.Spring = true;
            // 
            // toolStripStatusLabelInfo
            // 
            this.toolStripStatusLabelInfo.Name = "toolStripStatusLabelInfo";
            this.toolStripStatusLabelInfo.Size = new System.Drawing.Size(110, 35);
            this.toolStripStatusLabelInfo.Text = "设备信息";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(282, 35);
            this.toolStripStatusLabel4.Spring = true;
            // 
            // toolStripStatusLabelStatus
            // 
            this.toolStripStatusLabelStatus.Name = "toolStripStatusLabelStatus";
            this.toolStripStatusLabelStatus.Size = new System.Drawing.Size(110, 35);
            this.toolStripStatusLabelStatus.Text = "等待连接";
            this.toolStripStatusLabelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemDeviceList,
            this.toolStripComboBoxDevices,
            this.toolStripMenuItem1,
            this.ToolStripMenuItemAbout,
            this.ToolStripMenuItemSetting,
            this.toolStripTextBoxPackLen,
            this.ToolStripMenuItemCRC});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(5, 3, 0, 3);
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuStrip1.Size = new System.Drawing.Size(1173, 48);
            this.menuStrip1.TabIndex = 16;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ToolStripMenuItemDeviceList
            // 
            this.ToolStripMenuItemDeviceList.Name = "ToolStripMenuItemDeviceList";
            this.ToolStripMenuItemDeviceList.Size = new System.Drawing.Size(136, 42);
            this.ToolStripMenuItemDeviceList.Text = "设备列表:";
            // 
            // toolStripComboBoxDevices
            // 
            this.toolStripComboBoxDevices.Name = "toolStripComboBoxDevices";
            this.toolStripComboBoxDevices.Size = new System.Drawing.Size(500, 42);
            this.toolStripComboBoxDevices.DropDown += new System.EventHandler(this.toolStripComboBoxDevices_Click);
            this.toolStripComboBoxDevices.TextChanged += new System.EventHandler(this.toolStropComboxTextChanged);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(136, 42);
            this.toolStripMenuItem1.Text = "报告长度:";
            // 
            // ToolStripMenuItemAbout
            // 
            this.ToolStripMenuItemAbout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ToolStripMenuItemAbout.Name = "ToolStripMenuItemAbout";
            this.ToolStripMenuItemAbout.Size = new System.Drawing.Size(82, 42);
            this.ToolStripMenuItemAbout.Text = "关于";
            this.ToolStripMenuItemAbout.Click += new System.EventHandler(this.ToolStripMenuItemClick);
            // 
            // ToolStripMenuItemSetting
            // 
            this.ToolStripMenuItemSetting.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ToolStripMenuItemSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemShow,
            this.toolStripSeparator3,
            this.ToolStripMenuItemFont,
            this.ToolStripMenuItemColor,
            this.ToolStripMenuItemBackColor,
            this.toolStripSeparator1,
            this.toolStripMenuItemSendLog,
            this.toolStripMenuItemAutoSend,
            this.toolStripSeparator2,
            this.ToolStripMenuItemReset});
            this.ToolStripMenuItemSetting.Name = "ToolStripMenuItemSetting";
            this.ToolStripMenuItemSetting.Size = new System.Drawing.Size(82, 42);
            this.ToolStripMenuItemSetting.Text = "设置";
            // 
            // ToolStripMenuItemShow
            // 
            this.ToolStripMenuItemShow.Name = "ToolStripMenuItemShow";
            this.ToolStripMenuItemShow.Size = new System.Drawing.Size(359, 44);
            this.ToolStripMenuItemShow.Text = "自定义";
            this.ToolStripMenuItemShow.Click += new System.EventHandler(this.ToolStripMenuItemClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(356, 6);
            // 
            // ToolStripMenuItemFont
            // 
            this.ToolStripMenuItemFont.Name = "ToolStripMenuItemFont";
            this.ToolStripMenuItemFont.Size = new System.Drawing.Size(359, 44);
            this.ToolStripMenuItemFont.Text = "字体";
            this.ToolStripMenuItemFont.Click += new System.EventHandler(this.ToolStripMenuItemClick);
            // 
            // ToolStripMenuItemColor
            // 
            this.ToolStripMenuItemColor.Name = "ToolStripMenuItemColor";
            this.ToolStripMenuItemColor.Size = new System.Drawing.Size(359, 44);
            this.ToolStripMenuItemColor.Text = "字体颜色";
            this.ToolStripMenuItemColor.Click += new System.EventHandler(this.ToolStripMenuItemClick);
            // 
            // ToolStripMenuItemBackColor
            // 
            this.ToolStripMenuItemBackColor.Name = "ToolStripMenuItemBackColor";
            this.ToolStripMenuItemBackColor.Size = new System.Drawing.Size(359, 44);
            this.ToolStripMenuItemBackColor.Text = "背景色";
            this.ToolStripMenuItemBackColor.Click += new System.EventHandler(this.ToolStripMenuItemClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(356, 6);
            // 
            // toolStripMenuItemSendLog
            // 
            this.toolStripMenuItemSendLog.CheckOnClick = true;
            this.toolStripMenuItemSendLog.Name = "toolStripMenuItemSendLog";
            this.toolStripMenuItemSendLog.Size = new System.Drawing.Size(359, 44);
            this.toolStripMenuItemSendLog.Text = "发送回显";
            this.toolStripMenuItemSendLog.CheckedChanged += new System.EventHandler(this.toolStripMenuItemSendLog_CheckedChanged);
            // 
            // toolStripMenuItemAutoSend
            // 
            this.toolStripMenuItemAutoSend.CheckOnClick = true;
            this.toolStripMenuItemAutoSend.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMenuItemAutoSend.Name = "toolStripMenuItemAutoSend";
            this.toolStripMenuItemAutoSend.Size = new System.Drawing.Size(359, 44);
            this.toolStripMenuItemAutoSend.Text = "自动发送";
            this.toolStripMenuItemAutoSend.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripMenuItemAutoSend.CheckedChanged += new System.EventHandler(this.toolStripMenuItemAtuoSend_CheckedChanged);
            this.toolStripMenuItemAutoSend.Click += new System.EventHandler(this.ToolStripMenuItemClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(356, 6);
            // 
            // ToolStripMenuItemReset
            // 
            this.ToolStripMenuItemReset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ToolStripMenuItemReset.Name = "ToolStripMenuItemReset";
            this.ToolStripMenuItemReset.Size = new System.Drawing.Size(359, 44);
            this.ToolStripMenuItemReset.Text = "恢复默认";
            this.ToolStripMenuItemReset.Click += new System.EventHandler(this.ToolStripMenuItemClick);
            // 
            // toolStripTextBoxPackLen
            // 
            this.toolStripTextBoxPackLen.Name = "toolStripTextBoxPackLen";
            this.toolStripTextBoxPackLen.ReadOnly = true;
            this.toolStripTextBoxPackLen.Size = new System.Drawing.Size(100, 42);
            // 
            // ToolStripMenuItemCRC
            // 
            this.ToolStripMenuItemCRC.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ToolStripMenuItemCRC.Name = "ToolStripMenuItemCRC";
            this.ToolStripMenuItemCRC.Size = new System.Drawing.Size(82, 42);
            this.ToolStripMenuItemCRC.Text = "CRC";
            this.ToolStripMenuItemCRC.Click += new System.EventHandler(this.ToolStripMenuItemClick);
            // 
            // ToolStripMenuItemDataSet
            // 
            this.ToolStripMenuItemDataSet.Name = "ToolStripMenuItemDataSet";
            this.ToolStripMenuItemDataSet.Size = new System.Drawing.Size(359, 44);
            this.ToolStripMenuItemDataSet.Text = "数据设置";
            // 
            // ToolStripMenuItemAbort
            // 
            this.ToolStripMenuItemAbort.Name = "ToolStripMenuItemAbort";
            this.ToolStripMenuItemAbort.Size = new System.Drawing.Size(359, 44);
            this.ToolStripMenuItemAbort.Text = "关于";
            this.ToolStripMenuItemAbort.Click += new System.EventHandler(this.ToolStripMenuItemClick);
            // 
            // tableLayoutPanelAll
            // 
            this.tableLayoutPanelAll.AutoSize = true;
            this.tableLayoutPanelAll.ColumnCount = 2;
            this.tableLayoutPanelAll.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelAll.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelAll.Controls.Add(this.panelCtrl, 0, 0);
            this.tableLayoutPanelAll.Controls.Add(this.splitContainerText, 1, 0);
            this.tableLayoutPanelAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelAll.Location = new System.Drawing.Point(0, 48);
            this.tableLayoutPanelAll.Name = "tableLayoutPanelAll";
            this.tableLayoutPanelAll.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tableLayoutPanelAll.RowCount = 1;
            this.tableLayoutPanelAll.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelAll.Size = new System.Drawing.Size(1173, 731);
            this.tableLayoutPanelAll.TabIndex = 20;
            // 
            // panelCtrl
            // 
            this.panelCtrl.Controls.Add(this.checkBoxProtocol);
            this.panelCtrl.Controls.Add(this.buttonSend);
            this.panelCtrl.Controls.Add(this.checkBoxHexTx);
            this.panelCtrl.Controls.Add(this.buttonClearRx);
            this.panelCtrl.Controls.Add(this.checkBoxHexRx);
            this.panelCtrl.Controls.Add(this.checkBoxAtuoWrap);
            this.panelCtrl.Controls.Add(this.buttonClearTx);
            this.panelCtrl.Controls.Add(this.groupBox1);
            this.panelCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCtrl.Location = new System.Drawing.Point(990, 3);
            this.panelCtrl.Name = "panelCtrl";
            this.panelCtrl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.panelCtrl.Size = new System.Drawing.Size(180, 725);
            this.panelCtrl.TabIndex = 0;
            // 
            // checkBoxProtocol
            // 
            this.checkBoxProtocol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxProtocol.AutoSize = true;
            this.checkBoxProtocol.Checked = true;
            this.checkBoxProtocol.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxProtocol.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxProtocol.Location = new System.Drawing.Point(16, 547);
            this.checkBoxProtocol.Margin = new System.Windows.Forms.Padding(5);
            this.checkBoxProtocol.Name = "checkBoxProtocol";
            this.checkBoxProtocol.Size = new System.Drawing.Size(94, 35);
            this.checkBoxProtocol.TabIndex = 22;
            this.checkBoxProtocol.Text = "协议";
            this.checkBoxProtocol.UseVisualStyleBackColor = true;
            this.checkBoxProtocol.Click += new System.EventHandler(this.checkBoxProtocol_Click);
            // 
            // buttonSend
            // 
            this.buttonSend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSend.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.buttonSend.Location = new System.Drawing.Point(16, 641);
            this.buttonSend.Margin = new System.Windows.Forms.Padding(5);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(139, 61);
            this.buttonSend.TabIndex = 4;
            this.buttonSend.Text = "发送";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.Button_Click);
            // 
            // checkBoxHexTx
            // 
            this.checkBoxHexTx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxHexTx.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxHexTx.Location = new System.Drawing.Point(16, 588);
            this.checkBoxHexTx.Margin = new System.Windows.Forms.Padding(5);
            this.checkBoxHexTx.Name = "checkBoxHexTx";
            this.checkBoxHexTx.Size = new System.Drawing.Size(149, 35);
            this.checkBoxHexTx.TabIndex = 10;
            this.checkBoxHexTx.Text = "Hex发送";
            this.checkBoxHexTx.UseVisualStyleBackColor = true;
            this.checkBoxHexTx.Click += new System.EventHandler(this.checkBoxProtocol_Click);
            // 
            // buttonClearRx
            // 
            this.buttonClearRx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClearRx.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.buttonClearRx.Location = new System.Drawing.Point(16, 396);
            this.buttonClearRx.Margin = new System.Windows.Forms.Padding(5);
            this.buttonClearRx.Name = "buttonClearRx";
            this.buttonClearRx.Size = new System.Drawing.Size(139, 61);
            this.buttonClearRx.TabIndex = 20;
            this.buttonClearRx.Text = "清空接收";
            this.buttonClearRx.UseVisualStyleBackColor = true;
            this.buttonClearRx.Click += new System.EventHandler(this.Button_Click);
            // 
            // checkBoxHexRx
            // 
            this.checkBoxHexRx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxHexRx.AutoSize = true;
            this.checkBoxHexRx.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxHexRx.Location = new System.Drawing.Point(16, 296);
            this.checkBoxHexRx.Margin = new System.Windows.Forms.Padding(5);
            this.checkBoxHexRx.Name = "checkBoxHexRx";
            this.checkBoxHexRx.Size = new System.Drawing.Size(139, 35);
            this.checkBoxHexRx.TabIndex = 11;
            this.checkBoxHexRx.Text = "Hex显示";
            this.checkBoxHexRx.UseVisualStyleBackColor = true;
            // 
            // checkBoxAtuoWrap
            // 
            this.checkBoxAtuoWrap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxAtuoWrap.AutoSize = true;
            this.checkBoxAtuoWrap.Checked = true;
            this.checkBoxAtuoWrap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAtuoWrap.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxAtuoWrap.Location = new System.Drawing.Point(16, 341);
            this.checkBoxAtuoWrap.Margin = new System.Windows.Forms.Padding(5);
            this.checkBoxAtuoWrap.Name = "checkBoxAtuoWrap";
            this.checkBoxAtuoWrap.Size = new System.Drawing.Size(142, 35);
            this.checkBoxAtuoWrap.TabIndex = 18;
            this.checkBoxAtuoWrap.Text = "自动换行";
            this.checkBoxAtuoWrap.UseVisualStyleBackColor = true;
            // 
            // buttonClearTx
            // 
            this.buttonClearTx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClearTx.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.buttonClearTx.Location = new System.Drawing.Point(16, 468);
            this.buttonClearTx.Margin = new System.Windows.Forms.Padding(5);
            this.buttonClearTx.Name = "buttonClearTx";
            this.buttonClearTx.Size = new System.Drawing.Size(139, 61);
            this.buttonClearTx.TabIndex = 12;
            this.buttonClearTx.Text = "清空发送";
            this.buttonClearTx.UseVisualStyleBackColor = true;
            this.buttonClearTx.Click += new System.EventHandler(this.Button_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.tableLayoutPanelUSBID);
            this.groupBox1.Controls.Add(this.buttonConnect);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(174, 259);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "设备";
            // 
            // tableLayoutPanelUSBID
            // 
            this.tableLayoutPanelUSBID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelUSBID.ColumnCount = 2;
            this.tableLayoutPanelUSBID.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelUSBID.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelUSBID.Controls.Add(this.lablePID, 1, 1);
            this.tableLayoutPanelUSBID.Controls.Add(this.lablePidS, 0, 1);
            this.tableLayoutPanelUSBID.Controls.Add(this.lableVidS, 0, 0);
            this.tableLayoutPanelUSBID.Controls.Add(this.lableVID, 1, 0);
            this.tableLayoutPanelUSBID.Location = new System.Drawing.Point(6, 42);
            this.tableLayoutPanelUSBID.Name = "tableLayoutPanelUSBID";
            this.tableLayoutPanelUSBID.RowCount = 2;
            this.tableLayoutPanelUSBID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelUSBID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelUSBID.Size = new System.Drawing.Size(162, 107);
            this.tableLayoutPanelUSBID.TabIndex = 20;
            // 
            // lablePID
            // 
            this.lablePID.AutoSize = true;
            this.lablePID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lablePID.Font = new System.Drawing.Font("Consolas", 9F);
            this.lablePID.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lablePID.Location = new System.Drawing.Point(86, 53);
            this.lablePID.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lablePID.Name = "lablePID";
            this.lablePID.Size = new System.Drawing.Size(71, 54);
            this.lablePID.TabIndex = 8;
            this.lablePID.Text = "8888";
            this.lablePID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lablePidS
            // 
            this.lablePidS.AutoSize = true;
            this.lablePidS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lablePidS.Font = new System.Drawing.Font("Consolas", 9F);
            this.lablePidS.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lablePidS.Location = new System.Drawing.Point(5, 53);
            this.lablePidS.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lablePidS.Name = "lablePidS";
            this.lablePidS.Size = new System.Drawing.Size(71, 54);
            this.lablePidS.TabIndex = 6;
            this.lablePidS.Text = "PID:";
            this.lablePidS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lableVidS
            // 
            this.lableVidS.AutoSize = true;
            this.lableVidS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lableVidS.Font = new System.Drawing.Font("Consolas", 9F);
            this.lableVidS.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lableVidS.Location = new System.Drawing.Point(5, 0);
            this.lableVidS.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lableVidS.Name = "lableVidS";
            this.lableVidS.Size = new System.Drawing.Size(71, 53);
            this.lableVidS.TabIndex = 5;
            this.lableVidS.Text = "VID:";
            this.lableVidS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lableVID
            // 
            this.lableVID.AutoSize = true;
            this.lableVID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lableVID.Font = new System.Drawing.Font("Consolas", 9F);
            this.lableVID.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lableVID.Location = new System.Drawing.Point(86, 0);
            this.lableVID.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lableVID.Name = "lableVID";
            this.lableVID.Size = new System.Drawing.Size(71, 53);
            this.lableVID.TabIndex = 7;
            this.lableVID.Text = "8888";
            this.lableVID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonConnect
            // 
            this.buttonConnect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonConnect.BackColor = System.Drawing.SystemColors.Control;
            this.buttonConnect.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.buttonConnect.Location = new System.Drawing.Point(16, 182);
            this.buttonConnect.Margin = new System.Windows.Forms.Padding(5);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(139, 61);
            this.buttonConnect.TabIndex = 1;
            this.buttonConnect.Text = "连接";
            this.buttonConnect.UseVisualStyleBackColor = false;
            this.buttonConnect.Click += new System.EventHandler(this.Button_Click);
            // 
            // splitContainerText
            // 
            this.splitContainerText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerText.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerText.Location = new System.Drawing.Point(-7, 3);
            this.splitContainerText.Name = "splitContainerText";
            this.splitContainerText.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerText.Panel1
            // 
            this.splitContainerText.Panel1.Controls.Add(this.richTextBoxRx);
            this.splitContainerText.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainerText.Panel2
            // 
            this.splitContainerText.Panel2.Controls.Add(this.splitContainerTx);
            this.splitContainerText.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainerText.Panel2MinSize = 150;
            this.splitContainerText.Size = new System.Drawing.Size(991, 725);
            this.splitContainerText.SplitterDistance = 538;
            this.splitContainerText.SplitterIncrement = 2;
            this.splitContainerText.SplitterWidth = 8;
            this.splitContainerText.TabIndex = 0;
            this.splitContainerText.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainerAll_SplitterMoved);
            // 
            // richTextBoxRx
            // 
            this.richTextBoxRx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxRx.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxRx.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxRx.Name = "richTextBoxRx";
            this.richTextBoxRx.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.richTextBoxRx.Size = new System.Drawing.Size(991, 538);
            this.richTextBoxRx.TabIndex = 19;
            this.richTextBoxRx.Text = "";
            // 
            // splitContainerTx
            // 
            this.splitContainerTx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerTx.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerTx.IsSplitterFixed = true;
            this.splitContainerTx.Location = new System.Drawing.Point(0, 0);
            this.splitContainerTx.Name = "splitContainerTx";
            this.splitContainerTx.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerTx.Panel1
            // 
            this.splitContainerTx.Panel1.AutoScroll = true;
            this.splitContainerTx.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.splitContainerTx.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainerTx.Panel1MinSize = 40;
            // 
            // splitContainerTx.Panel2
            // 
            this.splitContainerTx.Panel2.Controls.Add(this.textBoxSend);
            this.splitContainerTx.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainerTx.Size = new System.Drawing.Size(991, 179);
            this.splitContainerTx.SplitterDistance = 40;
            this.splitContainerTx.TabIndex = 22;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.textBoxModeID, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxProtoHead, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxEventID, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(991, 40);
            this.tableLayoutPanel1.TabIndex = 20;
            // 
            // textBoxModeID
            // 
            this.textBoxModeID.Font = new System.Drawing.Font("Consolas", 10F);
            this.textBoxModeID.Location = new System.Drawing.Point(704, 3);
            this.textBoxModeID.Name = "textBoxModeID";
            this.textBoxModeID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxModeID.Size = new System.Drawing.Size(69, 39);
            this.textBoxModeID.TabIndex = 0;
            this.textBoxModeID.Text = "01";
            this.textBoxModeID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Consolas", 10F);
            this.label1.Location = new System.Drawing.Point(549, 0);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label1.Size = new System.Drawing.Size(149, 40);
            this.label1.TabIndex = 1;
            this.label1.Text = "ModuleID:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxProtoHead
            // 
            this.textBoxProtoHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxProtoHead.Font = new System.Drawing.Font("Consolas", 10F);
            this.textBoxProtoHead.Location = new System.Drawing.Point(3, 3);
            this.textBoxProtoHead.Name = "textBoxProtoHead";
            this.textBoxProtoHead.ReadOnly = true;
            this.textBoxProtoHead.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxProtoHead.Size = new System.Drawing.Size(540, 39);
            this.textBoxProtoHead.TabIndex = 4;
            this.textBoxProtoHead.Text = "protocol head...";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Consolas", 10F);
            this.label2.Location = new System.Drawing.Point(779, 0);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label2.Size = new System.Drawing.Size(134, 40);
            this.label2.TabIndex = 3;
            this.label2.Text = "EventID:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxEventID
            // 
            this.textBoxEventID.Font = new System.Drawing.Font("Consolas", 10F);
            this.textBoxEventID.Location = new System.Drawing.Point(919, 3);
            this.textBoxEventID.Name = "textBoxEventID";
            this.textBoxEventID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxEventID.Size = new System.Drawing.Size(69, 39);
            this.textBoxEventID.TabIndex = 2;
            this.textBoxEventID.Text = "20";
            this.textBoxEventID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxSend
            // 
            this.textBoxSend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxSend.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSend.Location = new System.Drawing.Point(0, 0);
            this.textBoxSend.Margin = new System.Windows.Forms.Padding(5);
            this.textBoxSend.Multiline = true;
            this.textBoxSend.Name = "textBoxSend";
            this.textBoxSend.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textBoxSend.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxSend.Size = new System.Drawing.Size(991, 135);
            this.textBoxSend.TabIndex = 3;
            this.textBoxSend.TextChanged += new System.EventHandler(this.textBoxTextChanged);
            // 
            // timerAtuoSend
            // 
            this.timerAtuoSend.Tick += new System.EventHandler(this.timerAtuoSend_Tick);
            // 
            // mianForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoSize = false;
            this.ClientSize = new System.Drawing.Size(1173, 824);
            this.Controls.Add(this.tableLayoutPanelAll);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MinimumSize = new System.Drawing.Size(1199, 895);
            this.Name = "mianForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HID Tools";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCloseing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.mianForm_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SizeChanged += new System.EventHandler(this.mianForm_SizeChanged);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tableLayoutPanelAll.ResumeLayout(false);
            this.panelCtrl.ResumeLayout(false);
            this.panelCtrl.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanelUSBID.ResumeLayout(false);
            this.tableLayoutPanelUSBID.PerformLayout();
            this.splitContainerText.Panel1.ResumeLayout(false);
            this.splitContainerText.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerText)).EndInit();
            this.splitContainerText.ResumeLayout(false);
            this.splitContainerTx.Panel1.ResumeLayout(false);
            this.splitContainerTx.Panel2.ResumeLayout(false);
            this.splitContainerTx.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTx)).EndInit();
            this.splitContainerTx.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel lable_RxNum;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel lable_TxNum;
        private System.Windows.Forms.MenuStrip menuStrip1;
        
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAbort;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemShow;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemBackColor;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemColor;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemReset;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelClear;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxDevices;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelStatus;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel6;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelInfo;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDeviceList;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSetting;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDataSet;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAbout;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFont;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxPackLen;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCRC;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAll;
        private System.Windows.Forms.Panel panelCtrl;
        public System.Windows.Forms.CheckBox checkBoxProtocol;
        private System.Windows.Forms.Button buttonSend;
        public System.Windows.Forms.CheckBox checkBoxHexTx;
        private System.Windows.Forms.Button buttonClearRx;
        public System.Windows.Forms.CheckBox checkBoxHexRx;
        public System.Windows.Forms.CheckBox checkBoxAtuoWrap;
        private System.Windows.Forms.Button buttonClearTx;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelUSBID;
        public System.Windows.Forms.Label lablePID;
        private System.Windows.Forms.Label lablePidS;
        private System.Windows.Forms.Label lableVidS;
        public System.Windows.Forms.Label lableVID;
        public System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.SplitContainer splitContainerText;
        private System.Windows.Forms.RichTextBox richTextBoxRx;
        private System.Windows.Forms.SplitContainer splitContainerTx;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox textBoxModeID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxProtoHead;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxEventID;
        public System.Windows.Forms.TextBox textBoxSend;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAutoSend;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Timer timerAtuoSend;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSendLog;
    }
}
