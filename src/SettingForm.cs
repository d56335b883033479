using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsAppHID
{
    /// <summary>
    /// 自定义设置: display length and auto-send interval. OK writes both into the main form's
    /// userCfg; the receive display and the auto-send timer read them from there.
    /// </summary>
    public class SettingForm : Form
    {
        private mianForm mainForm;

        public SettingForm(mianForm form)
        {
            InitializeComponent();
            mainForm = form;
        }

        /// <summary>
        /// This only fills the box; userCfg is not changed unless OK succeeds.
        /// </summary>
        public void setShowLegth(int length)
        {
            textBoxShowLength.Text = length.ToString();
        }

        public void setAutoInterval(int interval)
        {
            textBoxInterval.Text = interval.ToString();
        }

        private void textBoxDec_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled to true drops the key, so only keys that InputIsDec accepts reach
            // either box.
            e.Handled = !HexDecProcess.InputIsDec(e);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A paste skips KeyPress, and an empty box or a number too large for int fails
            // TryParse, so both boxes are parsed again here.
            if (!int.TryParse(textBoxShowLength.Text, out int length) || !int.TryParse(textBoxInterval.Text, out int interval))
            {
                MessageBox.Show("请输入数字", "^..^", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            mainForm.userCfg.showLength = length;
            mainForm.userCfg.autoSendInterval = interval;
            // Setting DialogResult closes the modal dialog. A failed parse returns first and
            // leaves it open.
            this.DialogResult = DialogResult.OK;
        }

        private IContainer components = null;
        private Label label1;
        private TextBox textBoxShowLength;
        private Label label2;
        private TextBox textBoxInterval;
        private Button buttonOK;
        private Button buttonCancel;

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
            this.label1 = new Label();
            this.textBoxShowLength = new TextBox();
            this.label2 = new Label();
            this.textBoxInterval = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(24, 30);
            this.label1.Name = "label1";
            this.label1.Text = "显示长度:";
            // 
            // textBoxShowLength
            // 
            this.textBoxShowLength.Location = new Point(260, 24);
            this.textBoxShowLength.Name = "textBoxShowLength";
            this.textBoxShowLength.Size = new Size(200, 39);
            this.textBoxShowLength.TabIndex = 0;
            this.textBoxShowLength.KeyPress += new KeyPressEventHandler(this.textBoxDec_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(24, 90);
            this.label2.Name = "label2";
            this.label2.Text = "发送间隔(ms):";
            // 
            // textBoxInterval
            // 
            this.textBoxInterval.Location = new Point(260, 84);
            this.textBoxInterval.Name = "textBoxInterval";
            this.textBoxInterval.Size = new Size(200, 39);
            this.textBoxInterval.TabIndex = 1;
            this.textBoxInterval.KeyPress += new KeyPressEventHandler(this.textBoxDec_KeyPress);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(120, 150);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(150, 50);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(300, 150);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(150, 50);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "取消";
            // 
            // SettingForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(192F, 192F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(490, 224);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxShowLength);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxInterval);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "自定义";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
