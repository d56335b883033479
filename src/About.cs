/*
 * Shows a fixed-size dialog whose read-only, multi-line text box is filled with a built-in change
 * log when the form loads and then scrolled to its end once the form is shown, so the newest
 * entries are in view. A link label opens a web page through the shell and reports any failure in
 * a message box.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsAppHID
{
    public class About : Form
    {

        /// <summary>
        /// Verbatim string, so its line breaks and leading spaces reach the text box unchanged;
        /// entries run oldest first, which is why About_Shown moves the caret to the end.
        /// </summary>
        private string txt = @"V2.0.0:
    1, 支持高速HID
    2, 支持自动读取报告长度
    3, 增加CRC小工具
    4, 增加协议支持
V2.0.1:
    1, 修复CRC工具结果显示异常
V2.0.2:
    1, 修复窗口记忆功能
    2, 增加自动发送功能
V2.0.3:
    1, 修复自动发送,无法停止bug
    2, 增加发送回显功能
V2.0.4:
    1, 增加设备version字段显示
    2, 修改设置界面弹窗逻辑
    3, 修改设备扫描逻辑
V2.0.5:
    1, 微调布局，低分辨率设备显示更合理
    2, 关闭特殊功能";

        public About()
        {
            InitializeComponent();
        }
        private void About_Load(object sender, EventArgs e)
        {
            txt_About.AppendText(txt);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start("https://blog.example/devauthor");
            }
            catch (Exception)
            {
                MessageBox.Show("无法连接失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void About_Shown(object sender, EventArgs e)
        {
            txt_About.Focus();            //设置此控件获得焦点    
            txt_About.Select(txt_About.Text.Length, 0);//光标定位到文本最后    
            txt_About.ScrollToCaret();//滚动到控件光标处
        }

        private IContainer components = null;
        private Label label3;
        private LinkLabel linkLabel1;
        private TextBox txt_About;
        private Label label5;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(About));
            this.label3 = new Label();
            this.linkLabel1 = new LinkLabel();
            this.txt_About = new TextBox();
            this.label5 = new Label();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Bottom;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Consolas", 13.125F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.Blue;
            this.label3.Location = new Point(565, 534);
            this.label3.Margin = new Padding(6, 0, 6, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(265, 41);
            this.label3.TabIndex = 2;
            this.label3.Text = "2022年10月1日";
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = AnchorStyles.Bottom;
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new Font("Consolas", 13.125F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel1.ForeColor = SystemColors.Highlight;
            this.linkLabel1.LinkColor = Color.Blue;
            this.linkLabel1.Location = new Point(825, 534);
            this.linkLabel1.Margin = new Padding(6, 0, 6, 0);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(94, 41);
            this.linkLabel1.TabIndex = 4;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Lin";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // txt_About
            // 
            this.txt_About.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.txt_About.Font = new Font("Consolas", 13.125F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txt_About.Location = new Point(30, 24);
            this.txt_About.Margin = new Padding(6);
            this.txt_About.Multiline = true;
            this.txt_About.Name = "txt_About";
            this.txt_About.ReadOnly = true;
            this.txt_About.ScrollBars = ScrollBars.Vertical;
            this.txt_About.Size = new Size(902, 342);
            this.txt_About.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Bottom;
            this.label5.AutoSize = true;
            this.label5.Font = new Font("楷体", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = Color.Red;
            this.label5.Location = new Point(61, 404);
            this.label5.Margin = new Padding(6, 0, 6, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(836, 96);
            this.label5.TabIndex = 5;
            this.label5.Text = "山河永在 生生不息 \r\n                 盛世华诞 举国同庆";
            // 
            // About
            // 
            this.AutoScaleDimensions = new SizeF(192F, 192F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(960, 596);
            this.Controls.Add(this.txt_About);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(6);
            this.MinimizeBox = false;
            this.Name = "About";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "关于";
            this.Load += new EventHandler(this.About_Load);
            this.Shown += new EventHandler(this.About_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
