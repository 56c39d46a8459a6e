using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebTools.Tests
{
    /// <summary>
    /// Answers the next modal dialog with a Timer: choose runs on the open dialog, then OK (Open,
    /// Save) or Cancel is clicked.
    /// </summary>
    internal static class Answer
    {
        public static void Next(bool ok, System.Action<Form> choose = null)
        {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null)
                {
                    return;
                }
                timer.Dispose();
                choose?.Invoke(dialog);
                string[] texts = ok ? new[] { "OK", "Open", "Save" } : new[] { "Cancel" };
                All(dialog).OfType<Button>().First(b => texts.Contains(b.Text)).PerformClick();
            };
            timer.Start();
        }

        /// <summary>
        /// The control and every control inside it.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<Control> All(Control control)
        {
            return new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(All));
        }
    }
}
