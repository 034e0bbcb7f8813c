/*
 * Maps spoken phrases to Windows Forms actions for a Chant speech recognizer (NChantSR) or, for
 * key and mouse events, a text-to-speech object (NChantTTS). AddCommand, AddEditControl,
 * AddListControl, AddMenu and ParseWindow append NCTArg entries to a list, where each entry's
 * 1-based position is its resource ID, and add phrases to recognizer vocabularies. An entry does
 * nothing until EnableCommand or EnableControl copies it into the descriptor table or the
 * component table. A recognized phrase enters FireCommandTableEvent, which looks up the
 * descriptor, performs the bound click, key, mouse, scroll, focus or menu action and follows
 * NextResourceID through InvokeCommand. Phrases that match no descriptor fall to
 * FireFocusControlEvent, which routes them by vocabulary ID or keyboard focus into text, combo and
 * list boxes. Focus handlers switch each control's own vocabulary on and off, and m_focusControl
 * carries an opened dropdown menu across calls so that the next event closes it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using NSpeechKitLib;

namespace SpeechKit {
    // Defining the Command Table Class
    public partial class NCommandTable {
        /// <summary>
        /// Recognizer that owns every vocabulary. It is null after the default or NChantTTS
        /// constructor; in that case AddMenu and ParseWindow skip their vocabulary setup, and key
        /// and mouse events go through m_nChantTTS.
        /// </summary>
        private NChantSR m_nChantSR;
        /// <summary>
        /// Used only for key and mouse events, and only when m_nChantSR is null.
        /// </summary>
        private NChantTTS m_nChantTTS;
        /// <summary>
        /// Maps a descriptor string to its NCTArg for enabled commands. EnableCommand and
        /// EnableControl fill it; DisableCommand, DisableControl and RemoveCommand empty it;
        /// FireCommandTableEvent reads it. The key is the exact spoken text, so a second command
        /// enabled under the same descriptor replaces the first.
        /// </summary>
        private Hashtable m_STCMCommands;
        /// <summary>
        /// Maps a Component to its NCTArg, filled only by EnableControl. GetFocusComponent and
        /// LookupControlByVocabID scan it to route phrases that match no descriptor.
        /// </summary>
        private Hashtable m_HTCMComponents;
        /// <summary>
        /// Holds every registered command in order of registration. A command's ResourceID is its
        /// index plus 1, and RemoveCommand nulls a slot instead of shrinking the list, so later IDs
        /// stay valid.
        /// </summary>
        private ArrayList m_alResources;
        private ArrayList m_alChildIDs;
        /// <summary>
        /// Shared empty result that GetResourceIDsByOwner returns for owners with no child list;
        /// every such caller gets this same instance.
        /// </summary>
        private ArrayList m_alEmptyArrayList;
        /// <summary>
        /// Maps an owner ResourceID from AddMenu or ParseWindow to the ArrayList of child
        /// ResourceIDs that EnableChildCommands and DisableChildCommands walk.
        /// </summary>
        private Hashtable m_RTRVMOwnerResourceIDs;
        /// <summary>
        /// ID of the shared SpeechKitCommandTable vocabulary; it stays 0 until
        /// GetCommandTableVocabID defines it.
        /// </summary>
        private int m_nCommandTableVocabID;
        /// <summary>
        /// MenuItem opened by the last CRFDropdownMenu command. The next fired event clicks it
        /// again through RaiseMenuUp, and OnWindowDeactivated clears it.
        /// </summary>
        private NChantControl m_focusControl = null;
        /// <summary>
        /// Listeners whose handlers are attached to control Enter/Leave events and to form
        /// Deactivate events.
        /// </summary>
        private NChantFocusListener focusListener;
        private NChantWindowListener windowListener;

        /// <summary>
        /// Sets only the speech references and the vocabulary ID; the tables, lists and listeners
        /// remain null.
        /// </summary>
        public NCommandTable() {
            m_nChantSR = null;
            m_nChantTTS = null;
            m_focusControl = null;
            m_nCommandTableVocabID = 0;
        }

        /// <summary>
        /// Recognizer-backed table. It creates every collection, and it is the only constructor
        /// that also creates both listeners.
        /// </summary>
        public NCommandTable(NChantSR nChantSR) {
            m_nChantSR = nChantSR;
            m_nChantTTS = null;
            m_focusControl = null;
            m_nCommandTableVocabID = 0;
            m_STCMCommands = new Hashtable();
            m_HTCMComponents = new Hashtable();
            m_alResources = new ArrayList();
            m_alChildIDs = new ArrayList();
            m_alEmptyArrayList = new ArrayList();
            m_RTRVMOwnerResourceIDs = new Hashtable();
            focusListener = new NChantFocusListener(this);
            windowListener = new NChantWindowListener(this);
        }

        /// <summary>
        /// Text-to-speech-backed table. It creates the collections but no focus or window listener,
        /// and leaves m_nChantSR null, so FireCommandTableEvent posts key and mouse events through
        /// the NChantTTS object.
        /// </summary>
        public NCommandTable(NChantTTS nChantSR) {
            m_nChantTTS = nChantSR;
            m_nChantSR = null;
            m_focusControl = null;
            m_nCommandTableVocabID = 0;
            m_STCMCommands = new Hashtable();
            m_HTCMComponents = new Hashtable();
            m_alResources = new ArrayList();
            m_alChildIDs = new ArrayList();
            m_alEmptyArrayList = new ArrayList();
            m_RTRVMOwnerResourceIDs = new Hashtable();
        }

        /// <summary>
        /// Drops the two references only; it disposes nothing and removes no vocabulary.
        /// </summary>
        ~NCommandTable() {
            m_nChantTTS = null;
            m_nChantSR = null;
        }

        /// <summary>
        /// Resource IDs are 1-based. With 3 commands, IDs 1 to 3 pass, while 0, negative values and
        /// 4 fail; an empty list rejects every ID.
        /// </summary>
        private bool IsValidResource(int nResourceID) {
            return (m_alResources.Count > 0 && (nResourceID > 0 && nResourceID <= m_alResources.Count));
        }

        /// <summary>
        /// Converts the 1-based ID to a list index, so ID 1 reads slot 0. Returns null for an
        /// invalid ID and for a slot that RemoveCommand has cleared.
        /// </summary>
        private NCTArg GetResource(int nResourceID) {
            NCTArg n = null;
            if (IsValidResource(nResourceID)) {
                int i = nResourceID - 1;
                n = (NCTArg)m_alResources[i];
            }
            return n;
        }

        /// <summary>
        /// Writes only within the valid ID range; any other ID is ignored without error.
        /// </summary>
        private void SetResource(int nResourceID, object resVal) {
            if (IsValidResource(nResourceID)) {
                m_alResources[nResourceID - 1] = resVal;
            }
        }

        /// <summary>
        /// Registers an entry without enabling it. A null descriptor becomes empty, which later
        /// keeps the entry out of the descriptor table. The ID is read after Add, so the list count
        /// equals the new entry's position: a fourth registration gets ResourceID 4.
        /// nNextResourceID names the command FireCommandTableEvent chains to next, and 0 ends the
        /// chain.
        /// </summary>
        public NCTArg AddCommand(ChantSpeechResource eChantSpeechResource, string sDescriptor, ChantResourceFunction eChantResourceFunction, int nNextResourceID) {
            NCTArg ChantResource = new NCTArg(eChantSpeechResource, (sDescriptor == null ? "" : sDescriptor), eChantResourceFunction, nNextResourceID);
            if (ChantResource != null) {
                // Add ChantResource item to the ArrayList
                m_alResources.Add(ChantResource);
                // Add ID value to the resource
                ChantResource.ResourceID = m_alResources.Count;
                return ChantResource;
            } else {
                return null;
            }
        }

        /// <summary>
        /// Adds the phrase to the shared command-table vocabulary, defining that vocabulary on
        /// first use. GetCommandTableVocabID runs inside the first call, so m_nCommandTableVocabID
        /// is set before IsResourceEnabled reads the field. Requires m_nChantSR.
        /// </summary>
        public void AddCommandToVocab(string sDescriptor) {
            // Add Vocab phrase to the existing SR command table vocabulary
            m_nChantSR.AddResource(ChantSpeechResource.CSRVocabPhrase, GetCommandTableVocabID(), sDescriptor);
            // Check if the command table vocabID is enabled
            bool bEnabled = m_nChantSR.IsResourceEnabled(ChantSpeechResource.CSRCommandVocab, m_nCommandTableVocabID);
            // An enabled vocabulary is turned off and on again; a disabled one is left disabled.
            if (bEnabled == true) {
                // Refresh the grammar, so that above phrase is added to the recongnizer
                m_nChantSR.DisableResource(ChantSpeechResource.CSRCommandVocab, m_nCommandTableVocabID);
                m_nChantSR.EnableResource(ChantSpeechResource.CSRCommandVocab, m_nCommandTableVocabID);
            }
        }

        /// <summary>
        /// Registers an edit control as a CSREdit command that chains to nResourceID. The phrase
        /// and the Enter/Leave handlers are added only when the descriptor is non-empty, and the
        /// handlers go on the NChantControl's FocusComponent. The entry stays inactive until
        /// EnableControl or EnableCommand is called. Returns its ResourceID, or 0.
        /// </summary>
        public int AddEditControl(string sDescriptor, ChantResourceFunction eChantResourceFunction, Component aControl, Component aForm, int nOption, int nResourceID) {
            NCTArg item = AddCommand(ChantSpeechResource.CSREdit, sDescriptor, eChantResourceFunction, nResourceID);
            if (item != null) {
                // Construct the ChantControl struct from the C# control
                NChantControl nChantControl = new NChantControl(aControl, aForm);
                // Get a handle to the control with focus
                Component focusControl = nChantControl.FocusComponent;
                if ((sDescriptor != null) && (sDescriptor.Length > 0)) {
                    // Set the descriptor
                    AddCommandToVocab(sDescriptor);
                    // Set focus listeners
                    if (focusControl != null) {
                        ((Control)focusControl).Enter += new EventHandler(focusListener.FocusGained);
                        ((Control)focusControl).Leave += new EventHandler(focusListener.FocusLost);
                    }
                }
                // Assign the chant control to the command table item
                item.ChantControl = nChantControl;
                // Assign the option
                item.Option = nOption;
                // Return the command resource ID
                return item.ResourceID;
            } else {
                // Return invalid resourceid
                return 0;
            }
        }

        /// <summary>
        /// Performs the same registration as AddEditControl, with the resource type supplied by the
        /// caller. nOption 1 also builds a per-control vocabulary from the list's entries; any
        /// other option defines no vocabulary here.
        /// </summary>
        public int AddListControl(ChantSpeechResource eChantSpeechResource, string sDescriptor, ChantResourceFunction eChantResourceFunction, Component aControl, Component aForm, int nOption, int nResourceID) {
            NCTArg item = AddCommand(eChantSpeechResource, sDescriptor, eChantResourceFunction, nResourceID);
            if (item != null) {
                // Construct the ChantControl struct from the C# control
                NChantControl nChantControl = new NChantControl(aControl, aForm);
                // Get a handle to the control with focus
                Component focusControl = nChantControl.FocusComponent;
                if ((sDescriptor != null) && (sDescriptor.Length > 0)) {
                    // Set the descriptor
                    AddCommandToVocab(sDescriptor);
                    // Set focus listeners
                    if (focusControl != null) {
                        ((Control)focusControl).Enter += new EventHandler(focusListener.FocusGained);
                        ((Control)focusControl).Leave += new EventHandler(focusListener.FocusLost);
                    }
                }
                // Assign the chant control to the command table item
                item.ChantControl = nChantControl;
                // Assign the option
                item.Option = nOption;
                // Read the options
                switch (nOption) {
                    // Bullet list
                    case 1:
                        // Define a vocabulary for the list control
                        int nVocabID = m_nChantSR.DefineResource(ChantSpeechResource.CSRCommandVocab, sDescriptor, ChantResourceFunction.CRFNone, null, null, 0, 0);
                        // Assign the vocabulary to the command table item
                        item.VocabID = nVocabID;
                        // The vocabulary is defined under sDescriptor and stored on the entry,
                        // where OnSetFocus, OnLostFocus and FireFocusControlEvent switch and match
                        // it by VocabID.
                        item.VocabType = ChantSpeechResource.CSRCommandVocab;
                        // Add the individual choices to the vocabulary
                        Type lType = typeof(System.Windows.Forms.ListBox);
                        // Items are matched by exact type, so subclasses of ListBox or ComboBox
                        // add no phrases. Each item is cast to string, so the list must hold
                        // strings. A list with 0 items leaves the vocabulary empty.
                        if (lType == focusControl.GetType()) {
                            ListBox.ObjectCollection lstItems = ((ListBox)focusControl).Items;
                            int nCount = lstItems.Count;
                            for (int i = 0; i < nCount; i++) {
                                // Add the listbox item as a phrase to the listcontrol vocabulary
                                m_nChantSR.AddResource(ChantSpeechResource.CSRVocabPhrase, nVocabID, (string)lstItems[i]);
                            }
                        } else {
                            Type cbType = typeof(System.Windows.Forms.ComboBox);
                            if (cbType == focusControl.GetType()) {
                                ComboBox.ObjectCollection lstItems = ((ComboBox)focusControl).Items;
                                int nCount = lstItems.Count;
                                for (int i = 0; i < nCount; i++) {
                                    // Add the listbox item as a phrase to the listcontrol vocabulary
                                    m_nChantSR.AddResource(ChantSpeechResource.CSRVocabPhrase, nVocabID, (string)lstItems[i]);
                                }
                            }
                        }
                        break;
                }
                // Return the command resource ID
                return item.ResourceID;
            } else {
                // Return invalid resourceid
                return 0;
            }
        }

        /// <summary>
        /// Registers a menu and all its descendants; aControl must be a Menu. ParseMenu runs first,
        /// so children get IDs before the owner: in an empty table, a menu with three leaf items
        /// gives children 1 to 3 and owner 4. Every phrase at any depth goes into one vocabulary
        /// defined under sDescriptor, which is 0 without a recognizer. The child IDs are stored
        /// under the owner.
        /// </summary>
        public int AddMenu(string sDescriptor, ChantResourceFunction eChantResourceFunction, Component aControl, Component aForm, int nResourceID) {
            // Parse child menus
            ArrayList alChildResourceIDs = new ArrayList();
            int nVocabID = 0;
            if (m_nChantSR != null) {
                nVocabID = m_nChantSR.DefineResource(ChantSpeechResource.CSRCommandVocab, sDescriptor, ChantResourceFunction.CRFNone, null, null, 0, 0);
            }
            new NChantControl(aControl, aForm);
            ParseMenu((Menu)aControl, alChildResourceIDs, nVocabID, sDescriptor, eChantResourceFunction, aForm, nResourceID);

            // Now add the item in the command table
            NCTArg item = AddCommand(ChantSpeechResource.CSRMenu, sDescriptor, ChantResourceFunction.CRFNone, 0);
            item.VocabID = nVocabID;
            item.VocabType = ChantSpeechResource.CSRCommandVocab;
            // Map it to the owner resource id
            m_RTRVMOwnerResourceIDs.Add(item.ResourceID, alChildResourceIDs);
            // Return the command resource ID
            return item.ResourceID;
        }

        /// <summary>
        /// Disables every child recorded for the owner and ignores each child's own result. An
        /// owner with no child list, such as an edit control, returns 0 and does nothing; only an
        /// unknown owner ID returns the not-found code.
        /// </summary>
        public uint DisableChildCommands(int nResourceID) {
            // Disable child commands corresponding to the command with ID nResourceID
            NCTArg item = GetCommandByResourceID(nResourceID);
            if (item != null) {
                ArrayList alChildIDs = GetResourceIDsByOwner(nResourceID);
                int nCount = alChildIDs.Count;
                for (int i = 0; i < nCount; i++)  {
                    int nID = (int) alChildIDs[i];
                    DisableCommand(nID);
                }
                return (0);      // Success
            } else
                return (0x80070057);  // Resourceid was not found, processing stopped
        }

        /// <summary>
        /// Removes the command from the descriptor table so its phrase no longer fires. It also
        /// turns off the command's own vocabulary unless the command is CRFSetFocus. The component
        /// table and the shared command-table vocabulary are left as they are.
        /// </summary>
        public uint DisableCommand(int nResourceID) {
            NCTArg item = GetCommandByResourceID(nResourceID);
            if (item != null) {
                if (item.Descriptor.Length > 0)
                    m_STCMCommands.Remove(item.Descriptor);
                if (item.VocabID > 0 && item.ChantResourceFunction != ChantResourceFunction.CRFSetFocus)
                    m_nChantSR.DisableResource(item.VocabType, item.VocabID);
                return (0);      // Success
            } else
                return (0x80070057);  // Resourceid was not found, processing stopped
        }

        /// <summary>
        /// Counterpart of EnableControl: removes the entry from both tables but leaves every
        /// vocabulary untouched.
        /// </summary>
        public uint DisableControl(int nResourceID) {
            NCTArg item = GetCommandByResourceID(nResourceID);
            if (item != null) {
                if (item.ChantControl != null)
                    m_HTCMComponents.Remove(item.ChantControl.Component);
                if (item.Descriptor.Length > 0)
                    m_STCMCommands.Remove(item.Descriptor);
                return (0);      // Success
            } else
                return (0x80070057);  // Resourceid was not found, processing stopped
        }

        /// <summary>
        /// Acts only on the exact types Button, CheckBox and RadioButton; any other control,
        /// including subclasses of these, is ignored.
        /// </summary>
        private void doClick(NChantControl nControl) {
            Type btnType = typeof(System.Windows.Forms.Button);
            if (btnType == ((Control)nControl.Component).GetType()) {
                ((Button)nControl.Component).PerformClick();
            } else {
                Type chkType = typeof(System.Windows.Forms.CheckBox);
                // An Indeterminate box is not Checked, so it becomes Checked.
                if (chkType == ((Control)nControl.Component).GetType()) {
                    CheckBox ck = (CheckBox)nControl.Component;
                    // Any CheckBox is toggled, flipping between Checked and Unchecked.
                    ck.CheckState = ck.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
                } else {
                    Type rbType = typeof(System.Windows.Forms.RadioButton);
                    if (rbType == ((Control)nControl.Component).GetType()) {
                        ((RadioButton)nControl.Component).PerformClick();
                    }
                }
            }
        }

        /// <summary>
        /// Enables each child of the owner, with the same result rules as DisableChildCommands.
        /// </summary>
        public uint EnableChildCommands(int nResourceID) {
            // Enable all child commands corresponding to the command with ID nResourceID
            NCTArg item = GetCommandByResourceID(nResourceID);
            if (item != null) {
                ArrayList alChildIDs = GetResourceIDsByOwner(nResourceID);
                int nCount = alChildIDs.Count;
                for (int i = 0; i < nCount; i++)  {
                    int nID = (int)alChildIDs[i];
                    EnableCommand(nID);
                }
                return (0);      // Success
            } else
                return (0x80070057);  // Resourceid was not found, processing stopped
        }

        /// <summary>
        /// Activates one command, so its descriptor becomes speakable. Its own vocabulary is turned
        /// on, except for CRFSetFocus commands, whose vocabulary is not enabled here. The shared
        /// command-table vocabulary is defined if needed and enabled. Calling this twice writes the
        /// same key again, with the same result as once.
        /// </summary>
        public uint EnableCommand(int nResourceID) {
            NCTArg item = GetCommandByResourceID(nResourceID);
            if (item != null) {
                // Store the client key in the hashtable
                if (item.Descriptor.Length > 0)
                    m_STCMCommands[item.Descriptor] = item;
                // Check if the resource is a vocabID
                if (item.VocabID > 0 && item.ChantResourceFunction != ChantResourceFunction.CRFSetFocus) {
                    m_nChantSR.EnableResource(item.VocabType, item.VocabID);
                }
                // GetCommandTableVocabID defines the vocabulary on its first call; without a
                // recognizer it returns 0 and this step is skipped.
                if (GetCommandTableVocabID() > 0) {
                    bool bEnabled = m_nChantSR.IsResourceEnabled(ChantSpeechResource.CSRCommandVocab, m_nCommandTableVocabID);
                    if (bEnabled == false) {
                        m_nChantSR.EnableResource(ChantSpeechResource.CSRCommandVocab, m_nCommandTableVocabID);
                    }
                }
                return (0);      // Success
            } else
                return (0x80070057);  // Resourceid was not found, processing stopped
        }

        /// <summary>
        /// Activates a control so it can be found by component, by focus and by vocabulary ID, and
        /// also by phrase when it has a descriptor. Its own vocabulary is not enabled here.
        /// </summary>
        public uint EnableControl(int nResourceID) {
            NCTArg item = GetCommandByResourceID(nResourceID);
            if (item != null) {
                // Store the client key in the hashtable
                if (item.ChantControl != null)
                    m_HTCMComponents[item.ChantControl.Component] = item;
                if (item.Descriptor.Length > 0)
                    m_STCMCommands[item.Descriptor] = item;
                if (GetCommandTableVocabID() > 0) {
                    bool bEnabled = m_nChantSR.IsResourceEnabled(ChantSpeechResource.CSRCommandVocab, m_nCommandTableVocabID);
                    if (bEnabled == false) {
                        m_nChantSR.EnableResource(ChantSpeechResource.CSRCommandVocab, m_nCommandTableVocabID);
                    }
                }
                return (0);      // Success
            } else
                return (0x80070057);  // Resourceid was not found, processing stopped
        }

        /// <summary>
        /// Entry point for a recognized phrase. A menu opened by an earlier CRFDropdownMenu command
        /// is first clicked closed. The phrase is then looked up as an exact, case-sensitive
        /// descriptor: a hit runs the bound action and, for most functions, continues with
        /// NextResourceID; a miss goes to FireFocusControlEvent. Every handled function returns
        /// true, except a CRFDropdownMenu entry not bound to a MenuItem. CRFNone returns false.
        /// </summary>
        public bool FireCommandTableEvent(string sCommand, int nVocabID) {
            // Reset menu item state
            Type menuType = typeof(System.Windows.Forms.MenuItem);
            if (m_focusControl != null && menuType == m_focusControl.Component.GetType()) {
                RaiseMenuUp(m_focusControl);
                m_focusControl = null;
            }
            NCTArg item = null;
            // Lookup the command
            if (sCommand.Length > 0 && m_STCMCommands.Count > 0)
                item = (NCTArg)m_STCMCommands[sCommand];
            // If command is found, execute it
            if (item != null) {
                // process the command
                switch (item.ChantResourceFunction) {
                    // Chaining happens after the action: a command with NextResourceID 5 fires
                    // entry 5's descriptor once this click is done, and InvokeCommand with 0 does
                    // nothing.
                    case ChantResourceFunction.CRFClickButton:
                        doClick(item.ChantControl);
                        InvokeCommand(item.NextResourceID);
                        return true;
                    // Clicking the MenuItem opens its dropdown, and the item is stored in
                    // m_focusControl so the next phrase first closes it. IsInstanceOfType accepts
                    // MenuItem subclasses, unlike the exact-type checks elsewhere. A binding that
                    // is not a menu item returns false without chaining.
                    case ChantResourceFunction.CRFDropdownMenu:
                        NChantControl nChantControl = item.ChantControl;
                        Type mType = typeof(System.Windows.Forms.MenuItem);
                        if (mType.IsInstanceOfType(nChantControl.Component)) {
                            MenuItem mi = (MenuItem)nChantControl.Component;
                            mi.PerformClick();
                            m_focusControl = nChantControl;
                            InvokeCommand(item.NextResourceID);
                            return true;
                        }
                        return false;
                    // Key events use the recognizer when there is one and the text-to-speech
                    // object otherwise. With neither, nothing is posted but the chain still
                    // continues.
                    case ChantResourceFunction.CRFKeyInput:
                    case ChantResourceFunction.CRFKeyInputAlt:
                    case ChantResourceFunction.CRFKeyInputCtrl:
                    case ChantResourceFunction.CRFKeyInputShift:
                        // Raise the key event
                        if (m_nChantSR != null)
                            m_nChantSR.PostVirtualKeyEvent(item.VKey, item.AVKey);
                        else if (m_nChantTTS != null)
                            m_nChantTTS.PostVirtualKeyEvent(item.VKey, item.AVKey);
                        InvokeCommand(item.NextResourceID);
                        return true;
                    // The mouse position comes from item.x and item.y, and item.Option is passed
                    // along with them.
                    case ChantResourceFunction.CRFMouseLeftClick:
                    case ChantResourceFunction.CRFMouseMiddleClick:
                    case ChantResourceFunction.CRFMouseRightClick:
                        // Raise the mouse event
                        if (m_nChantSR != null)
                            m_nChantSR.PostVirtualMouseEvent(item.ChantResourceFunction, item.x, item.y, item.Option);
                        else if (m_nChantTTS != null)
                            m_nChantTTS.PostVirtualMouseEvent(item.ChantResourceFunction, item.x, item.y, item.Option);
                        InvokeCommand(item.NextResourceID);
                        return true;
                    case ChantResourceFunction.CRFPopupMenu:
                        doClick(item.ChantControl);
                        InvokeCommand(item.NextResourceID);
                        return true;
                    // Scrolling needs a recognizer and a non-zero window handle.
                    // item.ScrollMessage is posted as the scroll request, and SB_ENDSCROLL follows
                    // to finish it. Without a recognizer or a handle, nothing is posted, but the
                    // chain still runs and true is returned.
                    case ChantResourceFunction.CRFScrollH:
                        if (m_nChantSR != null) {
                            NChantControl nControl = item.ChantControl;
                            if (nControl.Handle.ToInt32() != 0) {
                                m_nChantSR.PostMessage(nControl.Handle, 0x0114 /*WM_HSCROLL*/, item.ScrollMessage, 0);
                                m_nChantSR.PostMessage(nControl.Handle, 0x0114 /*WM_HSCROLL*/, 8 /*SB_ENDSCROLL*/, 0);
                            }
                        }
                        InvokeCommand(item.NextResourceID);
                        return true;
                    case ChantResourceFunction.CRFScrollV:
                        if (m_nChantSR != null) {
                            NChantControl nControl = item.ChantControl;
                            if (nControl.Handle.ToInt32() != 0) {
                                m_nChantSR.PostMessage(nControl.Handle, 0x0115 /*WM_VSCROLL*/, item.ScrollMessage, 0);
                                m_nChantSR.PostMessage(nControl.Handle, 0x0115 /*WM_VSCROLL*/, 8 /*SB_ENDSCROLL*/, 0);
                            }
                        }
                        InvokeCommand(item.NextResourceID);
                        return true;
                    // Opens the drop-down and enables the item's own vocabulary, so that
                    // FireFocusControlEvent can match a following entry name under that vocabulary
                    // ID. Nothing is chained, and true is returned even when the bound control is
                    // not a ComboBox or is already open.
                    case ChantResourceFunction.CRFSelectComboBoxItem:
                        Type lType = typeof(System.Windows.Forms.ComboBox);
                        if (lType == item.ChantControl.Component.GetType()) {
                            ComboBox cb = (ComboBox)item.ChantControl.Component;
                            // Expand Drop down
                            if (cb.DroppedDown == false) {
                                cb.DroppedDown = true;
                                // Deactivate all commands
                                bool bEnabled = false;
                                // Check if the resource is a vocabID
                                bEnabled = m_nChantSR.IsResourceEnabled(item.VocabType, item.VocabID);
                                if (bEnabled == false) {
                                    m_nChantSR.EnableResource(item.VocabType, item.VocabID);
                                }
                            }
                        }
                        return true;
                    // Only moves focus and does not chain; the list entry itself is chosen by a
                    // later phrase in FireFocusControlEvent.
                    case ChantResourceFunction.CRFSelectListBoxItem:
                        // set focus to the control
                        SetFocus(item.ChantControl);
                        return true;
                    // A CRFAppendText entry found by descriptor only gets focus here; the text
                    // itself is written by FireFocusControlEvent when a phrase misses the
                    // descriptor table.
                    case ChantResourceFunction.CRFAppendText:
                    case ChantResourceFunction.CRFSetFocus:
                        // set focus to the control
                        SetFocus(item.ChantControl);
                        InvokeCommand(item.NextResourceID);
                        return true;
                    // Leaf menu item: it is clicked if the binding is a MenuItem, and either way
                    // the chain continues and true is returned.
                    case ChantResourceFunction.CRFSelectMenuItem:
                        NChantControl menuControl = item.ChantControl;
                        Type mType1 = typeof(System.Windows.Forms.MenuItem);
                        if (mType1.IsInstanceOfType(menuControl.Component)) {
                            MenuItem mi = (MenuItem)menuControl.Component;
                            mi.PerformClick();
                            InvokeCommand(item.NextResourceID);
                            return true;
                        } else {
                            // Nothing is bound, go for next command
                            InvokeCommand(item.NextResourceID);
                            return true;
                        }
                    // CRFNone entries, such as menu and window owners, end here and return false.
                    default:
                        // Nothing to do
                        break;
                }
            } else {
                return FireFocusControlEvent(sCommand, nVocabID);
            }
            return false;
        }

        /// <summary>
        /// Handles phrases that matched no descriptor. The target is the enabled control whose own
        /// vocabulary produced the phrase, or otherwise the enabled control that holds keyboard
        /// focus. Returns true only for the three text and list actions below, and combo and list
        /// boxes return true even when no entry matched.
        /// </summary>
        public bool FireFocusControlEvent(string sCommand, int nVocabID) {
            // Ensure menus are ok
            Type menuType = typeof(System.Windows.Forms.MenuItem);
            if (m_focusControl != null && menuType == m_focusControl.Component.GetType()) {
                RaiseMenuUp(m_focusControl);
                m_focusControl = null;
            }
            
            // The command wasn't matching so far, lookup speech resource
            // Lookup the command
            NCTArg item = LookupControlByVocabID(nVocabID);
            if (item == null) {
                item = GetFocusComponent();
            }
            // If command is found, execute it
            if (item != null) {
                // Actions based on the Resource type, and Chant Function
                NCTArg focusItem = GetFocusComponent();
                // While an edit control with its own vocabulary has focus, a phrase from any other
                // vocabulary is rejected. For example, with the focused box on vocabulary 5, a
                // phrase from vocabulary 7 returns false before any control is changed.
                if (focusItem != null && focusItem.VocabID > 0 && focusItem.ChantSpeechResource == ChantSpeechResource.CSREdit && focusItem.VocabID != nVocabID) {
                    return false;
                }
                NChantControl nControl = item.ChantControl;
                if (nControl != null) {
                    switch (item.ChantResourceFunction) {
                        case ChantResourceFunction.CRFAppendText:
                            Type teType = typeof(System.Windows.Forms.TextBoxBase);
                            // IsSubclassOf admits TextBox, RichTextBox and any other TextBoxBase
                            // descendant; other controls break out of the switch and return false.
                            if ((nControl.Component.GetType()).IsSubclassOf(teType)) {
                                TextBoxBase te = (TextBoxBase)nControl.Component;
                                // Option chooses how the phrase is written. With text "hello" and
                                // phrase "world", Option 0 gives "hello world", 1 gives
                                // "helloworld", and 2 or more replaces the text with "world". An
                                // empty box is always replaced, and a negative Option takes the
                                // no-space branch. Afterwards the caret moves to the end and the
                                // chain continues.
                                if (te.TextLength == 0 || item.Option > 1)
                                    te.Text = sCommand;
                                else if (item.Option == 0)
                                    te.Text = te.Text + " " + sCommand;
                                else
                                    te.Text = te.Text + sCommand;
                                te.Select(te.TextLength, 0);
                                InvokeCommand(item.NextResourceID);
                                return true;
                            }
                            break;
                        case ChantResourceFunction.CRFSelectComboBoxItem:
                            Type lType = typeof(System.Windows.Forms.ComboBox);
                            if (lType == nControl.Component.GetType()) {
                                ComboBox cb = (ComboBox)nControl.Component;
                                // Acts only while the list is dropped down, which the
                                // CRFSelectComboBoxItem case of FireCommandTableEvent sets up.
                                // FindString returns the first entry that starts with the phrase,
                                // ignoring case, or -1. On a match the list closes, the text is
                                // taken from that entry and the per-control vocabulary is switched
                                // off again.
                                if (cb.DroppedDown) {
                                    int nIndex = cb.FindString(sCommand);
                                    if (nIndex >= 0) {
                                        // Select the matched control
                                        cb.DroppedDown = false;
                                        cb.SelectedItem = nIndex;
                                        cb.Text = cb.Items[nIndex].ToString();
                                        // Deactivate all commands
                                        bool bEnabled = false;
                                        // Check if the resource is a vocabID
                                        bEnabled = m_nChantSR.IsResourceEnabled(item.VocabType, item.VocabID);
                                        if (bEnabled == true) {
                                            m_nChantSR.DisableResource(item.VocabType, item.VocabID);
                                        }
                                    }
                                }
                                return true;
                            }
                            break;
                        case ChantResourceFunction.CRFSelectListBoxItem:
                            Type etype = typeof(System.Windows.Forms.ListBox);
                            if (etype == nControl.Component.GetType()) {
                                ListBox lb = (ListBox)nControl.Component;
                                // FindString is a case-insensitive prefix match. In a multi-select
                                // box SetSelected adds to the current selection rather than
                                // replacing it.
                                int nIndex = lb.FindString(sCommand);
                                if (nIndex >= 0)
                                    lb.SetSelected(nIndex, true);
                                return true;
                            }
                            break;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Takes a 0-based list index, unlike the ID-based lookups: GetCommand(0) is the entry with
        /// ResourceID 1. Returns null for an index at or beyond the count and for a removed slot.
        /// </summary>
        public NCTArg GetCommand(int nIndex) {
            if (m_alResources.Count > 0 && (nIndex < m_alResources.Count))
                return (NCTArg)m_alResources[nIndex];
            else
                return null;
        }

        /// <summary>
        /// The count includes removed slots, because RemoveCommand leaves them in place.
        /// </summary>
        public int GetCommands() {
            return (m_alResources.Count);
        }

        public NCTArg GetCommandByResourceID(int nResourceID) {
            return GetResource(nResourceID);
        }

        /// <summary>
        /// Returns the first enabled control whose focus component contains the keyboard focus,
        /// counting its child controls. Hashtable order is unspecified, so with two nested enabled
        /// controls either one may be returned.
        /// </summary>
        public NCTArg GetFocusComponent() {
            foreach (Component lC in m_HTCMComponents.Keys) {
                NCTArg command = (NCTArg)m_HTCMComponents[lC];
                if (command != null) {
                    NChantControl nControl = command.ChantControl;
                    if ((nControl != null) && ((Control)nControl.FocusComponent).ContainsFocus)
                        return command;
                }
            }
            return null;
        }

        /// <summary>
        /// Defines the shared vocabulary under a fixed name on the first call and caches its ID.
        /// Without a recognizer it returns 0 and tries again on the next call.
        /// </summary>
        private int GetCommandTableVocabID() {
            if (m_nCommandTableVocabID == 0 && m_nChantSR != null)
                m_nCommandTableVocabID = m_nChantSR.DefineResource(ChantSpeechResource.CSRCommandVocab, "SpeechKitCommandTable", ChantResourceFunction.CRFNone, null, null, 0, 0);
            return m_nCommandTableVocabID;
        }

        /// <summary>
        /// Number of owners registered by AddMenu and ParseWindow.
        /// </summary>
        public int GetOwnerResourceIDs() {
            return (m_RTRVMOwnerResourceIDs.Count);
        }

        /// <summary>
        /// Returns the stored list itself, so changes made by the caller alter what later enable
        /// and disable calls walk.
        /// </summary>
        public ArrayList GetResourceIDsByOwner(int nResourceID) {
            if (m_RTRVMOwnerResourceIDs.Count > 0)
                if (m_RTRVMOwnerResourceIDs[nResourceID] != null)
                    return (ArrayList)m_RTRVMOwnerResourceIDs[nResourceID];
            return m_alEmptyArrayList;
        }

        /// <summary>
        /// FireCommandTableEvent runs the rest of the chain along NextResourceID; a chain that
        /// points back on itself never ends and overflows the stack. Always returns 0.
        /// </summary>
        public uint InvokeCommand(int nResourceID) {
            // An ID that is 0, out of range or removed gives null and ends the chain. The phrase
            // is fired with the table's vocabulary ID, which is 0 if that vocabulary was never
            // defined, and the focus fallback matches controls by that ID.
            NCTArg item = GetCommandByResourceID(nResourceID);
            if (item != null) {
                // Execute the command
                FireCommandTableEvent(item.Descriptor, m_nCommandTableVocabID);
            }
            return 0;
        }

        /// <summary>
        /// True when the entry is in either table; EnableControl puts it in both, EnableCommand
        /// only in the descriptor table. The descriptor check is by text, so another enabled
        /// command with the same descriptor also makes this true.
        /// </summary>
        public bool IsEnabled(int nResourceID) {
            NCTArg item = GetResource(nResourceID);
            if (item != null) {
                if (item.ChantControl != null) {
                    if (m_HTCMComponents[item.ChantControl.Component] != null)
                        return true;
                }
                if (item.Descriptor.Length > 0) {
                    if (m_STCMCommands[item.Descriptor] != null)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Scans the descriptor table and compares components by reference; returns the first
        /// command bound to aComponent.
        /// </summary>
        public NCTArg LookupCommandByComponent(Component aComponent) {
            foreach (string lsDescriptor in m_STCMCommands.Keys) {
                NCTArg command = (NCTArg)m_STCMCommands[lsDescriptor];
                if (command != null) {
                    NChantControl nControl = command.ChantControl;
                    if (nControl != null) {
                        if (nControl.Component == aComponent) {
                            return command;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Direct hash lookup in the component table; returns null for a component that
        /// EnableControl never added.
        /// </summary>
        public NCTArg LookupControlByComponent(Component aComponent) {
            NCTArg c = (NCTArg)m_HTCMComponents[aComponent];
            return c;
        }

        /// <summary>
        /// Returns the first enabled control whose own vocabulary ID equals nVocabID. The scan
        /// follows Hashtable order, so which of several matches is returned is unspecified.
        /// </summary>
        private NCTArg LookupControlByVocabID(int nVocabID) {
            foreach (Component lC in m_HTCMComponents.Keys) {
                NCTArg command = (NCTArg)m_HTCMComponents[lC];
                if (command != null && command.VocabID == nVocabID) {
                    return command;
                }
            }
            return null;
        }

        /// <summary>
        /// Registers the form's main menu bar. When the filter is CRFDropdownMenu or 0, each
        /// top-level item becomes a CRFDropdownMenu command bound to the item itself, and every
        /// item is then passed to ParseMenu. A form without a MainMenu, or with an empty one, adds
        /// nothing.
        /// </summary>
        private void ParseMenuBar(ChantResourceFunction eChantResourceFunction, Component aForm, int nVocabID, ArrayList alChildren, int nResourceID) {
            MainMenu m = ((Form)aForm).Menu;
            if (m == null)
                return;
            int nCount, i;
            MenuItem mi;
            Menu.MenuItemCollection lstMenus = m.MenuItems;
            nCount = lstMenus.Count;
            if (nCount == 0)
                return;
            for (i = 0; i < nCount; i++) {
                mi = lstMenus[i];
                NChantControl nControl = new NChantControl(mi, aForm);
                if (eChantResourceFunction == ChantResourceFunction.CRFDropdownMenu || eChantResourceFunction == 0) {
                    NCTArg mItem = AddCommand(ChantSpeechResource.CSRCommand, mi.Text, ChantResourceFunction.CRFDropdownMenu, 0);
                    if (mItem != null) {
                        mItem.ChantControl = nControl;
                        alChildren.Add(mItem.ResourceID);
                        if (m_nChantSR != null) {
                            m_nChantSR.AddResource(ChantSpeechResource.CSRVocabPhrase, nVocabID, mi.Text);
                        }
                    }
                }
                // Parse Menu
                ParseMenu(mi, alChildren, nVocabID, mi.Text, eChantResourceFunction, aForm, nResourceID);
            }
        }

        /// <summary>
        /// Walks a menu depth-first and skips separator items whose text is "-". The filter value 0
        /// admits both kinds of item below, CRFDropdownMenu admits only parent items and
        /// CRFSelectMenuItem only leaves. All descendants go into the same child list and
        /// vocabulary, so the nesting is flattened.
        /// </summary>
        private void ParseMenu(Menu aMenu, ArrayList alChildren, int nVocabID, string title, ChantResourceFunction eChantResourceFunction, Component aForm, int nResourceID) {
            MenuItem mi;
            int nCount, i;
            Menu.MenuItemCollection lstMenus = aMenu.MenuItems;
            nCount = lstMenus.Count;
            for (i = 0; i < nCount; i++) {
                mi = lstMenus[i];
                if (mi.Text != "-") {
                    NChantControl nControl = new NChantControl(mi, aForm);
                    // A parent item is bound to the enclosing menu aMenu rather than to itself, so
                    // firing it clicks the enclosing MenuItem; when aMenu is not a MenuItem, the
                    // dropdown case of FireCommandTableEvent returns false. The item's children
                    // are walked afterwards, so they get higher IDs than the parent.
                    if (mi.IsParent) {
                        NChantControl nMenu = new NChantControl(aMenu, aForm);
                        if (eChantResourceFunction == ChantResourceFunction.CRFDropdownMenu || eChantResourceFunction == 0) {
                            NCTArg mItem = AddCommand(ChantSpeechResource.CSRCommand, mi.Text, ChantResourceFunction.CRFDropdownMenu, 0);
                            if (mItem != null) {
                                mItem.ChantControl = nMenu;
                                alChildren.Add(mItem.ResourceID);
                                if (m_nChantSR != null) {
                                    m_nChantSR.AddResource(ChantSpeechResource.CSRVocabPhrase, nVocabID, mi.Text);
                                }
                            }
                        }
                        ParseMenu(mi, alChildren, nVocabID, mi.Text, eChantResourceFunction, aForm, nResourceID);
                    } else {
                        // A leaf item is bound to itself and is fired with a click.
                        if (eChantResourceFunction == ChantResourceFunction.CRFSelectMenuItem || eChantResourceFunction == 0) {
                            NCTArg mItem = AddCommand(ChantSpeechResource.CSRCommand, mi.Text, ChantResourceFunction.CRFSelectMenuItem, 0);
                            if (mItem != null) {
                                mItem.ChantControl = nControl;
                                alChildren.Add(mItem.ResourceID);
                                if (m_nChantSR != null) {
                                    m_nChantSR.AddResource(ChantSpeechResource.CSRVocabPhrase, nVocabID, mi.Text);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Registers a whole form and hooks its Deactivate event. It defines one vocabulary under
        /// sDescriptor and adds the menu bar when the filter is a menu function or 0. When the
        /// filter is CRFClickButton or 0, it passes the same vocabulary and child list to
        /// GetChildControls. The owner entry is added last with an empty descriptor, so it is never
        /// speakable and only groups the children.
        /// </summary>
        public int ParseWindow(string sDescriptor, ChantResourceFunction eChantResourceFunction, Component aForm, int nResourceID) {
            // Parse child menus
            ArrayList alChildResources = new ArrayList();
            int nVocabID = 0;
            NChantControl nChantControl = new NChantControl(aForm, aForm);
            Component acFocusComponent = nChantControl.FocusComponent;
            if (acFocusComponent != null) {
                ((Form)acFocusComponent).Deactivate += new EventHandler(windowListener.WindowDeactivated);
            }
            if (m_nChantSR != null) {
                nVocabID = m_nChantSR.DefineResource(ChantSpeechResource.CSRCommandVocab, sDescriptor, ChantResourceFunction.CRFNone, null, null, 0, 0);
            }
            if (eChantResourceFunction == ChantResourceFunction.CRFSelectMenuItem || eChantResourceFunction == ChantResourceFunction.CRFDropdownMenu || eChantResourceFunction == 0)
                ParseMenuBar(eChantResourceFunction, aForm, nVocabID, alChildResources, nResourceID);

            // Parse the Form for child controls
            if (eChantResourceFunction == ChantResourceFunction.CRFClickButton || eChantResourceFunction == 0)
                GetChildControls(aForm, nVocabID, alChildResources);

            // Now add the item in the command table
            NCTArg item = AddCommand(ChantSpeechResource.CSRWindow, "", ChantResourceFunction.CRFNone, 0);
            item.VocabID = nVocabID;
            item.VocabType = ChantSpeechResource.CSRCommandVocab;
            // Map it to the owner resource id
            m_RTRVMOwnerResourceIDs.Add(item.ResourceID, alChildResources);
            // Return the command resource ID
            return item.ResourceID;
        }

        /// <summary>
        /// Clicks the stored MenuItem again to close it, and the caller then clears m_focusControl.
        /// Requires the field to be set and the component to be exactly a MenuItem.
        /// </summary>
        private void RaiseMenuUp(NChantControl nControl) {
            Type mType = typeof(System.Windows.Forms.MenuItem);
            if (m_focusControl != null && mType == nControl.Component.GetType()) {
                MenuItem mi = (MenuItem)nControl.Component;
                mi.PerformClick();
            }
        }

        /// <summary>
        /// Withdraws the descriptor and empties the slot, so this ID becomes invalid while later
        /// IDs stay where they are. The component table, the vocabularies and any owner list that
        /// contains this ID are not changed. Returns 0 even for an unknown ID.
        /// </summary>
        public uint RemoveCommand(int nResourceID) {
            NCTArg item = GetResource(nResourceID);
            if (item != null) {
                // Remove the command from the hashtable
                if (item.Descriptor.Length > 0)
                    m_STCMCommands.Remove(item.Descriptor);
                item = null;
            }
            SetResource(nResourceID, null);
            return 0;
        }

        /// <summary>
        /// Mirror of AddCommandToVocab: the phrase is removed from the shared vocabulary, and an
        /// enabled vocabulary is turned off and on again.
        /// </summary>
        public void RemoveCommandFromVocab(string sDescriptor) {
            // Remove Vocab phrase to the existing SR command table vocabulary
            m_nChantSR.RemoveResource(ChantSpeechResource.CSRVocabPhrase, GetCommandTableVocabID(), sDescriptor);
            // Check if the command table vocabID is enabled
            bool bEnabled = m_nChantSR.IsResourceEnabled(ChantSpeechResource.CSRCommandVocab, m_nCommandTableVocabID);
            if (bEnabled == true) {
                // Refresh the grammar, so that above phrase is added to the recongnizer
                m_nChantSR.DisableResource(ChantSpeechResource.CSRCommandVocab, m_nCommandTableVocabID);
                m_nChantSR.EnableResource(ChantSpeechResource.CSRCommandVocab, m_nCommandTableVocabID);
            }
        }

        /// <summary>
        /// The bound component must be a Control.
        /// </summary>
        private void SetFocus(NChantControl nControl) {
            ((Control)nControl.Component).Focus();
        }

        /// <summary>
        /// Attaches the focus listener's handlers to any further control, and ignores null. Each
        /// call attaches them again, so calling it twice gives two subscriptions.
        /// </summary>
        public void SetFocusControl(object aControl) {
            if (aControl != null) {
                ((System.Windows.Forms.Control)aControl).Enter += new EventHandler(focusListener.FocusGained);
                ((System.Windows.Forms.Control)aControl).Leave += new EventHandler(focusListener.FocusLost);
            }
        }

        /// <summary>
        /// Finds the entry for the control that is losing focus, first in the descriptor table and
        /// then in the component table, and turns its own vocabulary off if it is on. Controls
        /// without a vocabulary, or a table without a recognizer, are left alone.
        /// </summary>
        public void OnLostFocus(System.Object sender, System.EventArgs e) {
            // Now that we have the client field, check whether it contains any control to deactivate
            NCTArg pRetVal = LookupCommandByComponent((Component)sender);
            if (pRetVal == null)
                pRetVal = LookupControlByComponent((Component)sender);
            if (pRetVal != null && pRetVal.VocabID > 0 && m_nChantSR != null) {
                bool bEnabled = false;
                // Check if the resource is a vocabID
                bEnabled = m_nChantSR.IsResourceEnabled(pRetVal.VocabType, pRetVal.VocabID);
                if (bEnabled == true) {
                    m_nChantSR.DisableResource(pRetVal.VocabType, pRetVal.VocabID);
                }
            } else {
                // nothing to deactivate
                return;
            }
        }

        /// <summary>
        /// Mirror of OnLostFocus: the control that gains focus has its own vocabulary turned on if
        /// it is off.
        /// </summary>
        public void OnSetFocus(System.Object sender, System.EventArgs e) {
            // Search for a command with the same client key as the sender Component
            NCTArg pRetVal = LookupCommandByComponent((Component)sender);
            if (pRetVal == null)
                pRetVal = LookupControlByComponent((Component)sender);
            if (pRetVal != null && pRetVal.VocabID > 0 && m_nChantSR != null) {
                bool bEnabled = false;
                // Check if the resource is a vocabID
                bEnabled = m_nChantSR.IsResourceEnabled(pRetVal.VocabType, pRetVal.VocabID);
                if (bEnabled == false) {
                    m_nChantSR.EnableResource(pRetVal.VocabType, pRetVal.VocabID);
                }
            }
        }

        /// <summary>
        /// Forgets an opened dropdown menu without clicking it, so the next fired event does not
        /// click that menu item.
        /// </summary>
        public void OnWindowDeactivated(System.Object sender, System.EventArgs e) {
            // Reset menu item state
            m_focusControl = null;
        }
    }
}
