using System.Windows.Forms;
using Xunit;

namespace WindowsFormsAppHID.Tests
{
    public class StartTests
    {
        [Fact]
        public void J1_MainWindowLoadsAndSelectsAStandInDevice()
        {
            using (AppDriver app = new AppDriver())
            {
                Assert.Equal("HID Plus V2.0.5", app.Form.Text);
                ComboBox devices = app.Get<ToolStripComboBox>("toolStripComboBoxDevices").ComboBox;
                Assert.Equal(2, devices.Items.Count);
                Assert.Equal(0, devices.SelectedIndex);
                Assert.Equal("1209", app.Text("lableVID"));
                Assert.Equal("0001", app.Text("lablePID"));
                Assert.True(app.Get<Button>("buttonConnect").Enabled);
            }
        }
    }
}
