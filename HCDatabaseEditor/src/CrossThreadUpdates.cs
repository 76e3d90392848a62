using System.Threading;

namespace CrossThreadUpdates
{
    /// <summary>
    /// Helpers for showing windows from threads that are not the UI thread.
    /// </summary>
    public static class CrossThreadUpdates
    {
        /// <summary>
        /// Shows the dialog on a thread of its own in the single-threaded apartment that file
        /// dialogs need, waits for it to close and returns how it was closed.
        /// </summary>
        public static DialogResult STAShowDialog(this FileDialog dialog)
        {
            DialogResult result = DialogResult.Cancel;
            Thread thread = new Thread(() => result = dialog.ShowDialog());
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            return result;
        }
    }
}
