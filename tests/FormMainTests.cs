using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Nova.FontUpdate;
using Nova.Windows.Forms;
using Xunit;

namespace VideoSwitch.Tests
{
    /// <summary>
    /// End-to-end tests of FormMain through FormDriver, each opening a fresh window. Conversions
    /// run the real mencoder and check the result with mplayer -identify. The tests cover the
    /// default settings and language menu, conversion to a given size and codec, missing and
    /// unreadable sources, a non-numeric bitrate, cancelling, the overwrite question, switching
    /// language with the choice saved to the exe config, and the font message.
    /// </summary>
    public class FormMainTests
    {
        [Fact]
        public void StartsFromTheArgumentAndLoads()
        {
            using (FormDriver driver = new FormDriver())
            {
                Assert.True(driver.Form.Visible);
                Assert.Equal("800", driver.Find<NumericUpDown>("nmud_Width").Text);
                Assert.Equal("600", driver.Find<NumericUpDown>("nmud_Hight").Text);
                Assert.Equal("XVID", driver.Find<ComboBox>("cmd_formatMode").Text);
                Assert.Equal("8000", driver.Find<ComboBox>("cmbVideobit").Text);
                ToolStripMenuItem langMenu = (ToolStripMenuItem)driver.Form.MainMenuStrip.Items[0];
                // "*" is appended to the checked item, so the active language reads like
                // "...(zh-CN)*".
                string[] languages = langMenu.DropDownItems.Cast<ToolStripMenuItem>().Select(item => item.Text + (item.Checked ? "*" : "")).ToArray();
                Assert.Contains(languages, text => text.EndsWith("(en-US)"));
                Assert.Contains(languages, text => text.EndsWith("(zh-CN)*"));
            }
        }

        /// <summary>
        /// XVID is written to avi and must identify as XVID; MPEG4 goes to mp4 and identifies as
        /// mp4v, compared without regard to case.
        /// </summary>
        [Theory]
        [InlineData("XVID", "avi", "XVID")]
        [InlineData("MPEG4", "mp4", "mp4v")]
        public void ConvertsToTheSizeAndCodecAsked(string format, string extension, string fourcc)
        {
            string save = Path.Combine(FormDriver.NewFolder(), "out." + extension);
            using (FormDriver driver = new FormDriver())
            {
                driver.Find<NumericUpDown>("nmud_Width").Value = 160;
                driver.Find<NumericUpDown>("nmud_Hight").Value = 120;
                driver.Find<ComboBox>("cmd_formatMode").Text = format;
                driver.Convert(FormDriver.SourceVideo(), save);
                // The button is disabled at once, before any message, while the conversion runs.
                Assert.False(driver.Find<Button>("btnConvert").Enabled);
                driver.WaitForMessage();

                // Exactly one box, recorded as caption|text|buttons.
                Assert.Equal("消息|视频转换完成！|确定", driver.Messages.Single());
                // The button comes back asynchronously, so the test waits instead of asserting at
                // once.
                FormDriver.WaitFor(() => driver.Find<Button>("btnConvert").Enabled);
                // MediaConvertor caps mencoder's final percentage at 100, which the bar shows.
                Assert.Equal(100, driver.Find<ProgressBar>("progressBarConvertor").Value);
                // -frames 0 with null video and audio outputs reads only the stream information.
                string identify = FormDriver.Run("mplayer", "-identify -frames 0 -vo null -ao null \"" + save + "\"");
                Assert.Contains("ID_VIDEO_WIDTH=160", identify);
                Assert.Contains("ID_VIDEO_HEIGHT=120", identify);
                Assert.Contains("ID_VIDEO_FORMAT=" + fourcc, identify, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// A null text writes no file, which gives the not-exist message; a plain text file makes
        /// mencoder fail, which gives the failure message.
        /// </summary>
        [Theory]
        [InlineData(null, "错误|需要转换的视频文件不存在！|确定")]
        [InlineData("not a video", "错误|视频转换失败！|确定")]
        public void ReportsASourceThatCannotBeConverted(string sourceText, string message)
        {
            string folder = FormDriver.NewFolder();
            string source = Path.Combine(folder, "source.avi");
            if (sourceText != null)
                File.WriteAllText(source, sourceText);
            using (FormDriver driver = new FormDriver())
            {
                driver.Convert(source, Path.Combine(folder, "out.avi"));
                driver.WaitForMessage();

                Assert.Equal(message, driver.Messages.Single());
                FormDriver.WaitFor(() => driver.Find<Button>("btnConvert").Enabled);
                // After a failure Cancel is disabled again.
                Assert.False(driver.Find<Button>("btnCancel").Enabled);
            }
        }

        [Fact]
        public void RefusesABitrateThatIsNotANumber()
        {
            using (FormDriver driver = new FormDriver())
            {
                // "fast" is rejected before mencoder starts, so the message is already recorded
                // when Convert returns and no wait is needed.
                driver.Find<ComboBox>("cmbVideobit").Text = "fast";
                driver.Convert(FormDriver.SourceVideo(), Path.Combine(FormDriver.NewFolder(), "out.avi"));

                Assert.Equal("消息|视频码率必须为数字，请重新设置！|确定", driver.Messages.Single());
                Assert.True(driver.Find<Button>("btnConvert").Enabled);
            }
        }

        [Fact]
        public void CancelStopsMencoderAndGivesTheControlsBack()
        {
            using (FormDriver driver = new FormDriver())
            {
                // A 4000x3000 scale keeps mencoder busy long enough to be seen running and
                // cancelled.
                driver.Find<NumericUpDown>("nmud_Width").Value = 4000;
                driver.Find<NumericUpDown>("nmud_Hight").Value = 3000;
                driver.Convert(FormDriver.SourceVideo(), Path.Combine(FormDriver.NewFolder(), "out.avi"));
                FormDriver.WaitFor(() => FormDriver.MencoderRuns());
                driver.Click("btnCancel");

                // Waiting until mencoder is gone shows the kill took effect before the controls
                // are checked.
                FormDriver.WaitFor(() => !FormDriver.MencoderRuns());
                Assert.True(driver.Find<Button>("btnConvert").Enabled);
                Assert.True(driver.Find<NumericUpDown>("nmud_Width").Enabled);
                Assert.False(driver.Find<Button>("btnCancel").Enabled);
                // Waits one more second so a late completion message would be caught; none may
                // appear, because a stopped run raises no over event.
                Stopwatch watch = Stopwatch.StartNew();
                FormDriver.WaitFor(() => watch.ElapsedMilliseconds > 1000);
                Assert.Empty(driver.Messages);
            }
        }

        [Fact]
        public void AnswerNoToTheOverwriteQuestionKeepsTheFile()
        {
            string save = Path.Combine(FormDriver.NewFolder(), "out.avi");
            File.WriteAllText(save, "keep");
            using (FormDriver driver = new FormDriver())
            {
                // Answers "No" to the overwrite question.
                driver.AnswerResult = DialogResult.No;
                driver.Convert(FormDriver.SourceVideo(), save);

                // Yes is left of No, so the buttons record as "是,否".
                Assert.Equal("消息|存储路径文件已存在，确定进行覆盖转换吗？|是,否", driver.Messages.Single());
                Assert.True(driver.Find<Button>("btnConvert").Enabled);
                // The file keeps its content, so no conversion ran.
                Assert.Equal("keep", File.ReadAllText(save));
            }
        }

        [Fact]
        public void EnglishFromTheMenuRelabelsTheWindowAndIsRemembered()
        {
            using (FormDriver driver = new FormDriver())
            {
                ToolStripMenuItem langMenu = (ToolStripMenuItem)driver.Form.MainMenuStrip.Items[0];
                ToolStripItem[] items = langMenu.DropDownItems.Cast<ToolStripItem>().ToArray();
                items.Single(item => item.Text.EndsWith("(en-US)")).PerformClick();
                // Read right after choosing en-US, before switching back.
                string convertText = driver.Find<Button>("btnConvert").Text;
                // The chosen language is written to the LangName app setting of the exe config.
                string saved = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["LangName"].Value;
                // On a fresh window both paths are empty, so Convert shows the English no-source
                // message, proving that messages switch language too.
                driver.Click("btnConvert");
                // Switching back to zh-CN relabels the window again, giving "转换".
                items.Single(item => item.Text.EndsWith("(zh-CN)")).PerformClick();

                Assert.Equal("Convert", convertText);
                Assert.Equal("en-US", saved);
                Assert.Equal("Message|No source file is chosen. Please choose one.|OK", driver.Messages.Single());
                Assert.Equal("转换", driver.Find<Button>("btnConvert").Text);
            }
        }

        [Fact]
        public void FontMessageChangesTheFonts()
        {
            using (FormDriver driver = new FormDriver())
            {
                string fontText = "Arial, 12pt";
                WindowFontUpdate.COPYDATASTRUCT data = new WindowFontUpdate.COPYDATASTRUCT();
                // cbData counts bytes, two per UTF-16 character: the 11 characters of "Arial,
                // 12pt" give 22.
                data.cbData = fontText.Length * 2;
                data.lpData = Marshal.StringToHGlobalUni(fontText);
                // The struct is copied to unmanaged memory because WM_COPYDATA passes a pointer to
                // it in lParam.
                IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(data));
                Marshal.StructureToPtr(data, lParam, false);
                object[] args = { Message.Create(driver.Form.Handle, WindowFontUpdate.WM_COPYDATA, IntPtr.Zero, lParam) };
                // WndProc is protected, so the test calls it by reflection, delivering the message
                // synchronously on the test thread.
                typeof(Form).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(driver.Form, args);
                Marshal.FreeHGlobal(data.lpData);
                Marshal.FreeHGlobal(lParam);

                // new Font("Arial", 12) is 12 points, matching "12pt"; Font equality compares
                // family, size, style and unit.
                Font expected = new Font("Arial", 12);
                Assert.Equal(expected, driver.Find<Button>("btn_selFile").Font);
                Assert.Equal(expected, driver.Find<Button>("btnConvert").Font);
                // The static WindowFont is updated as well, so message boxes opened later use the
                // new font.
                Assert.Equal(expected, CustomMessageBox.WindowFont);
            }
        }
    }
}
