/*
 * Relays focus-lost and focus-gained events to an NCommandTable, passing sender and event
 * arguments through unchanged.
 */
using System;


namespace SpeechKit
{
    public class NChantFocusListener
    {
        NCommandTable nCommandTable;

        public NChantFocusListener(NCommandTable nCommandTable)
        {
            // Stored without a null check; both relays call through it.
            this.nCommandTable = nCommandTable;
        }

        public void FocusLost(Object sender, EventArgs e)
        {
            nCommandTable.OnLostFocus(sender, e);
        }  
      
		public void FocusGained(Object sender, EventArgs e)
		{
			nCommandTable.OnSetFocus(sender, e);
		}		
    }
}
