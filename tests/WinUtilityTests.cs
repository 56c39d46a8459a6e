/*
 * Exercises WinUtility's thread-marshalling control helpers and its dialog helpers against real
 * Windows Forms controls. The dialog tests call Answer.Next before each dialog, true accepting and
 * false cancelling, sometimes with a callback that edits the dialog before it closes. The asserts
 * then show that only an accepted dialog changes the target control.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WebTools.Tests
{
    public class WinUtilityTests
    {
        [Fact]
        public void CallsFromAWorkerThread_RunOnTheOwningThread()
        {
            using (Form form = new Form())
            {
                TextBox box = new TextBox { Text = "before" };
                form.Controls.Add(box);
                form.Show();
                // The handlers record the thread each change event is raised on, so a count of 3
                // proves that text, enabled state and cursor were all set on the owning thread.
                Thread owner = Thread.CurrentThread;
                int onOwner = 0;
                box.TextChanged += (sender, e) => onOwner += Thread.CurrentThread == owner ? 1 : 0;
                box.EnabledChanged += (sender, e) => onOwner += Thread.CurrentThread == owner ? 1 : 0;
                box.CursorChanged += (sender, e) => onOwner += Thread.CurrentThread == owner ? 1 : 0;
                bool refreshed = false;
                form.Paint += (sender, e) => refreshed |= Thread.CurrentThread == owner;
                string read = null;
                // The helpers are called only from this worker thread, so the assertions below
                // hold only if each call is passed back to the form's thread.
                Thread worker = new Thread(() =>
                {
                    read = WinUtility.GetControlText(box);
                    WinUtility.SetControlText("after", box);
                    WinUtility.SetControlState(false, box);
                    WinUtility.SetControlCursor(Cursors.Hand, box);
                    WinUtility.RefreshControl(form);
                });
                worker.Start();
                // The owning thread pumps messages until the worker ends, so that calls marshalled
                // to it get to run while the worker is alive.
                while (worker.IsAlive)
                {
                    Application.DoEvents();
                }
                Assert.Equal("before", read);
                Assert.Equal("after", box.Text);
                Assert.False(box.Enabled);
                Assert.Equal(Cursors.Hand, box.Cursor);
                Assert.Equal(3, onOwner);
                Assert.True(refreshed);
            }
        }

        [Fact]
        public void ModalForm_FixesTheFormAsACentredDialog()
        {
            using (Form form = new Form())
            {
                WinUtility.ModalForm(form);
                Assert.False(form.MaximizeBox);
                Assert.False(form.MinimizeBox);
                Assert.False(form.ControlBox);
                Assert.Equal(FormStartPosition.CenterScreen, form.StartPosition);
            }
        }

        [Fact]
        public void FontAndColourDialogs_ApplyOnOk_AndLeaveOnCancel()
        {
            Label label = new Label();
            Font before = label.Font;
            Answer.Next(false, Underline);
            WinUtility.OpenFontDialog(label);
            Assert.Same(before, label.Font);
            Answer.Next(true, Underline);
            WinUtility.OpenFontDialog(label);
            Assert.True(label.Font.Underline);

            Answer.Next(true, PickSilver);
            WinUtility.OpenForeColorDialog(label);
            Assert.Equal(Color.Silver.ToArgb(), label.ForeColor.ToArgb());
            Color back = label.BackColor;
            Answer.Next(false, PickSilver);
            WinUtility.OpenBackColorDialog(label);
            Assert.Equal(back, label.BackColor);
        }

        [Fact]
        public void FileAndFolderDialogs_WriteTheChoiceOnOk_AndLeaveOnCancel()
        {
            // The file and folder really exist so the dialogs have something to select; list.txt
            // is emptied on each run.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "WebToolsTests")).FullName;
            string file = Path.Combine(folder, "list.txt");
            File.WriteAllText(file, "");
            TextBox box = new TextBox { Text = file };
            Answer.Next(false);
            WinUtility.OpenFileNameDialog(box);
            Assert.Equal(file, box.Text);
            Answer.Next(true);
            WinUtility.OpenFileNameDialog(box, "Text|*.txt");
            // OpenFileNameDialog writes the bare file name, while OpenFullFileNameDialog below
            // writes the full path.
            Assert.Equal("list.txt", box.Text);

            box.Text = file;
            Answer.Next(true);
            WinUtility.OpenFullFileNameDialog(box, "Text|*.txt|All|*.*");
            Assert.Equal(file, box.Text);

            box.Text = folder;
            Answer.Next(true);
            WinUtility.OpenFolderBrowserDialog(box);
            Assert.Equal(folder, box.Text);

            string target = Path.Combine(folder, "new.txt");
            File.Delete(target);
            box.Text = target;
            Answer.Next(true);
            WinUtility.SaveFileNameDialog(box);
            Assert.Equal("new.txt", box.Text);
            // Accepting the save dialog only writes the name; no file is created.
            Assert.False(File.Exists(target));
        }

        /// <summary>
        /// Ticks the font dialog's underline box, found by its caption, so accepting the dialog
        /// yields an underlined font.
        /// </summary>
        private static void Underline(Form dialog)
        {
            Answer.All(dialog).OfType<CheckBox>().First(c => c.Text == "Underlined").Checked = true;
        }

        /// <summary>
        /// Clicks a base colour swatch of Mono's colour dialog.
        /// </summary>
        private static void PickSilver(Form dialog)
        {
            // OnClick is protected, so the click is raised by reflection; the fore-colour assert
            // confirms which colour the chosen swatch gives.
            Control swatch = Answer.All(dialog).First(c => c.GetType().Name == "BaseColorControl").Controls[20];
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(swatch, new object[] { System.EventArgs.Empty });
        }
    }
}
