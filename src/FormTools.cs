/*
 * Provides a CRC calculator dialog plus two helper classes. The dialog fills its algorithm combo
 * box from CRCList, so one selected index picks both the polynomial text shown and the switch case
 * in buttonCalc_Click that calls the NullFX checksum routine. Input is parsed as hex through
 * hextools.GetBytes or taken as UTF-8 bytes, and the result appears as uppercase hex.
 * HexDecProcess offers key-press filters and decimal/hex string conversions, and IniFileOperate
 * reads and writes keys of an INI file beside the executable through the kernel32 profile-string
 * functions.
 */
using NullFX.CRC;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Utility;

namespace WindowsFormsAppHID
{
    public class FormTools : Form
    {

        /// <summary>
        /// Order must match the switch cases in buttonCalc_Click, since both are addressed by index
        /// alone; an entry added here without a matching case falls to the default and shows 00.
        /// </summary>
        List<CRCMode> CRCList = new List<CRCMode>
        {
            new CRCMode{name="CRC8",algo= "x^8 + x^7 + x^6 + x^4 + x^2 + 1"},

            new CRCMode{name="CRC16-Standard", algo= "x^16 + x^15 + x^2 + 1"},
            new CRCMode{name="CRC16-Ccitt", algo= "x^16 + x^12 + x^5 + 1"},
            new CRCMode{name="CRC16-CcittKermit", algo= "x^16 + x^12 + x^5 + 1"},
            new CRCMode{name="CRC16-Ccitt0xFFFF", algo= "x^16 + x^12 + x^5 + 1 initial CRC value of 0xffff"},
            new CRCMode{name="CRC16-Ccitt0x1D0F", algo= "x^16 + x^12 + x^5 + 1 initial CRC value of 0x1D0F"},
            new CRCMode{name="CRC16-Dnp", algo= "x^16 + x^13 + x^12 + x^11 + x^10 + x^8 + x^6 + x^5 + x^2 + 1"},
            new CRCMode{name="CRC16-Modbus", algo= "x^16 + x^15 + x^2 + 1 initial CRC value of 0xffff"},
            new CRCMode{name="CRC32", algo= "x^32 + x^26 + x^23 + x^22 + x^16 + x^12 + x^11 + x^10 + x^8 + x^7 + x^5 + x^4 + x^2 + x + 1"},
         };

        public FormTools()
        {
            InitializeComponent();

            // Drops the designer's item list so the entries come from CRCList only, keeping names
            // and indices in step with it.
            comboBoxAlgo.Items.Clear();

            foreach (var item in CRCList)
            {
                comboBoxAlgo.Items.Add(item.name);
            }
            // Index 1, CRC16-Standard, is preselected.
            comboBoxAlgo.SelectedIndex = 1;
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Holds the bytes of the latest calculation; each click replaces it.
        /// </summary>
        private byte[] crcBuffer;
        private void buttonClear_Click(object sender, EventArgs e)
        {
            textBoxInput.Text = "";
            textBoxOutput.Text = "";
        }

        private void buttonCalc_Click(object sender, EventArgs e)
        {
            // Stays 0 when the checksum call throws, so after the message box the output reads 00.
            uint result = 0;
            if (checkBoxHex.Checked)
            {
                int len = 0;
                // Hex mode hands the text to hextools.GetBytes, which sets crcBuffer.
                hextools.GetBytes(textBoxInput.Text, out crcBuffer, out len);
            }
            else
            {
                // Otherwise the characters themselves are checksummed as UTF-8, so typing AB
                // checksums the two bytes 0x41 0x42.
                crcBuffer = Encoding.UTF8.GetBytes(textBoxInput.Text);
            }
            try
            {
                // Case numbers are positions in CRCList; CRC8 and CRC32 have their own classes,
                // while every 16-bit variant goes through Crc16 with an algorithm selector.
                switch (comboBoxAlgo.SelectedIndex)
                {
                    case 0://NullFX_CRC.Crc8
                        result = NullFX.CRC.Crc8.ComputeChecksum(crcBuffer);
                        break;
                    case 1:
                        result = Crc16.ComputeChecksum(Crc16Algorithm.Standard, crcBuffer);
                        break;
                    case 2:
                        result = Crc16.ComputeChecksum(Crc16Algorithm.Ccitt, crcBuffer);
                        break;
                    case 3:
                        result = Crc16.ComputeChecksum(Crc16Algorithm.CcittKermit, crcBuffer);
                        break;
                    case 4:
                        result = Crc16.ComputeChecksum(Crc16Algorithm.CcittInitialValue0xFFFF, crcBuffer);
                        break;
                    case 5:
                        result = Crc16.ComputeChecksum(Crc16Algorithm.CcittInitialValue0x1D0F, crcBuffer);
                        break;
                    case 6:
                        result = Crc16.ComputeChecksum(Crc16Algorithm.Dnp, crcBuffer);
                        break;
                    case 7:
                        result = Crc16.ComputeChecksum(Crc16Algorithm.Modbus, crcBuffer);
                        break;
                    case 8:
                        result = NullFX.CRC.Crc32.ComputeChecksum(crcBuffer);
                        break;
                    default:
                        result = 0;
                        break;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("外星人入侵,请求支援", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }


            // X2 pads to at least two hex digits and no more, so a CRC16 of 0x00AB shows as AB and
            // a CRC8 of 0x0A as 0A.
            textBoxOutput.Text = result.ToString("X2");
        }

        private void comboBoxAlgo_TextChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while the typed text matches no item, so the lookup is skipped
            // rather than indexing CRCList with -1.
            if (comboBoxAlgo.SelectedIndex < 0)
                return;
            textBoxAlgo.Text = CRCList[comboBoxAlgo.SelectedIndex].algo;
        }

        /// <summary>
        /// Computes checksums of a fixed sample string and discards the results.
        /// </summary>
        private void testCrc()
        {
            string arrayAsString = "I am string content";
            byte[] arrayAsAscii = Encoding.UTF8.GetBytes(arrayAsString);

            NullFX.CRC.Crc32.ComputeChecksum(arrayAsAscii);

            Crc16.ComputeChecksum(Crc16Algorithm.Standard, arrayAsAscii);
        }

        private IContainer components = null;
        private TabControl tabControl1;
        private TabPage tabPageCRC;
        private TextBox textBoxInput;
        private Label label1;
        private TextBox textBoxOutput;
        private Label label4;
        private TextBox textBoxAlgo;
        private Label label3;
        private Button buttonClear;
        private Button buttonCalc;
        private Label label2;
        private ComboBox comboBoxAlgo;
        private CheckBox checkBoxHex;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormTools));
            this.tabControl1 = new TabControl();
            this.tabPageCRC = new TabPage();
            this.textBoxInput = new TextBox();
            this.label1 = new Label();
            this.checkBoxHex = new CheckBox();
            this.comboBoxAlgo = new ComboBox();
            this.label2 = new Label();
            this.buttonCalc = new Button();
            this.buttonClear = new Button();
            this.label3 = new Label();
            this.textBoxAlgo = new TextBox();
            this.label4 = new Label();
            this.textBoxOutput = new TextBox();
            this.tabControl1.SuspendLayout();
            this.tabPageCRC.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageCRC);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Margin = new Padding(4, 4, 4, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(1036, 573);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageCRC
            // 
            this.tabPageCRC.Controls.Add(this.textBoxOutput);
            this.tabPageCRC.Controls.Add(this.label4);
            this.tabPageCRC.Controls.Add(this.textBoxAlgo);
            this.tabPageCRC.Controls.Add(this.label3);
            this.tabPageCRC.Controls.Add(this.buttonClear);
            this.tabPageCRC.Controls.Add(this.buttonCalc);
            this.tabPageCRC.Controls.Add(this.label2);
            this.tabPageCRC.Controls.Add(this.comboBoxAlgo);
            this.tabPageCRC.Controls.Add(this.checkBoxHex);
            this.tabPageCRC.Controls.Add(this.label1);
            this.tabPageCRC.Controls.Add(this.textBoxInput);
            this.tabPageCRC.Location = new Point(8, 45);
            this.tabPageCRC.Margin = new Padding(4, 4, 4, 4);
            this.tabPageCRC.Name = "tabPageCRC";
            this.tabPageCRC.Padding = new Padding(4, 4, 4, 4);
            this.tabPageCRC.Size = new Size(1020, 520);
            this.tabPageCRC.TabIndex = 0;
            this.tabPageCRC.Text = "CRC";
            this.tabPageCRC.UseVisualStyleBackColor = true;
            // 
            // textBoxInput
            // 
            this.textBoxInput.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.textBoxInput.Font = new Font("Consolas", 12F);
            this.textBoxInput.Location = new Point(22, 64);
            this.textBoxInput.Margin = new Padding(4, 4, 4, 4);
            this.textBoxInput.Multiline = true;
            this.textBoxInput.Name = "textBoxInput";
            this.textBoxInput.Size = new Size(977, 202);
            this.textBoxInput.TabIndex = 0;
            this.textBoxInput.TextChanged += new EventHandler(this.textBox1_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(18, 21);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(116, 31);
            this.label1.TabIndex = 1;
            this.label1.Text = "输入内容:";
            // 
            // checkBoxHex
            // 
            this.checkBoxHex.AutoSize = true;
            this.checkBoxHex.Checked = true;
            this.checkBoxHex.CheckState = CheckState.Checked;
            this.checkBoxHex.Location = new Point(473, 318);
            this.checkBoxHex.Margin = new Padding(4, 4, 4, 4);
            this.checkBoxHex.Name = "checkBoxHex";
            this.checkBoxHex.Size = new Size(93, 35);
            this.checkBoxHex.TabIndex = 2;
            this.checkBoxHex.Text = "HEX";
            this.checkBoxHex.UseVisualStyleBackColor = true;
            // 
            // comboBoxAlgo
            // 
            this.comboBoxAlgo.Font = new Font("Consolas", 12F);
            this.comboBoxAlgo.FormattingEnabled = true;
            this.comboBoxAlgo.Items.AddRange(new object[] {
            "CRC8",
            "CRC16-Standard",
            "CRC16-Ccitt",
            "CRC16-CcittKermit",
            "CRC16-CcittInitialValue0xFFFF",
            "CRC16-CcittInitialValue0x1D0F",
            "CRC16-Dnp",
            "CRC16-Modbus",
            "CRC32"});
            this.comboBoxAlgo.Location = new Point(186, 310);
            this.comboBoxAlgo.Margin = new Padding(4, 4, 4, 4);
            this.comboBoxAlgo.Name = "comboBoxAlgo";
            this.comboBoxAlgo.Size = new Size(250, 45);
            this.comboBoxAlgo.TabIndex = 3;
            this.comboBoxAlgo.TextChanged += new EventHandler(this.comboBoxAlgo_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new Point(18, 318);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(116, 31);
            this.label2.TabIndex = 4;
            this.label2.Text = "算法选择:";
            // 
            // buttonCalc
            // 
            this.buttonCalc.Location = new Point(826, 293);
            this.buttonCalc.Margin = new Padding(4, 4, 4, 4);
            this.buttonCalc.Name = "buttonCalc";
            this.buttonCalc.Size = new Size(173, 76);
            this.buttonCalc.TabIndex = 5;
            this.buttonCalc.Text = "计算";
            this.buttonCalc.UseVisualStyleBackColor = true;
            this.buttonCalc.Click += new EventHandler(this.buttonCalc_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new Point(634, 293);
            this.buttonClear.Margin = new Padding(4, 4, 4, 4);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new Size(173, 76);
            this.buttonClear.TabIndex = 6;
            this.buttonClear.Text = "清空";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new EventHandler(this.buttonClear_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new Point(18, 398);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(92, 31);
            this.label3.TabIndex = 7;
            this.label3.Text = "多项式:";
            // 
            // textBoxAlgo
            // 
            this.textBoxAlgo.Font = new Font("Consolas", 12F);
            this.textBoxAlgo.Location = new Point(186, 388);
            this.textBoxAlgo.Margin = new Padding(4, 4, 4, 4);
            this.textBoxAlgo.Name = "textBoxAlgo";
            this.textBoxAlgo.ReadOnly = true;
            this.textBoxAlgo.Size = new Size(813, 45);
            this.textBoxAlgo.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new Point(18, 456);
            this.label4.Margin = new Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(116, 31);
            this.label4.TabIndex = 9;
            this.label4.Text = "计算结果:";
            // 
            // textBoxOutput
            // 
            this.textBoxOutput.Font = new Font("Consolas", 12F);
            this.textBoxOutput.Location = new Point(186, 453);
            this.textBoxOutput.Margin = new Padding(4, 4, 4, 4);
            this.textBoxOutput.Name = "textBoxOutput";
            this.textBoxOutput.Size = new Size(813, 45);
            this.textBoxOutput.TabIndex = 10;
            // 
            // FormTools
            // 
            this.AutoScaleDimensions = new SizeF(192F, 192F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(1036, 573);
            this.Controls.Add(this.tabControl1);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTools";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "小工具";
            this.tabControl1.ResumeLayout(false);
            this.tabPageCRC.ResumeLayout(false);
            this.tabPageCRC.PerformLayout();
            this.ResumeLayout(false);
        }

    }

    /// <summary>
    /// Stateless helpers: the Input methods return true when a key press should be accepted, and
    /// the conversion methods move text between decimal and hex through UInt32.
    /// </summary>
    class HexDecProcess
    {
        //输入的字符处理（轻量级）

        //Dec Key press
        public static bool InputIsDec(System.Windows.Forms.KeyPressEventArgs e)
        {
            // Char 8 is Backspace; 22 and 3 are what Ctrl+V and Ctrl+C produce, so editing and
            // clipboard keys stay allowed.
            if (e.KeyChar == (char)8) return true;
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9')) return true;
            if (e.KeyChar == (char)22) return true;//'粘贴'
            if (e.KeyChar == (char)3) return true;//'复制'

            return false;
        }


        //Hex Key press
        public static bool InputIsHex(System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)8) return true;
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9')) return true;
            if ((e.KeyChar >= 'a') && (e.KeyChar <= 'f')) return true;
            if ((e.KeyChar >= 'A') && (e.KeyChar <= 'F')) return true;
            if (e.KeyChar == (char)22) return true;//'粘贴'
            if (e.KeyChar == (char)3) return true;//'复制'

            return false;
        }

        //MAC Key Press
        public static bool InputIsMAC(System.Windows.Forms.KeyPressEventArgs e)
        {
            /*
             *ASCII 表规定00x1F为控制符,
              SpaceKey: 回车符：0Dh,键盘上的Backspace为08h    
            */
            //数字和字母有序排列
            if (e.KeyChar == (char)8) return true;
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9')) return true;
            if ((e.KeyChar >= 'a') && (e.KeyChar <= 'f')) return true;
            if ((e.KeyChar >= 'A') && (e.KeyChar <= 'F')) return true;
            // Unlike InputIsHex, a colon is accepted as a separator, and Ctrl+C is not in the
            // list.
            if (e.KeyChar == ':') return true;
            if (e.KeyChar == (char)22) return true;//'粘贴'

            return false;
        }

        public static string Dec2Hex_TextBox(string inputDec)
        {
            string out_str = "";

            // Empty input yields an empty string instead of a conversion error, so a cleared box
            // stays empty.
            if (inputDec != "")
            {
                UInt32 outInt32 = 0;
                // Convert.ToUInt32 throws FormatException for non-digits and OverflowException
                // above 4294967295; callers must handle both. Example: "255" gives "FF".
                outInt32 = Convert.ToUInt32(inputDec);
                out_str = String.Format("{0:X}", outInt32);
            }

            return out_str;
        }

        public static string Hex2Dec_TextBox(string inputHex)
        {
            string out_str = "";

            if (inputHex != "")
            {
                UInt32 outInt32 = 0;
                // Example: "FF" gives "255"; anything above FFFFFFFF throws OverflowException.
                outInt32 = Convert.ToUInt32(inputHex, 16);
                out_str = String.Format("{0:D}", outInt32);
            }
            return out_str;
        }
    }

    /// <summary>
    /// Wraps one INI file whose path is fixed at construction; each call goes straight to the
    /// kernel32 profile-string functions with no caching.
    /// </summary>
    class IniFileOperate
    {
        //声明写INI文件的API函数
        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filepath);

        //声明读INI文件的API函数
        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retval, int size, string filePath);

        //Read带有byte[]例子  
        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string defVal, Byte[] retVal, int size, string filePath);


        //文件路径字符串
        string iniFilePath = "";

        //Only Read/Write iniFilePath 
        public IniFileOperate(string iniFileName)
        {
            // Built from the executable's folder, not the current directory, so the same file is
            // used whatever folder the program is started from.
            iniFilePath = System.Windows.Forms.Application.StartupPath + "\\" + iniFileName;
        }

        public bool ExistINIFile()
        {
            return File.Exists(iniFilePath);
        }

        //Write key
        public void Write(string section, string key, string iValue)
        {
            // WritePrivateProfileString creates the file and section when they do not exist yet.
            WritePrivateProfileString(section, key, iValue, iniFilePath);
        }

        //Read key-val
        public string Read(string Section, string key)
        {
            //Size定义
            System.Text.StringBuilder temp = new System.Text.StringBuilder(1024);
            //GetPrivateProfileString用法
            GetPrivateProfileString(Section, key, "", temp, 1024, iniFilePath);

            // The 1024-character buffer holds at most 1023 characters plus the terminator, so
            // longer values come back cut short; a missing key gives the empty default.
            return temp.ToString();
        }

        public byte[] ReadBytes(string section, string key)
        {
            //Size定义
            Byte[] defT = new Byte[255];
            //GetPrivateProfileString用法
            GetPrivateProfileString(section, key, "", defT, 255, iniFilePath);

            // Returns the whole 255-byte buffer, not just the value: bytes after the value's end
            // stay zero, so callers must find where it ends.
            return defT;
        }

        //Delate INI file
        public void DelIniFile()
        {
            // File.Delete does nothing when the file is already gone.
            File.Delete(iniFilePath);
        }
    }
}
