using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WebTools
{
    /// <summary>
    /// 获取百度网盘分享：从分享文本中取出每个链接和它后面的提取码
    /// </summary>
    public partial class FrmGetBaiduPanShare : Form
    {
        private static readonly Regex LinkRegex = new Regex(@"https?://pan\.baidu\.com/s/[A-Za-z0-9_-]+");
        // The code is the word after 提取码 or 密码; the colon and spaces before it are trimmed off.
        private static readonly Regex CodeRegex = new Regex(@"(?:提取码|密码)(?<code>[ \t\u3000:：]*\S*)");

        public FrmGetBaiduPanShare()
        {
            InitializeComponent();
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            txtShare.Text = ClipboardHelper.GetTextFromClipboard();
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            string text = txtShare.Text;
            MatchCollection links = LinkRegex.Matches(text);
            if (links.Count == 0)
            {
                txtResult.Text = "未找到百度网盘分享链接";
                return;
            }
            List<string> lines = new List<string>();
            for (int i = 0; i < links.Count; i++)
            {
                // The code belongs to this link only if it comes before the next link.
                int start = links[i].Index + links[i].Length;
                int end = (i + 1 < links.Count) ? links[i + 1].Index : text.Length;
                string code = CodeRegex.Match(text, start, end - start).Groups["code"].Value.AdvancedTrim(':', '：');
                lines.Add(code.Length == 0 ? links[i].Value : links[i].Value + " " + code);
            }
            txtResult.Text = string.Join("\r\n", lines);
            ClipboardHelper.SaveTextToClipboard(txtResult.Text);
        }
    }
}
