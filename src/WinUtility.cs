/*
 * Lets code on any thread read and change Windows Forms controls and open common dialogs for them.
 * Each public method first checks InvokeRequired. Off the UI thread, the method calls itself again
 * on the control's UI thread through a matching private delegate with the same arguments, discards
 * any exception from that call and returns. On the UI thread it does the work directly. The dialog
 * methods seed the dialog from the control's current text, font or color and write the choice back
 * only when the user presses OK.
 */
using System;
using System.Windows.Forms;

namespace WebTools
{
    public class WinUtility
    {

        #region View

        /// <summary>
        ///     设置窗体属性，并阻止它被改变
        /// </summary>
        /// <param name="frm"></param>
        public static void ModalForm(Form frm)
        {
            //检查Form是否在当前线程中，防止ThreadSafe异常
            if (frm.InvokeRequired)
            {
                try
                {
                    // Invoke is synchronous: the caller waits until the UI thread has applied the
                    // settings. Any exception, including one raised inside the marshalled call, is
                    // discarded.
                    frm.Invoke(new FormDelegate(ModalForm), frm);
                }
                catch (Exception) { }
                // The return keeps the property writes below from running on the worker thread
                // after the marshalled call has already done them.
                return;
            }
            //不显示最大化方框
            frm.MaximizeBox = false;
            //不显示最小化方框
            frm.MinimizeBox = false;
            //窗口位置初始化为屏幕中心
            frm.StartPosition = FormStartPosition.CenterScreen;
            // ControlBox false removes the title-bar system menu together with its buttons.
            // StartPosition only takes effect if this runs before the form is first shown.
            frm.ControlBox = false;
        }

        /// <summary>
        ///     线程安全的Refresh
        /// </summary>
        /// <param name="control"></param>
        public static void RefreshControl(Control control)
        {
            //检查Form是否在当前线程中，防止ThreadSafe异常
            if (control.InvokeRequired)
            {
                try
                {
                    control.Invoke(new RefreshDelegate(RefreshControl), control);
                }
                catch (Exception) { }
                return;
            }
            // Refresh invalidates the control and its children and repaints them at once rather
            // than waiting for the next paint message.
            control.Refresh();
        }

        /// <summary>
        ///     获取控件的Text文本
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static string GetControlText(Control control)
        {
            if (control.InvokeRequired)
            {
                try
                {
                    // Invoke returns the marshalled call's result as an object, and ToString turns
                    // it back into the string. If anything throws, the catch falls through to the
                    // empty-string return.
                    return control.Invoke(new GetControlTextDelegate(GetControlText), control).ToString();
                }
                catch (Exception) { }
                return "";
            }
            return control.Text;
        }

        /// <summary>
        ///     设置控件的Text文本
        /// </summary>
        /// <param name="text"></param>
        /// <param name="control"></param>
        public static void SetControlText(string text, Control control)
        {
            if (control.InvokeRequired)
            {
                try
                {
                    // The arguments follow the delegate's parameter order, text and then control.
                    // Invoke binds them by position, so swapping them would fail.
                    control.Invoke(new SetControlTextDelegate(SetControlText), text, control);
                }
                catch (Exception) { }
                return;
            }
            control.Text = text;
        }

        /// <summary>
        ///     设置控件的启用状态
        /// </summary>
        /// <param name="state"></param>
        /// <param name="control"></param>
        public static void SetControlState(bool state, Control control)
        {
            if (control.InvokeRequired)
            {
                try
                {
                    control.Invoke(new SetControlStateDelegate(SetControlState), state, control);
                }
                catch (Exception) { }
                return;
            }
            // Disabling a container control also disables the controls it holds.
            control.Enabled = state;
        }

        /// <summary>
        ///     设置控件的光标形状
        /// </summary>
        /// <param name="cursor"></param>
        /// <param name="control"></param>
        public static void SetControlCursor(Cursor cursor, Control control)
        {
            if (control.InvokeRequired)
            {
                try
                {
                    // A Cursor object can cross threads here because it is only assigned on the UI
                    // thread.
                    control.Invoke(new SetCursorDelegate(SetControlCursor), cursor, control);
                }
                catch (Exception) { }
                return;
            }
            control.Cursor = cursor;
        }

        /// <summary>
        ///     更新字体
        /// </summary>
        /// <param name="control"></param>
        public static void OpenFontDialog(Control control)
        {
            if (control.InvokeRequired)
            {
                try
                {
                    control.Invoke(new DialogDelegate(OpenFontDialog), control);
                }
                catch (Exception) { }
                return;
            }
            // The dialog opens on the control's current font. Because the font is assigned only on
            // OK, Cancel leaves the control unchanged.
            FontDialog fd = new FontDialog();
            fd.Font = control.Font;
            // ShowDialog blocks the UI thread until the user closes the dialog.
            if (fd.ShowDialog() == DialogResult.OK)
            {
                control.Font = fd.Font;
            }
        }

        /// <summary>
        ///     更新前景色
        /// </summary>
        /// <param name="control"></param>
        public static void OpenForeColorDialog(Control control)
        {
            if (control.InvokeRequired)
            {
                try
                {
                    control.Invoke(new DialogDelegate(OpenForeColorDialog), control);
                }
                catch (Exception) { }
                return;
            }
            // The foreground color follows the same seed-then-commit-on-OK rule as the font
            // dialog.
            ColorDialog cd = new ColorDialog();
            cd.Color = control.ForeColor;
            if (cd.ShowDialog() == DialogResult.OK)
            {
                control.ForeColor = cd.Color;
            }
        }

        /// <summary>
        ///     更新背景色
        /// </summary>
        /// <param name="control"></param>
        public static void OpenBackColorDialog(Control control)
        {
            if (control.InvokeRequired)
            {
                try
                {
                    control.Invoke(new DialogDelegate(OpenBackColorDialog), control);
                }
                catch (Exception) { }
                return;
            }
            ColorDialog cd = new ColorDialog();
            // The background color is seeded from BackColor, so Cancel keeps the existing color.
            cd.Color = control.BackColor;
            if (cd.ShowDialog() == DialogResult.OK)
            {
                control.BackColor = cd.Color;
            }
        }

        /// <summary>
        ///      获取文件名
        /// </summary>
        /// <param name="control"></param>
        public static void OpenFileNameDialog(Control control)
        {
            if (control.InvokeRequired)
            {
                try
                {
                    control.Invoke(new DialogDelegate(OpenFileNameDialog), control);
                }
                catch (Exception) { }
                return;
            }
            OpenFileDialog ofd = new OpenFileDialog();
            // The control's text preselects a file name in the dialog.
            ofd.FileName = control.Text;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Only the name without its directory is written back, so D:\docs\a.txt becomes
                // a.txt, and the next call seeds the dialog with just a.txt.
                control.Text = System.IO.Path.GetFileName(ofd.FileName);
            }
        }

        /// <summary>
        ///      获取带路径的文件名
        /// </summary>
        /// <param name="control"></param>
        public static void OpenFullFileNameDialog(Control control)
        {
            if (control.InvokeRequired)
            {
                try
                {
                    control.Invoke(new DialogDelegate(OpenFullFileNameDialog), control);
                }
                catch (Exception) { }
                return;
            }
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.FileName = control.Text;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Keeps the full path, unlike OpenFileNameDialog, so the control can feed the
                // value straight into file access.
                control.Text = ofd.FileName;
            }
        }

        /// <summary>
        ///      获取文件名
        /// </summary>
        /// <param name="control"></param>
        /// <param name="filter"></param>
        public static void OpenFileNameDialog(Control control, string filter)
        {
            if (control.InvokeRequired)
            {
                try
                {
                    // The two-parameter DialogFilterDelegate makes the method group bind to this
                    // filter overload rather than the single-argument one.
                    control.Invoke(new DialogFilterDelegate(OpenFileNameDialog), control, filter);
                }
                catch (Exception) { }
                return;
            }
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.FileName = control.Text;
            // Filter takes description|pattern pairs, for example "Text|*.txt|All|*.*". A
            // malformed filter raises ArgumentException here, and that exception is swallowed only
            // when the call came through Invoke.
            ofd.Filter = filter;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                control.Text = System.IO.Path.GetFileName(ofd.FileName);
            }
        }

        /// <summary>
        ///      获取带路径的文件名
        /// </summary>
        /// <param name="control"></param>
        /// <param name="filter"></param>
        public static void OpenFullFileNameDialog(Control control, string filter)
        {
            if (control.InvokeRequired)
            {
                try
                {
                    // The delegate type picks the two-argument overload of OpenFullFileNameDialog,
                    // so the filter survives the thread switch.
                    control.Invoke(new DialogFilterDelegate(OpenFullFileNameDialog), control, filter);
                }
                catch (Exception) { }
                return;
            }
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.FileName = control.Text;
            ofd.Filter = filter;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                control.Text = ofd.FileName;
            }
        }

        /// <summary>
        ///      获取文件夹名
        /// </summary>
        /// <param name="control"></param>
        public static void OpenFolderBrowserDialog(Control control)
        {
            if (control.InvokeRequired)
            {
                try
                {
                    control.Invoke(new DialogDelegate(OpenFolderBrowserDialog), control);
                }
                catch (Exception) { }
                return;
            }
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            // The current text becomes the starting folder, and the chosen folder's full path
            // replaces it only on OK.
            fbd.SelectedPath = control.Text;
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                control.Text = fbd.SelectedPath;
            }
        }

        public static void SaveFileNameDialog(Control control)
        {
            if (control.InvokeRequired)
            {
                try
                {
                    control.Invoke(new DialogDelegate(SaveFileNameDialog), control);
                }
                catch (Exception) { }
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            // The control's text is proposed as the save name.
            sfd.FileName = control.Text;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // As with OpenFileNameDialog, the directory is dropped and only the file name is
                // stored.
                control.Text = System.IO.Path.GetFileName(sfd.FileName);
            }
        }

        #endregion

        #region 线程安全控制绑定字段

        /*
         * 控制绑定字段
         */
        private delegate void FormDelegate(Form control);
        /// <summary>
        /// Each delegate mirrors one method's parameter list so that method can pass itself to
        /// Control.Invoke. Changing a method's parameters requires changing its delegate to match.
        /// </summary>
        private delegate void RefreshDelegate(Control control);
        /// <summary>
        /// GetControlTextDelegate is the only delegate here with a return type, which is what lets
        /// GetControlText hand its result back across threads.
        /// </summary>
        private delegate string GetControlTextDelegate(Control control);
        private delegate void SetControlTextDelegate(string text, Control control);
        private delegate void SetControlStateDelegate(bool state, Control control);
        private delegate void SetCursorDelegate(Cursor cursor, Control control);
        /// <summary>
        /// DialogDelegate is shared by every single-control dialog method, since they all take just
        /// the control.
        /// </summary>
        private delegate void DialogDelegate(Control control);
        /// <summary>
        /// DialogFilterDelegate serves both filter overloads and fixes the argument order to
        /// control, then filter.
        /// </summary>
        private delegate void DialogFilterDelegate(Control control, string filter);
        #endregion
    }
}
