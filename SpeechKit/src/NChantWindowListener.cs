using System;
using System.Windows.Forms;

using SpeechKit;

namespace SpeechKit
{
    /// <summary>
    /// The NChantWindowListener is the handler class for when the application window is deactivated.
    /// It forwards the event to the command table.
    /// </summary>
    public class NChantWindowListener
    {
        /// <summary>
        /// The listener holds only this table and forwards to it. A null table is not rejected here
        /// and throws only when the window is deactivated.
        /// </summary>
        private NCommandTable nCommandTable = null;

        /// <summary>
        /// The constructor for the NChantWindowListener.
        /// </summary>
        /// <param name="nCommandTable">The command table.</param>
        public NChantWindowListener(NCommandTable nCommandTable)
        {
            this.nCommandTable = nCommandTable;
        }

        /// <summary>
        /// This method is called when the application window or Form loses focus.
        /// </summary>
        /// <param name="sender">A .NET class that sent the event.</param>
        /// <param name="e">EventArgs that contains and event and a system event handler.</param>
        public void WindowDeactivated(object sender, System.EventArgs e)
        {
            // Sender and arguments are passed through unchanged, so the table sees the original
            // Form as the sender.
            nCommandTable.OnWindowDeactivated(sender, e);
        }
    }
}
