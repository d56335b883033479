/*
 * Exercises the settings menu items, the reset, save and restore across two form instances, the
 * About box and the CRC tool. Private controls of the dialogs are reached through AppDriver.Field
 * and reflection. AppDriver.Modal runs an action that opens a box and passes the box to a
 * callback, which reads or sets its controls and closes it. Where a test expects a message box,
 * the string Modal returns is asserted. Persistence is checked by disposing one AppDriver and
 * reading the values back in a second one built with false.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsAppHID.Tests
{
    /// <summary>
    /// The settings menu, persistence, About and the CRC tool, through the program's own forms;
    /// modal boxes are answered and closed from a WinForms timer.
    /// </summary>
    public class SettingsTests
    {
        private static void Answer(Form box, DialogResult result)
        {
            // Setting DialogResult on a form shown modally closes it with that result. This is how
            // the font, colour and reset boxes are answered.
            box.DialogResult = result;
        }

        [Fact]
        public void CustomSettingsStoreDisplayLengthAndInterval()
        {
            using (AppDriver app = new AppDriver())
            {
                AppDriver.Modal(() => app.Click("ToolStripMenuItemShow"), box =>
                {
                    TextBox length = AppDriver.Field<TextBox>(box, "textBoxShowLength");
                    TextBox interval = AppDriver.Field<TextBox>(box, "textBoxInterval");
                    // The fields open on the stored values, 64 and 1000.
                    Assert.Equal("64", length.Text);
                    Assert.Equal("1000", interval.Text);
                    KeyPressEventArgs letter = new KeyPressEventArgs('a');
                    // OnKeyPress is protected, so it is invoked by reflection. The letter must
                    // come back Handled, which keeps it out of the box.
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(length, new object[] { letter });
                    Assert.True(letter.Handled);

                    // An empty length makes OK raise a warning box and leaves showLength at 64.
                    // The dialog stays open, so OK can be clicked again with valid values.
                    length.Text = "";
                    Assert.Equal("^..^", AppDriver.Modal(() => AppDriver.Field<Button>(box, "buttonOK").PerformClick()));
                    Assert.Equal(64, app.Form.userCfg.showLength);
                    length.Text = "3";
                    interval.Text = "150";
                    AppDriver.Field<Button>(box, "buttonOK").PerformClick();
                });
                Assert.Equal(3, app.Form.userCfg.showLength);
                Assert.Equal(150, app.Form.userCfg.autoSendInterval);

                app.Click("buttonSend");
                // A display length of 3 shows three bytes and then "...", and a wrapped report
                // ends in a newline.
                Assert.True(AppDriver.Until(() => app.Get<RichTextBox>("richTextBoxRx").Text.EndsWith("00 01 02...\n")));
                app.Click("toolStripMenuItemAutoSend");
                app.Click("buttonSend");
                // Auto send starts the timer with the stored 150 ms.
                Assert.Equal(150, app.Get<Timer>("timerAtuoSend").Interval);
            }
        }

        [Fact]
        public void FontAndColoursApplyToBothBoxes()
        {
            using (AppDriver app = new AppDriver())
            {
                // Presetting the dialog's font means that answering OK hands that font to the
                // form.
                app.Get<FontDialog>("fontDialog1").Font = new Font(FontFamily.GenericSerif, 14f, FontStyle.Bold);
                AppDriver.Modal(() => app.Click("ToolStripMenuItemFont"), box => Answer(box, DialogResult.OK));
                Assert.Equal(14f, app.Form.userCfg.font.Size);
                Assert.Equal(FontStyle.Bold, app.Form.userCfg.font.Style);
                // Assert.Same requires both boxes to hold the very Font object kept in userCfg.
                Assert.Same(app.Form.userCfg.font, app.Get<RichTextBox>("richTextBoxRx").Font);
                Assert.Same(app.Form.userCfg.font, app.Get<TextBox>("textBoxSend").Font);

                // One ColorDialog serves both colour items, so its colour is set before each
                // click.
                ColorDialog colors = app.Get<ColorDialog>("colorDialog1");
                colors.Color = Color.Red;
                AppDriver.Modal(() => app.Click("ToolStripMenuItemColor"), box => Answer(box, DialogResult.OK));
                colors.Color = Color.Navy;
                AppDriver.Modal(() => app.Click("ToolStripMenuItemBackColor"), box => Answer(box, DialogResult.OK));
                Assert.Equal(Color.Red.ToArgb(), app.Form.userCfg.foreColor.ToArgb());
                Assert.Equal(Color.Navy.ToArgb(), app.Form.userCfg.backColor.ToArgb());
                foreach (Control box in new Control[] { app.Get<RichTextBox>("richTextBoxRx"), app.Get<TextBox>("textBoxSend") })
                {
                    Assert.Equal(Color.Red.ToArgb(), box.ForeColor.ToArgb());
                    Assert.Equal(Color.Navy.ToArgb(), box.BackColor.ToArgb());
                }
            }
        }

        [Fact]
        public void ResetWritesAndShowsTheDefaultsAfterOk()
        {
            using (AppDriver app = new AppDriver())
            {
                TextBox send = app.Get<TextBox>("textBoxSend");
                CheckBox hexRx = app.Get<CheckBox>("checkBoxHexRx");
                // These values differ from the defaults, so the reset's effect can be seen.
                send.Text = "AB";
                hexRx.Checked = false;
                app.Form.userCfg.backColor = Color.Navy;

                // Cancel on the confirmation box leaves the text and check box as they were.
                Assert.Equal("!!!", AppDriver.Modal(() => app.Click("ToolStripMenuItemReset"), box => Answer(box, DialogResult.Cancel)));
                Assert.Equal("AB", send.Text);
                Assert.False(hexRx.Checked);

                // OK writes the defaults and applies them to the controls at once: the default
                // send text, both hex boxes on, black text and a white background.
                AppDriver.Modal(() => app.Click("ToolStripMenuItemReset"), box => Answer(box, DialogResult.OK));
                Assert.Equal("00 01 02 03 04 05 06 07 08", send.Text);
                Assert.True(hexRx.Checked);
                Assert.True(app.Get<CheckBox>("checkBoxHexTx").Checked);
                Assert.Equal(Color.Black, send.ForeColor);
                Assert.Equal(Color.White, app.Get<RichTextBox>("richTextBoxRx").BackColor);
                Assert.Equal(Color.White, app.Form.userCfg.backColor);
            }
        }

        [Fact]
        public void ClosingSavesAndTheNextStartRestores()
        {
            using (AppDriver app = new AppDriver())
            {
                // Values are changed on the form, its controls and userCfg. Disposing the first
                // AppDriver closes the form, and the test expects that to save them.
                app.Form.Size = new Size(1300, 950);
                app.Get<ToolStripComboBox>("toolStripComboBoxDevices").SelectedIndex = 1;
                app.Click("buttonConnect");
                app.Get<CheckBox>("checkBoxHexRx").Checked = false;
                app.Get<CheckBox>("checkBoxHexTx").Checked = false;
                app.Get<TextBox>("textBoxSend").Text = "hello";
                app.Form.userCfg.font = new Font(FontFamily.GenericMonospace, 14f, FontStyle.Italic);
                app.Form.userCfg.foreColor = Color.Red;
                app.Form.userCfg.backColor = Color.Navy;
                app.Get<SplitContainer>("splitContainerText").SplitterDistance = 500;
                app.Form.userCfg.autoSendInterval = 250;
                app.Click("toolStripMenuItemSendLog");
            }
            // The second form must start with every value the first one left, including the
            // selected device and its PID label.
            using (AppDriver app = new AppDriver(false))
            {
                Assert.Equal(new Size(1300, 950), app.Form.Size);
                Assert.Equal("0002", app.Text("lablePID"));
                Assert.Equal(1, app.Get<ToolStripComboBox>("toolStripComboBoxDevices").SelectedIndex);
                Assert.False(app.Get<CheckBox>("checkBoxHexRx").Checked);
                Assert.False(app.Get<CheckBox>("checkBoxHexTx").Checked);
                TextBox send = app.Get<TextBox>("textBoxSend");
                Assert.Equal("hello", send.Text);
                Assert.Equal(14f, send.Font.Size);
                Assert.Equal(FontStyle.Italic, send.Font.Style);
                Assert.Equal(Color.Red.ToArgb(), send.ForeColor.ToArgb());
                Assert.Equal(Color.Navy.ToArgb(), app.Get<RichTextBox>("richTextBoxRx").BackColor.ToArgb());
                Assert.Equal(500, app.Get<SplitContainer>("splitContainerText").SplitterDistance);
                Assert.Equal(250, app.Form.userCfg.autoSendInterval);
                Assert.True(app.Get<ToolStripMenuItem>("toolStripMenuItemSendLog").Checked);
            }
        }

        [Fact]
        public void AboutShowsTheHistoryWithTheCaretAtItsEnd()
        {
            using (AppDriver app = new AppDriver())
            {
                AppDriver.Modal(() => app.Click("ToolStripMenuItemAbout"), box =>
                {
                    TextBox history = AppDriver.Field<TextBox>(box, "txt_About");
                    Assert.StartsWith("V2.0.0:", history.Text);
                    Assert.EndsWith("2, 关闭特殊功能", history.Text);
                    // SelectionStart equal to Length means the caret sits after the last
                    // character.
                    Assert.Equal(history.Text.Length, history.SelectionStart);

                    // The private link handler is invoked by reflection with null arguments. It
                    // may show a box or none, so a null result is accepted.
                    MethodInfo link = box.GetType().GetMethod("linkLabel1_LinkClicked", BindingFlags.Instance | BindingFlags.NonPublic);
                    string title = AppDriver.Modal(() => link.Invoke(box, new object[] { null, null }));
                    Assert.True(title == null || title == "提示", title);
                });
            }
        }

        [Fact]
        public void CrcToolComputesEveryAlgorithmFromHexOrText()
        {
            // These are check values for the nine ASCII digits "123456789", for algorithm indexes
            // 0 to 8. CBF43926 is the well-known CRC-32 check value.
            string[] expected = { "BC", "BB3D", "31C3", "2189", "29B1", "E5CC", "EA82", "4B37", "CBF43926" };
            using (AppDriver app = new AppDriver())
            {
                AppDriver.Modal(() => app.Click("ToolStripMenuItemCRC"), box =>
                {
                    ComboBox algo = AppDriver.Field<ComboBox>(box, "comboBoxAlgo");
                    TextBox polynomial = AppDriver.Field<TextBox>(box, "textBoxAlgo");
                    TextBox input = AppDriver.Field<TextBox>(box, "textBoxInput");
                    TextBox output = AppDriver.Field<TextBox>(box, "textBoxOutput");
                    CheckBox hex = AppDriver.Field<CheckBox>(box, "checkBoxHex");
                    Button calc = AppDriver.Field<Button>(box, "buttonCalc");
                    // The tool opens on CRC16-Standard, and changing the algorithm rewrites the
                    // polynomial box.
                    Assert.Equal("CRC16-Standard", algo.Text);
                    Assert.Equal("x^16 + x^15 + x^2 + 1", polynomial.Text);
                    algo.SelectedIndex = 6;
                    Assert.StartsWith("x^16 + x^13 + x^12", polynomial.Text);
                    algo.SelectedIndex = 2;
                    Assert.Equal("x^16 + x^12 + x^5 + 1", polynomial.Text);

                    // Each algorithm runs twice. Hex 31 to 39 and the text "123456789" are the
                    // same nine bytes, so both runs must give the same result. The output is
                    // cleared before the text run so a left-over value can't pass.
                    for (int i = 0; i < expected.Length; i++)
                    {
                        algo.SelectedIndex = i;
                        hex.Checked = true;
                        input.Text = "31 32 33 34 35 36 37 38 39";
                        calc.PerformClick();
                        Assert.Equal(expected[i], output.Text);
                        hex.Checked = false;
                        input.Text = "123456789";
                        output.Text = "";
                        calc.PerformClick();
                        Assert.Equal(expected[i], output.Text);
                    }

                    // Clear empties both the input and the output.
                    AppDriver.Field<Button>(box, "buttonClear").PerformClick();
                    Assert.Equal("", input.Text);
                    Assert.Equal("", output.Text);
                });
            }
        }
    }
}
