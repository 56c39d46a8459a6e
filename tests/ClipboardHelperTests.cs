/*
 * Round-trips text through ClipboardHelper and checks that reading a cleared clipboard returns an
 * empty string rather than null.
 */
using System.Windows.Forms;
using Xunit;

namespace WebTools.Tests
{
    public class ClipboardHelperTests
    {
        [Fact]
        public void SavedText_ReadsBack_AndAnEmptyClipboardReadsAsEmpty()
        {
            ClipboardHelper.SaveTextToClipboard("share text");
            Assert.Equal("share text", ClipboardHelper.GetTextFromClipboard());
            Clipboard.Clear();
            Assert.Equal("", ClipboardHelper.GetTextFromClipboard());
        }
    }
}
