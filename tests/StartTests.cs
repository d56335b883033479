/*
 * Checks start-up in two cases: stored settings from another version, and a user settings file
 * that can't be parsed. In the first, the form writes its own version and default send text, lists
 * both loopback devices and selects the first. In the second, an error box is shown and the form
 * starts with the default display length and send text.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsAppHID.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartOrUnreadableSettingsWriteTheDefaultsAndSelectAStandInDevice()
        {
            // Settings from another version count as a first run.
            SettingsBase settings = (SettingsBase)typeof(mianForm).Assembly.GetType("WindowsFormsAppHID.Properties.Settings").GetProperty("Default").GetValue(null);
            // The version differs from the form's own, and the send text differs from the default,
            // so both must be replaced.
            settings["version"] = "V1.0.0";
            settings["sendStr"] = "FF";
            using (AppDriver app = new AppDriver(false))
            {
                // The title carries the current version, and the same version is written back to
                // the settings.
                Assert.Equal("HID Plus V2.0.5", app.Form.Text);
                Assert.Equal("V2.0.5", settings["version"]);
                Assert.Equal("00 01 02 03 04 05 06 07 08", app.Text("textBoxSend"));
                ComboBox devices = app.Get<ToolStripComboBox>("toolStripComboBoxDevices").ComboBox;
                Assert.Equal(2, devices.Items.Count);
                Assert.Equal(0, devices.SelectedIndex);
                Assert.Equal("1209", app.Text("lableVID"));
                Assert.Equal("0001", app.Text("lablePID"));
                Assert.True(app.Get<Button>("buttonConnect").Enabled);
            }

            // Settings that can't be read are reported and replaced by the defaults.
            settings["sendStr"] = "FF";
            // Saving makes sure a user.config exists. Every file of that name under local
            // application data is then overwritten with broken XML, and Reload makes the settings
            // read it.
            settings.Save();
            foreach (string file in Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "user.config", SearchOption.AllDirectories))
            {
                File.WriteAllText(file, "<configuration><userSettings><broken");
            }
            ((ApplicationSettingsBase)settings).Reload();
            AppDriver started = null;
            // The form is built inside Modal because start-up shows an error box. The started
            // variable is assigned inside the lambda and then disposed by the using below.
            Assert.Equal("错误", AppDriver.Modal(() => started = new AppDriver(false)));
            using (started)
            {
                Assert.Equal(64, started.Form.userCfg.showLength);
                Assert.Equal("00 01 02 03 04 05 06 07 08", started.Text("textBoxSend"));
            }
        }
    }
}
