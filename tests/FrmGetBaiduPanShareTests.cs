/*
 * Drives the share-extraction form as a user would: text reaches the input box by paste or direct
 * assignment, the get button is clicked, and the result box and clipboard are checked. Show, Find
 * and Click are shared helpers that open a live form, look up a control by its designer name and
 * fire its click handler. The entry-point test instead runs the program's own message loop.
 */
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WebTools.Tests
{
    public class FrmGetBaiduPanShareTests
    {
        /// <summary>
        /// Two shares in the formats the form must accept: full-width colon labels with trailing
        /// spaces and an extra line, and half-width labels with the code on the same line.
        /// </summary>
        private const string Share = "链接：https://pan.baidu.com/s/1AbC-dEf_9 \r\n提取码：x1y2 \r\n--来自百度网盘超级会员V3的分享\r\n链接: https://pan.baidu.com/s/1ZZtop 密码: k9k9";

        [Fact]
        public void Main_OpensTheMainWindow()
        {
            string title = null;
            // Main blocks in its message loop, so only this timer, ticking on that loop, can read
            // the title and close the window so that Invoke returns.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                Form main = Application.OpenForms.OfType<FrmGetBaiduPanShare>().FirstOrDefault();
                if (main != null)
                {
                    // Disposed first so that a later tick cannot reach the closed form.
                    timer.Dispose();
                    title = main.Text;
                    main.Close();
                }
            };
            timer.Start();
            typeof(FrmGetBaiduPanShare).Assembly.EntryPoint.Invoke(null, null);
            Assert.Equal("获取百度网盘分享", title);
        }

        [Fact]
        public void PasteThenGet_ShowsEachShareWithItsCode_AndCopiesThem()
        {
            using (FrmGetBaiduPanShare form = Show())
            {
                CopyFromAnotherProgram(Share);
                Click(form, "btnPaste");
                Assert.Equal(Share, Find(form, "txtShare").Text);
                Click(form, "btnGet");
                // Each link is followed by its code, one share per line, with the labels and the
                // extra line dropped.
                string expected = "https://pan.baidu.com/s/1AbC-dEf_9 x1y2\r\nhttps://pan.baidu.com/s/1ZZtop k9k9";
                Assert.Equal(expected, Find(form, "txtResult").Text);
                Assert.Equal(expected, ClipboardHelper.GetTextFromClipboard());
            }
        }

        [Fact]
        public void Get_TakesNoCodeFromTheNextShare()
        {
            using (FrmGetBaiduPanShare form = Show())
            {
                // The first link has no code of its own, so its result line stays bare instead of
                // taking ab12 from the second.
                Find(form, "txtShare").Text = "http://pan.baidu.com/s/1Only\r\nhttps://pan.baidu.com/s/1Next 提取码:ab12";
                Click(form, "btnGet");
                Assert.Equal("http://pan.baidu.com/s/1Only\r\nhttps://pan.baidu.com/s/1Next ab12", Find(form, "txtResult").Text);
            }
        }

        [Fact]
        public void Get_WithNoLink_SaysSo_AndLeavesTheClipboard()
        {
            using (FrmGetBaiduPanShare form = Show())
            {
                // The input box is empty, so the clipboard must keep this text.
                ClipboardHelper.SaveTextToClipboard("kept");
                Click(form, "btnGet");
                Assert.Equal("未找到百度网盘分享链接", Find(form, "txtResult").Text);
                Assert.Equal("kept", ClipboardHelper.GetTextFromClipboard());
            }
        }

        /// <summary>
        /// Mono reads back its own clipboard text as Latin-1, so the share text comes from xclip, as
        /// it would from the browser.
        /// </summary>
        private static void CopyFromAnotherProgram(string text)
        {
            ProcessStartInfo start = new ProcessStartInfo("xclip", "-selection clipboard") { UseShellExecute = false, RedirectStandardInput = true };
            using (Process xclip = Process.Start(start))
            {
                xclip.StandardInput.Write(text);
                xclip.StandardInput.Close();
                xclip.WaitForExit();
            }
        }

        private static FrmGetBaiduPanShare Show()
        {
            FrmGetBaiduPanShare form = new FrmGetBaiduPanShare();
            form.Show();
            return form;
        }

        private static Control Find(Form form, string name)
        {
            return form.Controls.Find(name, true).Single();
        }

        private static void Click(Form form, string name)
        {
            ((Button)Find(form, name)).PerformClick();
        }
    }
}
