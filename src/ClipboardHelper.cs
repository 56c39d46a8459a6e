using System.Windows.Forms;

namespace WebTools
{
    public class ClipboardHelper
    {
        public static string GetTextFromClipboard()
        {
            IDataObject iData = System.Windows.Forms.Clipboard.GetDataObject();
            // An empty clipboard gives a null iData, and text-less data a null GetData; string.Format
            // turns either into "" rather than null.
            return string.Format("{0}", iData?.GetData(DataFormats.StringFormat));

        }

        public static void SaveTextToClipboard(string str)
        {
            // Passing true keeps the text on the clipboard after the application exits.
            System.Windows.Forms.Clipboard.SetDataObject(str, true);
        }
    }
}
