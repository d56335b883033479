/*
 * A Windows Forms front end for one HID device: it lists device paths, opens the chosen one, shows
 * incoming reports and sends typed data. Received reports go from the HID library's callback into
 * ReceiveBuff and signal hidRxEvent. showThread takes them one at a time, formats them as hex or
 * text and appends them to richTextBoxRx on the UI thread. Sending goes the other way: hidSend, on
 * the UI thread, turns textBoxSend into bytes (optionally framed by protocGenerate), stores them
 * in TxBuff and signals hidTxEvent, and Send_Thread splits them into report-sized writes.
 * HidConnect starts both threads after a successful open and stops them before closing; device
 * removal and form closing stop them too. Settings live in Properties.Settings: Form1_Load reads
 * them through ConfigFileLoad and FormCloseing writes them through ConfigFileSave.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Utility;
using HidDevice;
using System.Text;
using System.Threading;
using Protocol;

namespace WindowsFormsAppHID
{

    public partial class mianForm : Form
    {
        /// <summary>
        /// Each Set of an AutoResetEvent releases one waiting thread and then resets. hidTxEvent
        /// wakes Send_Thread once hidSend has filled TxBuff, and hidRxEvent wakes showThread once a
        /// report is queued. Being static, they are shared by every instance of the form.
        /// </summary>
        static AutoResetEvent hidTxEvent = new AutoResetEvent(false);
        static AutoResetEvent hidRxEvent = new AutoResetEvent(false);

        /// <summary>
        /// Settings dialog built once in the constructor with this form passed in; Form1_Load
        /// pushes the display length and auto send interval into it, and the settings menu shows it
        /// modally.
        /// </summary>
        SettingForm Setting;

        /// <summary>
        /// Compared with the version kept in the stored settings; any difference makes
        /// ConfigFileLoad reset every setting to its default. It also forms the window title.
        /// </summary>
        private string AppVersion = "V2.0.5";

        /// <summary>
        /// Path of the device chosen in the device list, set by toolStropComboxTextChanged from
        /// hidList; HidConnect opens it and copies it into userCfg.hidPath only after a successful
        /// open.
        /// </summary>
        public string curHIDPath = null;

        public Config userCfg;
        /// <summary>
        /// Mirrors the auto send menu check. When true, the send button starts and stops
        /// timerAtuoSend instead of sending once, and Send_Thread leaves the button enabled while
        /// writing.
        /// </summary>
        private bool autoSend = false;
        /// <summary>
        /// False until Form1_Load has applied the stored settings, so splitter and size events
        /// raised while the layout is being set up do not overwrite the saved splitter distance.
        /// </summary>
        private bool ui_load_finish = false;

        Hid HID = new Hid();
        /// <summary>
        /// Set only by HidConnect and HidDeviceRemoved; Button_Click, Open_HID and FormCloseing
        /// read it to decide whether to connect, disconnect or close the device.
        /// </summary>
        public bool Hid_isConnected = false;
        /// <summary>
        /// Full device paths kept in the same order as the device combo box items, so the combo's
        /// SelectedIndex indexes this list.
        /// </summary>
        private List<string> hidList = new List<string>();

        private Thread Thread_Show;
        private bool ThreadShowAbort = false;
        /// <summary>
        /// Running count of received bytes, summed on the HID callback thread and shown by the
        /// display thread; clearRx and the status bar reset label set it back to zero.
        /// </summary>
        private uint hidRxCnt = 0;
        private uint FameNum = 0;

        private uint hidTxCnt = 0;
        /// <summary>
        /// Byte count of the message just built by hidSend, framing included when the protocol is
        /// on; zero when hidSend returns early.
        /// </summary>
        private int thisTimeTXLen = 0;
        /// <summary>
        /// Payload bytes per report: 64 until a device is opened, then set by updateDeviceInfo to
        /// the report length less the report ID byte. The receive size only decides whether "..."
        /// follows a hex line; the transmit size is the packet size Send_Thread splits messages
        /// into.
        /// </summary>
        private int hidRxMaxPackLen = 64;
        private int hidTxMaxPackLen = 64;
        /// <summary>
        /// A concurrent queue because HidDataReceived fills it on the library's thread while
        /// showThread drains it on its own.
        /// </summary>
        private ConcurrentQueue<byte[]> ReceiveBuff = new ConcurrentQueue<byte[]>();	//接收缓存

        /// <summary>
        /// Message waiting to be sent, written by hidSend on the UI thread and read by Send_Thread;
        /// null means nothing is pending.
        /// </summary>
        private byte[] TxBuff = null;
        private Thread Thread_Send = null;
        private bool ThreadSendAbort = false;

        public mianForm()
        {
            // Creates the controls; it must run before the lines below, which use them.
            InitializeComponent();
            // Under Mono the report length box keeps the width of the first layout, made while it
            // is still empty; a minimum of its designed width at 96 dpi (100 at the designer's
            // 192 dpi) keeps it visible, and on .NET the box is never narrower than that.
            toolStripTextBoxPackLen.TextBox.MinimumSize = new Size(50, 0);

            // Turns off the WinForms cross-thread check; the show, send and HID read threads still
            // hand every change to a control to the UI thread with Invoke or BeginInvoke.
            Control.CheckForIllegalCrossThreadCalls = false;
            Setting = new SettingForm(this);
        }

        #region 窗体创建完成

        /// <summary>
        /// 加载程序时触发
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            this.Text = "HID Plus " + AppVersion;
            /* 加载配置信息 */
            try
            {
                // ConfigFileLoad also sets the hex and protocol check boxes directly, and may
                // first reset everything to defaults on a version mismatch.
                userCfg = ConfigFileLoad();
            }
            catch (System.Configuration.ConfigurationErrorsException ex)
            {
                // Stored settings that can't be read are shown and their file dropped, so that the
                // defaults are loaded as on a first start.
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The error may wrap the one that names the file, so the inner exception's file
                // name is preferred. Reload then rereads the settings with that file gone, so the
                // second load starts from defaults.
                System.IO.File.Delete(((ex.InnerException as System.Configuration.ConfigurationErrorsException) ?? ex).Filename);
                Properties.Settings.Default.Reload();
                userCfg = ConfigFileLoad();
            }
            
            /* 根据配置文件初始化 */
            checkBoxProtocol.Checked = false;
            // The stored protocol choice is overridden here: framing always starts off with its
            // check box hidden, so the ModuleID/EventID row is collapsed below.
            checkBoxProtocol.Visible = false;
            Setting.setShowLegth(userCfg.showLength);
            Setting.setAutoInterval(userCfg.autoSendInterval);

            // The stored size is applied only when both width and height are non-zero; for
            // example, 0 x 895 keeps the designer size.
            if ((userCfg.formWidth * userCfg.formHeight) != 0)
            {
                this.Width = userCfg.formWidth;
                this.Height = userCfg.formHeight;
            }

            // Assigned rather than added, so running Form1_Load again from the reset menu still
            // leaves one handler of each.
            HID.DataReceived = HidDataReceived;
            HID.DeviceRemoved = HidDeviceRemoved;
            // A null path, the reset default, means no device has been connected: connect stays
            // disabled and the ID labels stay hidden until a device is picked.
            if (userCfg.hidPath == null)
            {
                buttonConnect.Enabled = false;
                lablePID.Hide();
                lableVID.Hide();
            }
            else if (userCfg.hidPath != "")
            {
                // The path begins with the 12 characters "\\?\hid#vid_", so characters 12 to 15
                // are the vendor ID and, after "&pid_", 21 to 24 the product ID;
                // "\\?\hid#vid_12ab&pid_34cd..." gives 12AB and 34CD. scanHid later uses these
                // labels to reselect the device.
                lableVID.Text = userCfg.hidPath.Substring(12, 4).ToUpper();
                lablePID.Text = userCfg.hidPath.Substring(21, 4).ToUpper();
            }

            // Setting the text raises textBoxTextChanged, which writes the same string back into
            // userCfg.sendStr.
            textBoxSend.Text = userCfg.sendStr;
            /* 颜色设置 */
            if (userCfg.font != null)
            {
                richTextBoxRx.Font = userCfg.font;
                textBoxSend.Font = userCfg.font;
            }

            // Color.Empty stands for no stored colour and leaves the designer colours in place.
            if (userCfg.foreColor != Color.Empty)
            {
                richTextBoxRx.ForeColor = userCfg.foreColor;
                textBoxSend.ForeColor = userCfg.foreColor;
            }
            if (userCfg.backColor != Color.Empty)
            {
                richTextBoxRx.BackColor = userCfg.backColor;
                textBoxSend.BackColor = userCfg.backColor;
            }

            // Zero keeps the designer distance of 538.
            if (userCfg.splitterDist != 0)
            {
                splitContainerText.SplitterDistance = userCfg.splitterDist;
            }

            splitContainerTx.Panel1Collapsed = !checkBoxProtocol.Checked;
            // Raises toolStripMenuItemSendLog_CheckedChanged when the value changes, which copies
            // it back into userCfg.sendLog.
            toolStripMenuItemSendLog.Checked = userCfg.sendLog;

            // Filling the device list selects an entry, which raises toolStropComboxTextChanged
            // and so sets curHIDPath.
            scanHid(userCfg, hidList);
            // Set last, so only splitter moves made after loading are saved.
            ui_load_finish = true;
        }

        private void mianForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        #endregion

        #region 窗口事件

        /* 窗体关闭事件 */
        private void FormCloseing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // The Application.Exit() below closes this form again; under Mono that nested close
            // would run this handler again without end, so it returns at once as on .NET.
            if (e.CloseReason == CloseReason.ApplicationExitCall)
            {
                return;
            }
            // Closing is held back while the device is closed, the threads stopped and the
            // settings saved. Clearing Cancel and calling Application.Exit then end the program
            // even when saving failed.
            e.Cancel = true;
            /* 断开HID */
            if (Hid_isConnected)
            {
                HID.CloseDevice();
            }
            StopShowThread();
            StopSendThread();

            try
            {
                ConfigFileSave(userCfg);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            e.Cancel = false;
            System.Windows.Forms.Application.Exit();
        }
        #endregion


        #region 工具函数
        /// <summary>
        /// 扫描HID连接
        /// </summary>
        /// <param name="cfg"></param>
        /// <param name="hidList"></param>
        public void scanHid(Config cfg, List<string> hidList)
        {
            // The HID library fills dev with device paths. Only paths starting with "\\?\hid#vid_"
            // are listed, since the VID and PID are read at fixed positions after that prefix.
            List<string> dev = new List<string>();
            /* 扫描HID设备 */
            HID.FindHid(ref dev);
            // Both lists are cleared together so their indices keep matching; clearing the items
            // leaves SelectedIndex at -1, which toolStropComboxTextChanged treats as no device.
            hidList.Clear();
            toolStripComboBoxDevices.ComboBox.Items.Clear();
            toolStripComboBoxDevices.ComboBox.SelectedIndex = -1;


            bool hadTarget = false;
            int i = 0;
            // The labels hold upper-case IDs while device paths are lower case, hence ToLower
            // before the Contains test.
            string curVID = lableVID.Text.ToLower();
            string curPID = lablePID.Text.ToLower();
            foreach (string str in dev)
            {
                if (str.StartsWith(@"\\?\hid#vid_"))
                {
                    // Added to hidList before the combo item, so a selection change raised while
                    // filling finds the path at the same index.
                    hidList.Add(str);
                    // Shows 34 characters from index 8: the path without its "\\?\hid#" prefix,
                    // starting at "vid_".
                    string s2add = str.Substring(8, 34);
                    toolStripComboBoxDevices.ComboBox.Items.Add(s2add);

                    /* 尝试选取历史设备 */
                    if ((curPID.Length * curVID.Length) != 0)
                    {
                        // A path containing both the current VID and PID is selected; once
                        // hadTarget is true, later entries no longer move the selection.
                        if (str.Contains(curVID) && str.Contains(curPID))
                        {
                            toolStripComboBoxDevices.ComboBox.SelectedIndex = i;
                            hadTarget = true;
                        }
                    }

                    // Until a match is found, entry 0 is kept selected, so with devices listed but
                    // none matching, the first one ends up chosen; with no listed devices the
                    // index stays -1.
                    if (hadTarget == false)
                    {
                        toolStripComboBoxDevices.ComboBox.SelectedIndex = 0;
                    }
                    i += 1;
                }
            }
        }

        /// <summary>
        /// 将设置保存为配置文件
        /// </summary>
        /// <param name="cfg">配置文件</param>
        public void ConfigFileSave(Config cfg)
        {
            // Position and size come from the form itself and the hex and protocol flags from the
            // check boxes. The other values come from cfg, which the event handlers keep up to
            // date.
            Properties.Settings.Default.locationX = Location.X;
            Properties.Settings.Default.locationY = Location.Y;
            Properties.Settings.Default.formWidth = this.Width;
            Properties.Settings.Default.formHeight = this.Height;
            Properties.Settings.Default.hidPath = cfg.hidPath;
            Properties.Settings.Default.showLength = cfg.showLength;
            Properties.Settings.Default.readHex = checkBoxHexRx.Checked;
            Properties.Settings.Default.writeHex = checkBoxHexTx.Checked;
            Properties.Settings.Default.protoEn = checkBoxProtocol.Checked;
            Properties.Settings.Default.sendStr = cfg.sendStr;
            Properties.Settings.Default.font = cfg.font;
            Properties.Settings.Default.foreColor = cfg.foreColor;
            Properties.Settings.Default.backColor = cfg.backColor;
            Properties.Settings.Default.splitterDist = cfg.splitterDist;
            Properties.Settings.Default.autoSendInterval = cfg.autoSendInterval;
            Properties.Settings.Default.sendLog = cfg.sendLog;
            // No try here, so an exception from Save reaches FormCloseing's catch.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// 从配置文件加载配置
        /// </summary>
        /// <returns></returns>
        public Config ConfigFileLoad()
        {
            Config cfg = new Config();
            // cfg.version keeps the stored value even after a reset; only the stored setting is
            // updated.
            cfg.version = Properties.Settings.Default.version;

            /* 不匹配则恢复默认 */
            if (cfg.version != AppVersion)
            {
                // Runs before any value is read, so after a version change every field below gets
                // the defaults ConfigFileReset has just saved.
                ConfigFileReset();
            }

            cfg.locationX = Properties.Settings.Default.locationX;
            cfg.locationY = Properties.Settings.Default.locationY;
            cfg.formWidth = Properties.Settings.Default.formWidth;
            cfg.formHeight = Properties.Settings.Default.formHeight;
            cfg.hidPath = Properties.Settings.Default.hidPath;
            cfg.showLength = Properties.Settings.Default.showLength;
            // These check boxes are set directly rather than kept in cfg; ConfigFileSave reads
            // them back from the check boxes.
            checkBoxHexRx.Checked = Properties.Settings.Default.readHex;
            checkBoxHexTx.Checked = Properties.Settings.Default.writeHex;
            checkBoxProtocol.Checked = Properties.Settings.Default.protoEn;
            cfg.sendStr = Properties.Settings.Default.sendStr;
            cfg.font = Properties.Settings.Default.font;
            cfg.foreColor = Properties.Settings.Default.foreColor;
            cfg.backColor = Properties.Settings.Default.backColor;
            cfg.splitterDist = Properties.Settings.Default.splitterDist;
            cfg.autoSendInterval = Properties.Settings.Default.autoSendInterval;
            // A stored interval of 0 becomes 1000 ms, since timerAtuoSend.Interval is set from
            // this value when auto send starts and must be at least 1.
            if(cfg.autoSendInterval == 0)
            {
                cfg.autoSendInterval = 1000;
            }
            cfg.sendLog = Properties.Settings.Default.sendLog;
            return cfg;
        }
        /// <summary>
        /// 重设配置文件
        /// </summary>
        public void ConfigFileReset()
        {
            // FontConverter parses "Consolas, 12pt" into the default display font.
            var cvt = new System.Drawing.FontConverter();

            Properties.Settings.Default.version = AppVersion;
            Properties.Settings.Default.locationX = 0;
            Properties.Settings.Default.locationY = 0;
            // 1199 x 895 equals the form's MinimumSize.
            Properties.Settings.Default.formWidth = 1199;
            Properties.Settings.Default.formHeight = 895;
            Properties.Settings.Default.font = (Font)cvt.ConvertFromString("Consolas, 12pt");
            Properties.Settings.Default.foreColor = Color.Black;
            Properties.Settings.Default.backColor = Color.White;
            Properties.Settings.Default.readHex = true;
            Properties.Settings.Default.writeHex = true;
            Properties.Settings.Default.protoEn = true;
            // Null rather than "", so Form1_Load disables connect and hides the ID labels.
            Properties.Settings.Default.hidPath = null;
            Properties.Settings.Default.showLength = 64;
            Properties.Settings.Default.splitterDist = 600;
            Properties.Settings.Default.sendStr = "00 01 02 03 04 05 06 07 08";
            Properties.Settings.Default.autoSendInterval = 1000;
            Properties.Settings.Default.sendLog = false;
            Properties.Settings.Default.Save();
            // Cleared so layout changes made while Form1_Load reapplies the defaults are not
            // saved; Form1_Load sets it again when done.
            ui_load_finish = false;
        }


        /// <summary>
        /// 更新设备信息
        /// </summary>
        /// <param name="isConnected"></param>
        public void updateDeviceInfo(bool isConnected)
        {
            if (isConnected)
            {
                // BCDDevice is shown in hex; for example, 0x0200 appears as 200.
                toolStripStatusLabelInfo.Text = $"{HID.ManufacturerString}/{HID.ProductString}/{HID.BCDDevice:X}/{ HID.SerialNumberString}";
                // Windows HID report lengths include a leading report ID byte, so a 65-byte report
                // leaves 64 payload bytes per packet. When disconnected, these sizes keep the last
                // device's values.
                hidTxMaxPackLen = HID.OutputReportLength - 1; 
                hidRxMaxPackLen = HID.InputReportLength - 1;
                toolStripTextBoxPackLen.Text = hidRxMaxPackLen.ToString();
            }
            else
            {
                toolStripStatusLabelInfo.Text = "";
            }
        }

        /// <summary>
        /// 连接
        /// </summary>
        public void HidConnect()
        {
            // Disabled for the whole call so a second click can't re-enter; it is enabled again
            // afterwards even if an exception was caught.
            buttonConnect.Enabled = false;

            try
            {
                // The button caption holds the connection state: "连接" means closed and opens
                // curHIDPath, "断开" means open and closes it. With no path selected, nothing
                // happens.
                if (buttonConnect.Text == "连接")
                {
                    if (curHIDPath != null)
                    {
                        // A zero result counts as opened. Both threads start before
                        // Hid_isConnected is set and stay idle until an event is signalled.
                        if (Open_HID(curHIDPath) == 0)
                        {
                            StartShowThread();
                            StartSendThread();
                            toolStripStatusLabelStatus.ForeColor = Color.ForestGreen;
                            toolStripStatusLabelStatus.Text = "已连接";
                            buttonConnect.BackColor = Color.LimeGreen;
                            Hid_isConnected = true;
                            buttonConnect.Text = "断开";

                            // Only a path that opened is remembered, so the next start reselects
                            // it.
                            userCfg.hidPath = curHIDPath;
                        }
                        else
                        {
                            toolStripStatusLabelStatus.ForeColor = Color.Red;
                            toolStripStatusLabelStatus.Text = "连接失败";
                            MessageBox.Show("哎呦喂,打不开了", "^..^", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else if (buttonConnect.Text == "断开")
                {
                    buttonConnect.Text = "连接";

                    StopShowThread();     //先关接收线程,以防收到回报
                    StopSendThread();
                    autoSendAbort();
                    toolStripStatusLabelStatus.Text = "已断开";
                    toolStripStatusLabelStatus.ForeColor = Color.Red;
                    buttonConnect.BackColor = SystemColors.Control;
                    HID.CloseDevice();
                    Hid_isConnected = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            buttonConnect.Enabled = true;
            // Refreshes the status text and, when connected, the report sizes used by both
            // threads.
            updateDeviceInfo(Hid_isConnected);
        }
        #endregion

        #region hid操作
        public Hid.HID_RETURN Open_HID(string hidpath)
        {
            // If a device is already open, HidConnect runs its disconnect branch first, and 100 ms
            // pass before the new path is opened.
            if (Hid_isConnected)
            {
                HidConnect();
                Thread.Sleep(100);
            }
            return HID.OpenDevice(hidpath);
        }

        /// <summary>
        /// Called by the HID library when the device disappears. It resets the UI to disconnected,
        /// stops auto send and ends the display and send threads.
        /// </summary>
        private void HidDeviceRemoved(object sender, EventArgs e)
        {
            // Raised on the HID library's read thread; BeginInvoke lets that thread end, since
            // CloseDevice waits for it.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(HidDeviceRemoved), sender, e);
                return;
            }
            toolStripStatusLabelStatus.Text = "已断开";
            toolStripStatusLabelStatus.ForeColor = Color.Red;
            buttonConnect.Text = "连接";
            buttonConnect.BackColor = SystemColors.Control;
            Hid_isConnected = false;
            StopShowThread();     //先关接收线程,以防收到回报
            StopSendThread();
            autoSendAbort();
            if (HID != null)
            {
                HID.CloseDevice();
            }
        }

        /// <summary>
        /// Runs on the HID library's callback thread. The report is queued in ReceiveBuff and the
        /// display thread is woken; reports arriving before the display runs wait there in order.
        /// </summary>
        public void HidDataReceived(object sender, report e)
        {
            try
            {
                ReceiveBuff.Enqueue(e.reportBuff);
                // The byte total grows by the buffer's length per report; the display thread shows
                // the new total after its next write.
                hidRxCnt += (uint)e.reportBuff.Length;

                // Setting an event that is already set adds nothing, which is why showThread sets
                // it again while the queue is not empty.
                hidRxEvent.Set();
            }
            catch
            {
                MessageBox.Show("出错啦!", "^..^", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 显示线程



        public void StartShowThread()
        {
            // Cleared before the thread starts, so an earlier stop does not end the new loop at
            // once.
            ThreadShowAbort = false;

            Thread_Show = new Thread(showThread)
            {
                Priority = ThreadPriority.Normal
            };

            Thread_Show.Start();
        }

        public void StopShowThread()
        {
            // The flag alone cannot end a thread blocked in WaitOne, so a live thread is also
            // aborted; the ThreadAbortException lands in showThread's catch and the thread ends.
            ThreadShowAbort = true;

            if ((Thread_Show != null) && Thread_Show.IsAlive == true)
            {
                Thread_Show.Abort();
            }
        }

        /// <summary>
        /// 显示线程
        /// </summary>
        private void showThread()
        {
            try
            {
                while (ThreadShowAbort == false)
                {
                    hidRxEvent.WaitOne();
                    // Reports that arrive together set the event once, so one report is shown per
                    // wake-up and the event is set again while more are queued.
                    byte[] ReceiveData;
                    // An empty queue happens when a wake-up finds the report already taken.
                    if (!ReceiveBuff.TryDequeue(out ReceiveData))
                    {
                        continue;
                    }
                    if (!ReceiveBuff.IsEmpty)
                    {
                        hidRxEvent.Set();
                    }

                    StringBuilder sbTemp = new StringBuilder();
                    if (checkBoxHexRx.Checked)
                    {
                        // Hex mode formats the report under userCfg.showLength; when that is below
                        // the payload size, for example 16 against 64, "..." marks the cut line.
                        sbTemp.Append(hextools.Hex2String(ReceiveData, userCfg.showLength, " "));
                        if (userCfg.showLength < hidRxMaxPackLen)
                        {
                            sbTemp.Append("...");
                        }
                    }
                    else
                    {
                        // Text mode decodes the whole report, its zero padding included.
                        sbTemp.Append(Encoding.Default.GetString(ReceiveData));
                    }

                    /* rt插入文本 */
                    // Written on the UI thread: under Mono a scroll from this thread deadlocks
                    // with the UI thread's message loop.
                    this.Invoke((MethodInvoker)delegate
                    {
                        // The same lock is taken by hidSend's echo, so a received report and a
                        // send echo never interleave their header and data.
                        lock (richTextBoxRx)
                        {
                            if (checkBoxAtuoWrap.Checked)
                            {
                                sbTemp.Append(Environment.NewLine);
                                DateTime dtNow = DateTime.Now;
                                // The blue header has a line break before and after it; at
                                // 10:15:30.045 it reads "[10:15:30 45]Rx:", with the milliseconds
                                // not padded. Without auto wrap, reports follow each other with no
                                // separator.
                                string strTime = string.Format("{0}[{1}{2}]Rx:{0}", Environment.NewLine, dtNow.ToString("HH:mm:ss"), " " + dtNow.Millisecond);
                                richTextBoxRx.SelectionColor = Color.Blue;
                                richTextBoxRx.AppendText(strTime);
                            }
                            // SelectionColor at the end of the text colours what AppendText adds
                            // next, so the header is blue and the data is in the user's colour.
                            richTextBoxRx.SelectionColor = userCfg.foreColor;
                            richTextBoxRx.AppendText(sbTemp.ToString());
                            richTextBoxRx.ScrollToCaret();
                        }

                        FameNum += 1;
                        // Shows the byte total, not the report count.
                        this.lable_RxNum.Text = hidRxCnt.ToString();
                    });
                }
            }
            catch (Exception)
            {
                return;
            }
        }
        #endregion

        #region 发送按钮

        /// <summary>
        /// Parses the ModuleID and EventID boxes as hex bytes (designer defaults "01" and "20") and
        /// wraps the payload through pro.getProtoData. The returned header is shown as
        /// BitConverter's dash-separated pairs, like "0A-1B".
        /// </summary>
        private bool protocGenerate(in byte[] payload, out byte[] protocol)
        {
            byte[] head = null;
            try
            {
                byte ModuleID = hextools.HexToByte(textBoxModeID.Text);
                byte EventID = hextools.HexToByte(textBoxEventID.Text);
                protocol = pro.getProtoData(in ModuleID, in EventID, payload, out head);
                textBoxProtoHead.Text = BitConverter.ToString(head);
                return true;
            }
            catch (Exception)
            {
                // Any parse or framing error clears protocol and returns false, so hidSend queues
                // nothing.
                MessageBox.Show("外星人入侵,请求支援", "^..^", MessageBoxButtons.OK, MessageBoxIcon.Error);
                protocol = null;
                textBoxProtoHead.Text = "兄弟,喝多了吧!";
                return false;
            }
        }
        /// <summary>
        /// Runs on the UI thread, from the button or a Windows Forms timer tick. It builds bytes
        /// from textBoxSend, stores them in TxBuff and signals the send thread; it never writes to
        /// the device itself.
        /// </summary>
        private void hidSend()
        {
            thisTimeTXLen = 0;

            if (checkBoxHexTx.Checked)
            {
                int headLen = 0;
                byte[] dat2send = hextools.GetBytes(textBoxSend.Text, out headLen);
                /* 协议 */
                if (checkBoxProtocol.Checked)
                {
                    bool ret = protocGenerate(in dat2send, out TxBuff);
                    if (!ret)
                    {
                        return;
                    }
                    else
                    {
                        thisTimeTXLen = TxBuff.Length;
                    }
                }
                else
                {
                    // Empty input is refused only without framing; with the protocol on, an empty
                    // payload still goes to protocGenerate.
                    if (dat2send.Length == 0)
                    {
                        MessageBox.Show("空空如也", "^?^", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    TxBuff = dat2send;
                    thisTimeTXLen = TxBuff.Length;
                }
            }
            else
            {
                // Text mode sends UTF-8 bytes, for example "AB" as 0x41 0x42, while "中" takes
                // three bytes.
                byte[] dat2send = new UTF8Encoding().GetBytes(textBoxSend.Text);
                /* 协议 */
                if (checkBoxProtocol.Checked)
                {
                    bool ret = protocGenerate(in dat2send, out TxBuff);
                    if (!ret)
                    {
                        return;
                    }
                    else
                    {
                        thisTimeTXLen = TxBuff.Length;
                    }
                }
                else
                {
                    if (dat2send.Length == 0)
                    {
                        MessageBox.Show("空空如也", "^?^", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    TxBuff = dat2send;
                    thisTimeTXLen = TxBuff.Length;
                }
            }
            // Counted when the message is queued rather than when it is written, and framing bytes
            // are included.
            hidTxCnt += (uint)thisTimeTXLen;
            lable_TxNum.Text = hidTxCnt.ToString();
            // The echo writes a blue "[time]Tx:" header and then the sent bytes in hex, even in
            // text mode and whatever the auto wrap box says.
            if (userCfg.sendLog)
            {
                StringBuilder sbTemp = new StringBuilder();
                lock (richTextBoxRx)
                {
                    DateTime dtNow = DateTime.Now;
                    string strTime = string.Format("{0}[{1}{2}]Tx:{0}", Environment.NewLine, dtNow.ToString("HH:mm:ss"), " " + dtNow.Millisecond);
                    richTextBoxRx.SelectionColor = Color.Blue;
                    richTextBoxRx.AppendText(strTime);
                    sbTemp.Append(hextools.Hex2String(TxBuff));
                    sbTemp.Append(Environment.NewLine);
                    richTextBoxRx.SelectionColor = userCfg.foreColor;
                    richTextBoxRx.AppendText(sbTemp.ToString());
                    richTextBoxRx.ScrollToCaret();
                }
            }
            // Must stay last so TxBuff is fully set before the send thread reads it.
            hidTxEvent.Set();
        }
        #endregion

        #region 发送线程
        /// <summary>
        /// Follows the same pattern as StartShowThread; the new thread waits on hidTxEvent.
        /// </summary>
        public void StartSendThread()
        {
            ThreadSendAbort = false;

            Thread_Send = new Thread(Send_Thread)
            {
                Priority = ThreadPriority.Normal
            };

            Thread_Send.Start();
        }

        public void StopSendThread()
        {
            // As with the show thread, abort is needed because the thread may be blocked in
            // WaitOne.
            ThreadSendAbort = true;
            if ((Thread_Send != null) && (Thread_Send.IsAlive == true))
            {
                Thread_Send.Abort();
            }
        }

        private void Send_Thread()
        {
            try
            {
                while (ThreadSendAbort == false)
                {
                    hidTxEvent.WaitOne();
                    // The message is taken once, so one that hidSend queues while it is written
                    // neither takes its length nor is cleared below.
                    byte[] sendBuff = TxBuff;
                    if (sendBuff != null)
                    {
                        if (!autoSend)
                        {
                            // Manual sends disable the button until the whole message is written;
                            // in auto send the button stays usable so the timer can be stopped.
                            this.Invoke((MethodInvoker)delegate { buttonSend.Enabled = false; });
                        }

                        // Scratch packet of 1024 bytes, which bounds the packet length this loop
                        // can copy.
                        byte[] packBuff = new byte[1024];
                        // For example, 150 bytes with 64-byte packets gives 2 full packets and a
                        // 22-byte rest, so three writes of 64, 64 and 22 bytes.
                        int hidPackNum = sendBuff.Length / hidTxMaxPackLen;
                        int hidPackLenRest = sendBuff.Length % hidTxMaxPackLen;
                        int sendLength = 0;

                        for (int i = 0; i < hidPackNum; i++)
                        {
                            Array.Copy(sendBuff, sendLength, packBuff, 0, hidTxMaxPackLen);
                            sendLength += hidTxMaxPackLen;
                            // SendBytes gets the data length and the packet size. A failed write
                            // stops auto send and shows a warning on the UI thread; the remaining
                            // packets are still attempted.
                            if(HID.SendBytes(packBuff, hidTxMaxPackLen, hidTxMaxPackLen) != Hid.HID_RETURN.SUCCESS)
                            {
                                this.Invoke((MethodInvoker)delegate
                                {
                                    autoSendAbort();
                                    MessageBox.Show("出问题啦,再试一下吧", "^@^", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                });
                            }
                            // Leaves 2 ms between full packets.
                            Thread.Sleep(2);
                        }

                        if (hidPackLenRest > 0)
                        {
                            // Zeroed first, so the bytes after the rest, for example after byte 22
                            // of 64, are zero instead of left over from the last full packet.
                            Array.Clear(packBuff, 0, 1024);
                            Array.Copy(sendBuff, sendLength, packBuff, 0, hidPackLenRest);
                            sendLength += hidPackLenRest;
                            if(HID.SendBytes(packBuff, hidPackLenRest, hidTxMaxPackLen) != Hid.HID_RETURN.SUCCESS)
                            {
                                this.Invoke((MethodInvoker)delegate
                                {
                                    autoSendAbort();
                                    MessageBox.Show("出问题啦,再试一下吧", "^@^", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                });
                            }

                        }

                        // Clearing TxBuff marks the message as sent, so a stray hidTxEvent signal
                        // does not send it again; a newer message is left for the next pass.
                        Interlocked.CompareExchange(ref TxBuff, null, sendBuff);
                        // Re-enabled after every message, including in auto send mode where it was
                        // never disabled.
                        this.Invoke((MethodInvoker)delegate { buttonSend.Enabled = true; });
                    }
                    Thread.Sleep(1);
                }
            }
            catch (Exception)
            {
                return;
            }
        }
        #endregion

        #region 清空接收区域
        private void clearRx()
        {
            // Clears the view and both receive counters; reports still queued are shown
            // afterwards.
            richTextBoxRx.Clear();
            hidRxCnt = 0;
            FameNum = 0;
            lable_RxNum.Text = "0";
        }
        #endregion

        #region 清空发送区域

        private void clearTx()
        {
            hidTxCnt = 0;
            lable_TxNum.Text = "0";
            // Clearing raises textBoxTextChanged, so the stored send text becomes empty too.
            textBoxSend.Text = "";
        }
        #endregion

        #region 按键事件
        /// <summary>
        /// 按键事件
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            // All four buttons share this handler and are told apart by control Name.
            Button butTemp = (Button)sender;
            if (butTemp.Name == "buttonConnect")
            {
                HidConnect();
            }
            else if (butTemp.Name == "buttonSend")
            {
                if (!Hid_isConnected)
                {
                    // With nothing connected and no device chosen, the send is refused and auto
                    // send reset; with a device chosen, sending connects first.
                    if(curHIDPath==null||curHIDPath=="")
                    {
                        autoSendAbort();
                        MessageBox.Show("哎呀,设备打不开啦!", "^..^", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    HidConnect();                    
                }

                if (Hid_isConnected)
                {
                    // In auto send mode, the caption "自动发送" or "停止发送" toggles the timer; the first
                    // send comes one interval after starting, for example 1000 ms.
                    if (autoSend)
                    {
                        if (butTemp.Text == "自动发送")
                        {
                            butTemp.Text = "停止发送";
                            timerAtuoSend.Interval = userCfg.autoSendInterval;
                            timerAtuoSend.Start();
                        }
                        else
                        {
                            butTemp.Text = "自动发送";
                            timerAtuoSend.Stop();
                        }
                    }
                    else
                    {
                        hidSend();
                    }
                }
            }
            else if (butTemp.Name == "buttonClearRx")
            {
                clearRx();
            }
            else if (butTemp.Name == "buttonClearTx")
            {
                clearTx();
            }  
        }
        #endregion

        #region 文本修改事件
        /// <summary>
        /// 文本修改事件
        /// </summary>
        private void textBoxTextChanged(object sender, EventArgs e)
        {
            TextBox txTemp = (TextBox)sender;
            if (txTemp.Name == "textBoxSend")
            {
                // Kept in step so ConfigFileSave stores the last text typed.
                userCfg.sendStr = txTemp.Text;
            }
        }
        #endregion

        #region 标签事件
        private void toolStripStatusLableClick(object sender, EventArgs e)
        {
            // Resets both byte counters but leaves the text areas alone.
            hidRxCnt = 0;
            hidTxCnt = 0;
            this.lable_RxNum.Text = hidRxCnt.ToString();
            this.lable_TxNum.Text = hidTxCnt.ToString();
        }
        #endregion

        #region 菜单栏事件



        private void toolStropComboxTextChanged(object sender, EventArgs e)
        {
            var tsTemp = (ToolStripComboBox)sender;
            if (tsTemp.Name == "toolStripComboBoxDevices")
            {
                // -1 occurs after scanHid clears the list or while no item is chosen.
                if (tsTemp.ComboBox.SelectedIndex == -1)
                {
                    lableVID.Hide();
                    lablePID.Hide();
                    buttonConnect.Enabled = false;
                    return;
                }
                // Uses the same fixed offsets as Form1_Load.
                curHIDPath = hidList[tsTemp.ComboBox.SelectedIndex];

                string vid = curHIDPath.Substring(12, 4).ToUpper();
                string pid = curHIDPath.Substring(21, 4).ToUpper();
                if (vid != "" && pid != "")
                {
                    lableVID.Text = vid;
                    lablePID.Text = pid;
                    lableVID.Show();
                    lablePID.Show();
                    buttonConnect.Enabled = true;
                }
                else
                {
                    lableVID.Hide();
                    lablePID.Hide();
                    buttonConnect.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 菜单栏项目点击
        /// </summary>
        private void ToolStripMenuItemClick(object sender, EventArgs e)
        {
            ToolStripMenuItem tsTemp = (ToolStripMenuItem)sender;
            if (tsTemp.Name == "ToolStripMenuItemShow")
            {
                // Modal; SettingForm was given this form in the constructor.
                Setting.ShowDialog();
            }
            else if (tsTemp.Name == "ToolStripMenuItemFont")
            {
                if (fontDialog1.ShowDialog() == DialogResult.OK)
                {
                    userCfg.font = fontDialog1.Font;
                    richTextBoxRx.Font = userCfg.font;
                    textBoxSend.Font = userCfg.font;
                }
            }
            else if (tsTemp.Name == "ToolStripMenuItemColor")
            {
                if (colorDialog1.ShowDialog() == DialogResult.OK)
                {
                    userCfg.foreColor = colorDialog1.Color;
                    richTextBoxRx.ForeColor = userCfg.foreColor;
                    textBoxSend.ForeColor = userCfg.foreColor;
                }
            }
            else if (tsTemp.Name == "ToolStripMenuItemBackColor")
            {
                if (colorDialog1.ShowDialog() == DialogResult.OK)
                {
                    userCfg.backColor = colorDialog1.Color;
                    richTextBoxRx.BackColor = userCfg.backColor;
                    textBoxSend.BackColor = userCfg.backColor;
                }
            }
            else if (tsTemp.Name == "ToolStripMenuItemReset")
            {
                DialogResult rel = MessageBox.Show("客官,您确定?\r\n过这村可没这店啊!", "!!!", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (rel == DialogResult.OK)
                {
                    // Reset saves the defaults, then Form1_Load reloads them into the controls and
                    // rescans the devices.
                    ConfigFileReset();
                    Form1_Load(null, null);
                }
            }
            else if (tsTemp.Name == "toolStripMenuItemAutoSend")
            {

            }
            else if (tsTemp.Name == "ToolStripMenuItemAbout")
            {
                // Both the About and the CRC tool open as modal dialogs and are created anew on
                // each click.
                About about = new About();
                about.ShowDialog();
            }
            else if (tsTemp.Name == "ToolStripMenuItemCRC")
            {
                FormTools formTools = new FormTools();
                formTools.ShowDialog();
            }
        }
        #endregion

        #region 设备管理
        private void toolStripComboBoxDevices_Click(object sender, EventArgs e)
        {
            // Wired to the combo's DropDown event, so devices are rescanned each time the list
            // opens.
            scanHid(userCfg, hidList);
        }
        #endregion

        #region 设置菜单

        private void checkBoxProtocol_Click(object sender, EventArgs e)
        {
            // Also wired to the hex send box's click; it only follows the protocol box, collapsing
            // the ModuleID/EventID row when framing is off.
            splitContainerTx.Panel1Collapsed = !checkBoxProtocol.Checked;
        }

        private void splitContainerAll_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Saves the splitter distance only once loading is done.
            if (ui_load_finish)
            {
                userCfg.splitterDist = splitContainerText.SplitterDistance;
            }
        }

        private void mianForm_SizeChanged(object sender, EventArgs e)
        {
            // Saves the splitter distance after resizes as well, once loading is done.
            if (ui_load_finish)
            {
                userCfg.splitterDist = splitContainerText.SplitterDistance;
            } 
        }

        private void timerAtuoSend_Tick(object sender, EventArgs e)
        {
            // Each tick builds a new message; if the previous one is still being written, TxBuff
            // is replaced and Send_Thread picks up the newer one on its next pass.
            hidSend();
        }

        /// <summary>
        /// Stops the timer and restores the send button caption for the current mode. It is also
        /// called when the connection closes and, through Invoke, when the send thread's write
        /// fails.
        /// </summary>
        private void autoSendAbort()
        {
            timerAtuoSend.Stop();
            buttonSend.Text = autoSend ? "自动发送" : "发送";
        }


        private void toolStripMenuItemAtuoSend_CheckedChanged(object sender, EventArgs e)
        {
            // Turning auto send on only changes the caption; turning it off also stops a running
            // timer.
            autoSend = toolStripMenuItemAutoSend.Checked;

            if (autoSend)
            {
                buttonSend.Text = "自动发送";
            }
            else
            {
                timerAtuoSend.Stop();
                buttonSend.Text = "发送";
            }
        }

        private void toolStripMenuItemSendLog_CheckedChanged(object sender, EventArgs e)
        {
            // Saved later by ConfigFileSave and read by hidSend to decide on the echo.
            userCfg.sendLog = toolStripMenuItemSendLog.Checked;
        }
        #endregion 
    }
}
