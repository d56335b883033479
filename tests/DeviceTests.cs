/*
 * Drives the main form through AppDriver against two loopback devices and checks device listing,
 * connect and disconnect, sending, the receive display, the byte counters, auto send and
 * unplugging. Each test builds its own AppDriver in a using block, so every test works on a newly
 * built form. Received text is read straight from the receive box, where each report normally adds
 * a time-stamped Rx header line and then a data line. RxLines turns that text into indexable
 * entries once enough headers have appeared. Unplug is scoped with using, and after it is disposed
 * the device can be connected again.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsAppHID.Tests
{
    /// <summary>
    /// The device jobs against the stand-in's two loopback devices: every output report comes
    /// back as the next input report.
    /// </summary>
    public class DeviceTests
    {
        /// <summary>
        /// The box is read again on each call, so polling lambdas always see the latest text rather
        /// than a copy.
        /// </summary>
        private static string Rx(AppDriver app) => app.Get<RichTextBox>("richTextBoxRx").Text;

        /// <summary>
        /// Asserts through AppDriver.Until that at least count ']Rx:' headers are present, with the
        /// box text as the failure message, then splits the text on newlines, trims each entry and
        /// drops blank ones.
        /// </summary>
        private static string[] RxLines(AppDriver app, int count)
        {
            Assert.True(AppDriver.Until(() => Regex.Matches(Rx(app), @"\]Rx:").Count >= count), Rx(app));
            // Each report gives a header entry and then a data entry, so report n (from 0) has its
            // data at index 2n+1. With two reports, index 1 holds the first report's data and
            // index 3 the second's.
            return Rx(app).Split('\n').Select(l => l.Trim()).Where(l => l != "").ToArray();
        }

        /// <summary>Opens the device list as a click on its arrow does.</summary>
        private static ComboBox OpenList(AppDriver app)
        {
            ComboBox devices = app.Get<ToolStripComboBox>("toolStripComboBoxDevices").ComboBox;
            devices.DroppedDown = true;
            // The pump gives the form's drop-down handling time to run before the caller reads
            // Items.
            AppDriver.Pump(50);
            return devices;
        }

        private static void Select(AppDriver app, int index)
        {
            // The list is opened before the index is set, so the rescan comes first and the index
            // refers to the refreshed items.
            ComboBox devices = OpenList(app);
            devices.SelectedIndex = index;
            devices.DroppedDown = false;
            // Closing and pumping lets the selection handlers run before the caller clicks
            // Connect.
            AppDriver.Pump(50);
        }

        /// <summary>Asserts that the connection's display and send threads have ended.</summary>
        private static void AssertEnded(Thread show, Thread send)
        {
            Assert.True(AppDriver.Until(() => !show.IsAlive && !send.IsAlive));
        }

        [Fact]
        public void OpeningTheListRescansAndChoosingTheSecondShowsItsIds()
        {
            using (AppDriver app = new AppDriver())
            {
                // Emptying the items first proves the two ids come from the rescan on opening and
                // not from the list built at start.
                app.Get<ToolStripComboBox>("toolStripComboBoxDevices").ComboBox.Items.Clear();
                ComboBox devices = OpenList(app);
                Assert.Equal(new object[] { @"vid_1209&pid_0001#7&1a2b3c4d&0&000", @"vid_1209&pid_0002#7&5e6f7a8b&0&000" }, devices.Items.Cast<object>());
                // Selecting a device fills the labels from the vid_ and pid_ parts of its id, so
                // vid_1209&pid_0002 gives 1209 and 0002, and it enables Connect.
                devices.SelectedIndex = 1;
                Assert.Equal("1209", app.Text("lableVID"));
                Assert.Equal("0002", app.Text("lablePID"));
                Assert.True(app.Get<Button>("buttonConnect").Enabled);
            }
        }

        [Fact]
        public void ConnectShowsTheDeviceAndDisconnectClosesIt()
        {
            using (AppDriver app = new AppDriver())
            {
                // Device 1 reports a 32-byte pack length and device 0 a 64-byte one, and the pack
                // length box shows each value after connecting.
                Select(app, 1);
                app.Click("buttonConnect");
                Assert.Equal("已连接", app.Text("toolStripStatusLabelStatus"));
                Assert.Equal("断开", app.Text("buttonConnect"));
                Assert.Equal("Stand-in/Loopback 32/200/SN0002", app.Text("toolStripStatusLabelInfo"));
                ToolStripTextBox packLen = app.Get<ToolStripTextBox>("toolStripTextBoxPackLen");
                Assert.Equal("32", packLen.Text);
                // The box must be at least as wide as its rendered text so the value isn't
                // clipped. The actual width is the failure message.
                Assert.True(packLen.TextBox.Width >= TextRenderer.MeasureText(packLen.Text, packLen.Font).Width, packLen.TextBox.Width.ToString());
                // The threads are fetched while connected, so the same thread objects can be
                // checked after disconnect, whatever the fields hold by then.
                Thread show = app.Get<Thread>("Thread_Show"), send = app.Get<Thread>("Thread_Send");

                app.Click("buttonConnect");
                Assert.Equal("已断开", app.Text("toolStripStatusLabelStatus"));
                Assert.Equal("连接", app.Text("buttonConnect"));
                Assert.Equal("", app.Text("toolStripStatusLabelInfo"));
                AssertEnded(show, send);

                // Reconnecting to device 0 after a disconnect must refresh the pack length to 64.
                Select(app, 0);
                app.Click("buttonConnect");
                Assert.Equal("64", app.Text("toolStripTextBoxPackLen"));
            }
        }

        [Fact]
        public void ADeviceThatIsGoneFailsToConnect()
        {
            // Unplug is entered after the form is built, so the device is listed but gone when
            // Connect is clicked. A message box appears, the status shows failure and the button
            // keeps its connect text.
            using (AppDriver app = new AppDriver())
            using (AppDriver.Unplug())
            {
                Assert.Equal("^..^", AppDriver.Modal(() => app.Click("buttonConnect")));
                Assert.Equal("连接失败", app.Text("toolStripStatusLabelStatus"));
                Assert.Equal("连接", app.Text("buttonConnect"));
            }
        }

        [Fact]
        public void SendWhileDisconnectedConnectsAndSendsHexAndText()
        {
            using (AppDriver app = new AppDriver())
            {
                // Send with no connection first connects to the selected device and then sends the
                // default nine bytes 00 to 08.
                app.Click("buttonSend");
                Assert.Equal("已连接", app.Text("toolStripStatusLabelStatus"));
                // The echo is padded to the report length, so 29 characters cover the nine sent
                // bytes plus the first padding zero (10 bytes × 3 characters − 1 trailing space).
                // The Tx count is 9 because it counts only the typed bytes.
                Assert.Equal("00 01 02 03 04 05 06 07 08 00", RxLines(app, 1)[1].Substring(0, 29));
                Assert.Equal("9", app.Text("lable_TxNum"));

                // With both hex boxes off, the text is sent as bytes and the echo is shown back as
                // text.
                app.Get<CheckBox>("checkBoxHexTx").Checked = false;
                app.Get<CheckBox>("checkBoxHexRx").Checked = false;
                app.Get<TextBox>("textBoxSend").Text = "你好 HID";
                app.Click("buttonSend");
                // The zero padding ends the text in the box.
                Assert.Equal("你好 HID", RxLines(app, 2)[3]);
                // The count rises by 10, which matches the text's UTF-8 length: 3 bytes for each
                // of the two Chinese characters plus 4 for " HID". Index 3 is the second report's
                // data entry.
                Assert.Equal("19", app.Text("lable_TxNum"));
            }
        }

        [Fact]
        public void ALongSendIsCutIntoZeroPaddedReports()
        {
            using (AppDriver app = new AppDriver())
            {
                // The text is 150 bytes from 00 to 95 hex. The i % 256 never wraps here because i
                // stays below 150.
                app.Get<TextBox>("textBoxSend").Text = string.Join(" ", Enumerable.Range(0, 150).Select(i => (i % 256).ToString("X2")));
                app.Click("buttonSend");
                // Three reports of 64 come back, the last of them 22 bytes and 42 zeros.
                string[] lines = RxLines(app, 3);
                // The Rx count adds whole reports, 3 × 64 = 192, while the Tx count keeps the 150
                // bytes typed.
                Assert.Equal("192", app.Text("lable_RxNum"));
                Assert.Equal("150", app.Text("lable_TxNum"));
                Assert.StartsWith("00 01 02", lines[1]);
                // Data entries are at indexes 1, 3 and 5. The second report starts at byte 64 =
                // 0x40 and the third at byte 128 = 0x80.
                Assert.StartsWith("40 41 42", lines[3]);
                string last = lines[5];
                Assert.StartsWith("80 81 82 83 84 85 86 87 88 89 8A 8B 8C 8D 8E 8F 90 91 92 93 94 95 00 00", last);
                // The 22 data bytes take 22 × 3 = 66 characters, so from character 66 onward the
                // line is only padding: 42 zeros, or 84 digits once spaces are removed.
                Assert.Equal(new string('0', 42 * 2), last.Substring(66).Replace(" ", ""));
            }
        }

        [Fact]
        public void AnEmptySendOrNoDeviceWarnsAndSendsNothing()
        {
            using (AppDriver app = new AppDriver())
            {
                // A box holding only a space has nothing to send, so a warning box appears and the
                // Tx count stays 0.
                app.Get<TextBox>("textBoxSend").Text = " ";
                Assert.Equal("^?^", AppDriver.Modal(() => app.Click("buttonSend")));
                Assert.Equal("0", app.Text("lable_TxNum"));
            }
            // This time Unplug is entered before the form is built, so the start-up scan lists no
            // device and Send warns instead of connecting.
            using (AppDriver.Unplug())
            using (AppDriver app = new AppDriver())
            {
                Assert.Empty(app.Get<ToolStripComboBox>("toolStripComboBoxDevices").Items);
                Assert.Equal("^..^", AppDriver.Modal(() => app.Click("buttonSend")));
                Assert.Equal("0", app.Text("lable_TxNum"));
            }
        }

        [Fact]
        public void ReceiveIsShownCutAtTheDisplayLength()
        {
            using (AppDriver app = new AppDriver())
            {
                // With a display length of 4, only the first four bytes of each 64-byte report are
                // shown, followed by "...". The Rx count still adds the full 64.
                app.Form.userCfg.showLength = 4;
                app.Click("buttonSend");
                string[] lines = RxLines(app, 1);
                // The header is a time of three two-digit fields plus a one- to three-digit
                // number, followed by "]Rx:".
                Assert.Matches(@"^\[\d\d:\d\d:\d\d \d{1,3}\]Rx:$", lines[0]);
                Assert.Equal("00 01 02 03...", lines[1]);
                Assert.Equal("64", app.Text("lable_RxNum"));

                // With auto wrap off, a report gets no header and no trailing newline. The newline
                // in the expected tail is the one that ended the first, wrapped report.
                app.Get<CheckBox>("checkBoxAtuoWrap").Checked = false;
                app.Click("buttonSend");
                Assert.True(AppDriver.Until(() => Rx(app).EndsWith("03...\n00 01 02 03...")), Rx(app));
                Assert.Equal("128", app.Text("lable_RxNum"));

                // Reports that arrive together are each shown, none overwritten by the next.
                foreach (byte b in new byte[] { 0x11, 0x22, 0x33 })
                {
                    // HidDataReceived is called directly with a null sender, three times with no
                    // pump in between, so the reports are delivered back to back.
                    app.Form.HidDataReceived(null, new HidDevice.report(Enumerable.Repeat(b, 64).ToArray()));
                }
                Assert.True(AppDriver.Until(() => Rx(app).EndsWith("03...11 11 11 11...22 22 22 22...33 33 33 33...")), Rx(app));
                // A report shorter than the display length shows only its own bytes.
                app.Form.HidDataReceived(null, new HidDevice.report(new byte[] { 0x44, 0x44 }));
                // Even for two bytes, the "..." mark is still appended.
                Assert.True(AppDriver.Until(() => Rx(app).EndsWith("33 33 33 33...44 44...")), Rx(app));
            }
        }

        [Fact]
        public void SendEchoLogsEachSendInBlue()
        {
            using (AppDriver app = new AppDriver())
            {
                // The menu item toggles userCfg.sendLog. With it on, each send is echoed into the
                // receive box ahead of any reply.
                app.Click("toolStripMenuItemSendLog");
                Assert.True(app.Form.userCfg.sendLog);
                app.Click("buttonSend");
                RichTextBox rx = app.Get<RichTextBox>("richTextBoxRx");
                Assert.Matches(@"^\n\[\d\d:\d\d:\d\d \d{1,3}\]Tx:\n00 01 02 03 04 05 06 07 08\n", rx.Text);
                // Index 0 is the leading newline and index 1 is the '[', so character 2 is the
                // first digit of the Tx header's time, which must be blue.
                rx.Select(2, 1);
                Assert.Equal(System.Drawing.Color.Blue.ToArgb(), rx.SelectionColor.ToArgb());
            }
        }

        [Fact]
        public void AutoSendRepeatsAtTheIntervalUntilStopped()
        {
            using (AppDriver app = new AppDriver())
            {
                // The menu item only puts the button into auto mode. The button itself then starts
                // and stops the timer.
                app.Click("toolStripMenuItemAutoSend");
                Assert.Equal("自动发送", app.Text("buttonSend"));
                // The interval is set before starting because the timer takes it when the button
                // starts it.
                app.Form.userCfg.autoSendInterval = 100;
                app.Click("buttonSend");
                Assert.Equal("停止发送", app.Text("buttonSend"));
                Assert.Equal(100, app.Get<System.Windows.Forms.Timer>("timerAtuoSend").Interval);
                // 27 = three sends of the 9 default bytes.
                Assert.True(AppDriver.Until(() => app.Text("lable_TxNum") == "27"));

                app.Click("buttonSend");
                Assert.Equal("自动发送", app.Text("buttonSend"));
                string sent = app.Text("lable_TxNum");
                // 300 ms spans three intervals, so an unchanged count shows the timer stopped.
                AppDriver.Pump(300);
                Assert.Equal(sent, app.Text("lable_TxNum"));

                // Turning the menu item off again gives the button back its plain send text.
                app.Click("toolStripMenuItemAutoSend");
                Assert.Equal("发送", app.Text("buttonSend"));
            }
        }

        [Fact]
        public void ClearReceiveClearSendAndResetCounters()
        {
            using (AppDriver app = new AppDriver())
            {
                app.Click("buttonSend");
                RxLines(app, 1);
                // Clearing receive empties the box and the Rx count only. The Tx count keeps its
                // 9.
                app.Click("buttonClearRx");
                Assert.Equal("", Rx(app));
                Assert.Equal("0", app.Text("lable_RxNum"));
                Assert.Equal("9", app.Text("lable_TxNum"));

                // Clearing send empties the text and resets the Tx count.
                app.Click("buttonClearTx");
                Assert.Equal("", app.Text("textBoxSend"));
                Assert.Equal("0", app.Text("lable_TxNum"));

                // A one-byte send still comes back as a full 64-byte report, so the Rx count
                // reaches 64.
                app.Get<TextBox>("textBoxSend").Text = "01";
                app.Click("buttonSend");
                Assert.True(AppDriver.Until(() => app.Text("lable_RxNum") == "64"));
                // The status-bar clear resets both counts together.
                app.Click("toolStripStatusLabelClear");
                Assert.Equal("0", app.Text("lable_RxNum"));
                Assert.Equal("0", app.Text("lable_TxNum"));
            }
        }

        [Fact]
        public void UnplugWhileConnectedDisconnectsAndReconnectWorks()
        {
            using (AppDriver app = new AppDriver())
            {
                // The test connects, switches to auto mode and starts it, so the unplug happens
                // while the timer is sending.
                app.Click("buttonConnect");
                Thread show = app.Get<Thread>("Thread_Show"), send = app.Get<Thread>("Thread_Send");
                app.Click("toolStripMenuItemAutoSend");
                app.Click("buttonSend");
                using (AppDriver.Unplug())
                {
                    // Inside Unplug, the form must notice the loss by itself and show the
                    // disconnected status.
                    Assert.True(AppDriver.Until(() => app.Text("toolStripStatusLabelStatus") == "已断开"));
                    Assert.Equal("连接", app.Text("buttonConnect"));
                    AssertEnded(show, send);
                    // Auto send stops with the connection, so nothing more is counted as sent.
                    Assert.Equal("自动发送", app.Text("buttonSend"));
                    Assert.False(app.Get<System.Windows.Forms.Timer>("timerAtuoSend").Enabled);
                }
                // With Unplug disposed, the device is back. Auto mode is turned off, and a manual
                // connect and a single send must work again.
                app.Click("toolStripMenuItemAutoSend");
                app.Click("buttonConnect");
                Assert.Equal("已连接", app.Text("toolStripStatusLabelStatus"));
                app.Click("buttonSend");
                Assert.StartsWith("00 01 02", RxLines(app, 1)[1]);
            }
        }
    }
}
