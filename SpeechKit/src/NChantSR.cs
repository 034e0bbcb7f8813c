/*
 * Wraps a speech-recognition engine object from NSpeechKitLib. Most methods pass straight through
 * to the engine, and once the engine has been released they record an error code in chantResult
 * instead. Commands, combo and list boxes, edit boxes, menus and windows are kept in an
 * NCommandTable, so the define, enable, disable, remove, invoke and enabled-query calls send those
 * resource types to the table and use the engine only for other types. Engine events arrive
 * through three handlers, and each handler starts a new thread. Those threads take turns on one
 * static mutex and, when an owner Control was given, raise the public events on the owner's
 * thread. Command and focus events pass their arguments through two synchronized queues, while the
 * general event reads the values stored by SetCallbackParms.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Threading;
using System.Runtime.InteropServices;

namespace SpeechKit
{
	/// <summary>
	/// Speech object
	/// </summary>
	public class NChantSR:IDisposable
	{
		/// <summary>
		/// Signature of HasEvent; its HasEventArgs carries the two values last passed to
		/// SetCallbackParms.
		/// </summary>
		public delegate void HasEventHandler(object source, HasEventArgs e);
        /// <summary>
        /// Both command delegates take the recognised text and a vocabulary id. When an owner
        /// exists, the constructor subscribes the command table's handlers to the matching events.
        /// </summary>
        public delegate bool ClientCommandTableEventHandler(string command, int vocabid);
        public delegate bool ClientFocusControlEventHandler(string command, int vocabid);

        public event HasEventHandler HasEvent;
        public event ClientCommandTableEventHandler ClientCommandTableEvent;
        public event ClientFocusControlEventHandler ClientFocusControlEvent;

		/// <summary>
		/// Engine used by every pass-through call. Dispose sets it to null, and from then on each
		/// wrapper that checks it takes its error branch.
		/// </summary>
		private NSpeechKitLib.NChantSR mcChantSR;
		/// <summary>
		/// Holds the commands and controls defined through DefineResource, and is built with a
		/// reference back to this object. Nothing in this class sets it to null, yet most paths
		/// still check it and fall back to the engine if it is null.
		/// </summary>
		private NCommandTable nCommandTable;
		/// <summary>
		/// Value returned by GetLastError. Command-table paths store their own results here and
		/// several success paths store 0. Pass-through calls leave it unchanged except when the
		/// engine is missing.
		/// </summary>
		private uint chantResult;
		/// <summary>
		/// Set only by SetCallbackParms and read by FireEventHasEvent each time it builds the
		/// arguments for HasEvent.
		/// </summary>
		private object callbackParm1;
		private object callbackParm2;
		/// <summary>
		/// Makes repeated Dispose calls do nothing after the first.
		/// </summary>
		private bool disposed;
		/// <summary>
		/// These queues hold the arguments waiting for the command-table and focus worker threads;
		/// each worker removes one entry of its own kind, oldest first.
		/// </summary>
		private Queue qEventArgs;
		private Queue qFocusEventArgs;
		/// <summary>
		/// Static, so every instance shares one mutex. All three worker methods hold it while they
		/// dispatch, so events from any instance run one at a time.
		/// </summary>
		private static Mutex hasEventMutex;
		/// <summary>
		/// When null, the workers call the command table or HasEvent directly on the worker thread;
		/// otherwise they go through mcOwner.Invoke.
		/// </summary>
		private Control mcOwner;

		/// <summary>
		/// Creates the engine, the command table and the event queue, and joins the engine's
		/// events. With an owner, the command table hears commands and phrases through this
		/// class's events, on the owner's thread.
		/// </summary>
		public NChantSR(Control owner)
		{
			mcOwner = owner;
			mcChantSR = new NSpeechKitLib.NChantSR();
			nCommandTable = new NCommandTable(this);
			// The queues are synchronized wrappers because the engine's handlers enqueue on their
			// own threads while the workers dequeue on others.
			qEventArgs = Queue.Synchronized(new Queue());
			qFocusEventArgs = Queue.Synchronized(new Queue());
			// The first instance creates the shared mutex and later instances reuse it.
			if ( hasEventMutex == null )
				hasEventMutex = new Mutex();
			// Each engine event is routed to a Fire method below that only hands the work to a new
			// thread.
			mcChantSR.ClientCommandTableEvent += new NSpeechKitLib._INChantSREvents_ClientCommandTableEventEventHandler(FireClientCommandTableEvent);
			mcChantSR.ClientFocusControlEvent += new NSpeechKitLib._INChantSREvents_ClientFocusControlEventEventHandler(FireClientFocusControlEvent);
			mcChantSR.ClientHasEvent += new NSpeechKitLib._INChantSREvents_ClientHasEventEventHandler(FireHasEvent);
			if ( mcOwner != null )
			{
				// These subscriptions let the owner branch of the worker methods reach the command
				// table; without an owner the workers call the table themselves.
				ClientCommandTableEvent += new ClientCommandTableEventHandler(nCommandTable.FireCommandTableEvent);
				ClientFocusControlEvent += new ClientFocusControlEventHandler(nCommandTable.FireFocusControlEvent);
			}
		}

		/// <summary>
		/// Runs only if Dispose was not called. It releases the engine by the same path, because
		/// Dispose(bool) does not look at its flag.
		/// </summary>
		~NChantSR()
		{
			Dispose(false);
		}

        /// <summary>
        /// Pass-through. Like most wrappers below, it relays to the engine and only records an
        /// error code when the engine has been released.
        /// </summary>
        public void AddResource(
            NSpeechKitLib.ChantSpeechResource eChantSpeechResource,
            int nResourceID, string sResource)
        {
            if (mcChantSR != null)
            {
                mcChantSR.AddResource(eChantSpeechResource, nResourceID, sResource);
            }
            else
                chantResult = 0x80004002;    // no such interface supported
        }

		public void AnswerCall(IntPtr pIUnknownCall)
		{
            if (mcChantSR != null)
            {
                mcChantSR.AnswerCall(pIUnknownCall);      
            }
            else
                chantResult = 0x80004002;    // no such interface supported
		}

        public void CorrectWords(
            int nResourceID,
            int nAlternate,
            string sCorrectWords,
            int nOptions)
        {
            if (mcChantSR != null)
            {
                mcChantSR.CorrectWords(nResourceID, nAlternate, sCorrectWords, nOptions);
            }
            else
                chantResult = 0x80004002;    // no such interface supported
        }

		/// <summary>
		/// Returns this library's NChantGrammarElement bound to this object. It makes no engine
		/// call itself and does not change chantResult.
		/// </summary>
		public NChantGrammarElement CreateGrammarElement(NSpeechKitLib.ChantGrammarElement eChantGrammarElement, string sContent)
		{
			return new NChantGrammarElement( this, eChantGrammarElement, sContent );
		}

        /// <summary>
        /// Short form: no resource function, no control or form objects, an option of 0 and a
        /// resource id of 0.
        /// </summary>
        public int DefineResource(
			NSpeechKitLib.ChantSpeechResource eChantSpeechResource,
			string sDescriptor)
		{
			return DefineResource( eChantSpeechResource, sDescriptor,
				NSpeechKitLib.ChantResourceFunction.CRFNone, null, null, 0, 0 );
		}

        /// <summary>
        /// Command-table types are handled here and return the id held by the table entry, each
        /// returning before the engine is reached. Any other type, or any type when the table is
        /// null, goes to the engine's DefineResource, and that result is returned. A released
        /// engine gives 0.
        /// </summary>
        public int DefineResource(
            NSpeechKitLib.ChantSpeechResource eChantSpeechResource,
            string sDescriptor,
            NSpeechKitLib.ChantResourceFunction eChantResourceFunction,
			object aControl,
			object aForm,
            int nOption,
            int nResourceID)
        {
			int eResult = 0;
			int nRetVal = 0;
            if (mcChantSR != null)
            {
				switch ( eChantSpeechResource )
				{
					case NSpeechKitLib.ChantSpeechResource.CSRCommand:
						if ( nCommandTable != null )
						{
							// AddCommand returning null leads to the else branch below, which sets
							// chantResult and returns 0.
							NCTArg cmd = nCommandTable.AddCommand(NSpeechKitLib.ChantSpeechResource.CSRCommand, 
								sDescriptor, eChantResourceFunction, nResourceID);
							if ( cmd != null )
							{
								// The return value is the resource id stored on the new table
								// entry.
								nRetVal = cmd.ResourceID;
								// The control pair is recorded only when both are Components; mouse
								// clicks carry their x and y in them instead.
								if ( (aControl is Component) && (aForm is Component))
								{
									NChantControl nControl = new NChantControl((Component)aControl,(Component)aForm);
									cmd.ChantControl = nControl;
								}
								// The meaning of nOption and of the two objects depends on the
								// function: a key code, a scroll message, a vocabulary id or mouse
								// coordinates.
								switch( eChantResourceFunction )
								{
									case NSpeechKitLib.ChantResourceFunction.CRFClickButton:
										break;
									case NSpeechKitLib.ChantResourceFunction.CRFClickLink:
										break;
									case NSpeechKitLib.ChantResourceFunction.CRFDropdownMenu:
										break;
									case NSpeechKitLib.ChantResourceFunction.CRFKeyInput:
										// AVKey is the modifier sent along with VKey. Plain key
										// input stores 0, and the Alt, Ctrl and Shift variants
										// store 18, 17 and 16.
										cmd.VKey = nOption;
										cmd.AVKey = 0;
										break;
									case NSpeechKitLib.ChantResourceFunction.CRFKeyInputAlt:
										cmd.VKey = nOption;
										cmd.AVKey = 18;
										break;
									case NSpeechKitLib.ChantResourceFunction.CRFKeyInputCtrl:
										cmd.VKey = nOption;
										cmd.AVKey = 17;
										break;
									case NSpeechKitLib.ChantResourceFunction.CRFKeyInputShift:
										cmd.VKey = nOption;
										cmd.AVKey = 16;
										break;
									case NSpeechKitLib.ChantResourceFunction.CRFMouseLeftClick:
										// The unboxing casts throw InvalidCastException unless
										// both objects are boxed int values. nOption is kept as
										// Option for the later mouse event.
										cmd.x = (int)aControl;
										cmd.y = (int)aForm;
										cmd.Option = nOption;
										break;
									case NSpeechKitLib.ChantResourceFunction.CRFMouseMiddleClick:
										cmd.x = (int)aControl;
										cmd.y = (int)aForm;
										cmd.Option = nOption;
										break;
									case NSpeechKitLib.ChantResourceFunction.CRFMouseRightClick:
										cmd.x = (int)aControl;
										cmd.y = (int)aForm;
										cmd.Option = nOption;
										break;
									case NSpeechKitLib.ChantResourceFunction.CRFPlayAudioFile:
										break;
									case NSpeechKitLib.ChantResourceFunction.CRFPopupMenu:
										break;
									case NSpeechKitLib.ChantResourceFunction.CRFScrollH:
									case NSpeechKitLib.ChantResourceFunction.CRFScrollV:
										// Both scroll directions store nOption as the scroll
										// message.
										cmd.ScrollMessage = nOption;
										break;
									case NSpeechKitLib.ChantResourceFunction.CRFSelectComboBoxItem:
										break;
									case NSpeechKitLib.ChantResourceFunction.CRFSelectListBoxItem:
										break;
									case NSpeechKitLib.ChantResourceFunction.CRFSelectMenuItem:
										break;
									case NSpeechKitLib.ChantResourceFunction.CRFSelectSystemMenuItem:
										break;
									case NSpeechKitLib.ChantResourceFunction.CRFSetFocus:
										// Records aControl as the focus target. A positive nOption
										// names a vocabulary; its type is read from the engine so
										// that EnableResource and DisableResource on a menu or
										// window entry can later switch it with its parent.
										nCommandTable.SetFocusControl(aControl);
										if ( nOption > 0 )	// attach a dictation vocab or a grammar to this command
										{
											cmd.VocabID = nOption;
											cmd.VocabType = mcChantSR.GetVocabType(nOption);

										}
										break;
								}
								{	// command added, update command vocab if descriptor not empty
									// An empty descriptor adds the command without adding a phrase
									// to the command vocabulary. sDescriptor must not be null, or
									// Length throws.
									if ( sDescriptor.Length > 0 )
									{
										nCommandTable.AddCommandToVocab(sDescriptor);
									}
								}
								// Success is recorded only after the entry and its vocabulary
								// phrase have been added.
								chantResult = 0;					
							}
							else
								chantResult = 0x8007000E;	// cannot allocate memory
							return nRetVal;
						}
						break;
					case NSpeechKitLib.ChantSpeechResource.CSRComboBox:
					case NSpeechKitLib.ChantSpeechResource.CSRListBox:
						if ( nCommandTable != null )
						{
							// The objects are cast to Component. Null passes the cast, but any
							// other type throws InvalidCastException.
							nRetVal = nCommandTable.AddListControl(eChantSpeechResource, 
								sDescriptor, eChantResourceFunction, (Component)aControl, (Component)aForm, nOption, nResourceID);
							chantResult = 0;
							return nRetVal;
						}
						break;
					case NSpeechKitLib.ChantSpeechResource.CSREdit:
						if ( nCommandTable != null )
						{
							nRetVal = nCommandTable.AddEditControl(sDescriptor, eChantResourceFunction, 
								(Component)aControl, (Component)aForm, nOption, nResourceID);
							chantResult = 0;
							return nRetVal;
						}
						break;
					case NSpeechKitLib.ChantSpeechResource.CSRMenu:
						if ( nCommandTable != null )
						{
							// With no descriptor, a name is built from the control's ToString and
							// hash code. For example, ToString "Menu" and hash code 42 give
							// "CSRMenuMenu42". This path requires aControl to be non-null.
							if ( sDescriptor.Length == 0 )
							{
								sDescriptor = "CSRMenu" + aControl.ToString()+ aControl.GetHashCode().ToString();
							}
							nRetVal = nCommandTable.AddMenu(sDescriptor, 
								eChantResourceFunction, (Component)aControl, (Component)aForm, nResourceID);
							chantResult = 0;
							return nRetVal;
						}
						break;
					case NSpeechKitLib.ChantSpeechResource.CSRWindow:
						if ( nCommandTable != null )
						{
							if ( sDescriptor.Length == 0 )
							{
								sDescriptor = "CSRWindow" + aControl.ToString()+ aControl.GetHashCode().ToString();
							}
							// ParseWindow receives the form and not aControl; aControl serves only
							// to build the default descriptor.
							nRetVal = nCommandTable.ParseWindow(sDescriptor,
								eChantResourceFunction, (Component)aForm, nOption);
							chantResult = 0;
							return nRetVal;
						}
						break;
				}
                ////////////////////////////////////////////////////////////////////////////////////////////////
                eResult = mcChantSR.DefineResource(eChantSpeechResource, // resource type
                                                sDescriptor,  // resource descriptor
                                                eChantResourceFunction,  // resource function
                                                0, // pIUnknownControl is always 0 here
                                                aForm != null ? ((Control)aForm).Handle.ToInt32() : 0, // pIUnknownForm != 0 needed for CSREditBox
                                                nOption,
                                                nResourceID);
            }
            else
                chantResult = 0x80004002;    // no such interface supported

			// eResult is set only by the engine call, so it is 0 when the engine was released.
			return eResult;
        }

        /// <summary>
        /// Commands and controls are disabled inside the table. For menus and windows, the child
        /// commands are disabled first; then, if the entry's own VocabID is positive, that
        /// vocabulary is disabled by a recursive call with its stored type and id. Other types go
        /// to the engine.
        /// </summary>
        public void DisableResource(NSpeechKitLib.ChantSpeechResource eChantSpeechResource, int nResourceID)
        {
            if (mcChantSR != null)
            {
				switch ( eChantSpeechResource )
				{
					case NSpeechKitLib.ChantSpeechResource.CSRCommand:
						if ( nCommandTable != null )
						{
							chantResult = nCommandTable.DisableCommand(nResourceID);
							return;
						}
						break;
					case NSpeechKitLib.ChantSpeechResource.CSRComboBox:
					case NSpeechKitLib.ChantSpeechResource.CSREdit:
					case NSpeechKitLib.ChantSpeechResource.CSRListBox:
						if ( nCommandTable != null )
						{
							chantResult = nCommandTable.DisableControl(nResourceID);
							return;
						}
						break;
					case NSpeechKitLib.ChantSpeechResource.CSRMenu:
					case NSpeechKitLib.ChantSpeechResource.CSRWindow:
						if ( nCommandTable != null )
						{
							chantResult = nCommandTable.DisableChildCommands(nResourceID);
							// Looks up the menu or window entry itself, whose VocabID may have
							// been set by a CRFSetFocus definition.
							NCTArg cmd = nCommandTable.GetCommandByResourceID(nResourceID);
							if (( cmd != null ) && (cmd.VocabID > 0 ))
							{	
								DisableResource(cmd.VocabType, cmd.VocabID);
							}
							return;
						}
						break;
				}
                // Reached for every type the switch does not handle, and for table types when the
                // table is null.
                mcChantSR.DisableResource(eChantSpeechResource, nResourceID);
            }
            else
                chantResult = 0x80004002;    // no such interface supported
        }

        public void DisableRule(string sRule, int nResourceID)
        {
            if (mcChantSR != null)
            {
                mcChantSR.DisableRule(sRule, nResourceID);
            }
            else
                chantResult = 0x80004002;    // no such interface supported
        }

        public void DisconnectCall(IntPtr pIUnknownCall)
        {
            if (mcChantSR != null)
            {
                mcChantSR.DisconnectCall(pIUnknownCall);
            }
            else
                chantResult = 0x80004002;    // no such interface supported
        }

		/// <summary>
		/// Releases the engine and suppresses finalization. Later calls find mcChantSR null and
		/// record the error code instead of acting.
		/// </summary>
		public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Both the explicit and the finalizer path only release the COM reference and clear the
		/// field. The disposed flag makes any repeat call do nothing.
		/// </summary>
		private void Dispose(bool disposing)
        {
			if (!disposed)
			{
				if (this.mcChantSR != null) 
				{
					// ReleaseComObject accepts only runtime-callable wrappers, hence the
					// IsComObject check.
					if (System.Runtime.InteropServices.Marshal.IsComObject(mcChantSR))
						System.Runtime.InteropServices.Marshal.ReleaseComObject(mcChantSR);
					mcChantSR = null;
				}
			}
			this.disposed = true;
  		}

		/// <summary>
		/// Mirrors DisableResource: table types are enabled in the table, menus and windows also
		/// enable a linked vocabulary through recursion, and other types go to the engine.
		/// </summary>
		public void EnableResource(NSpeechKitLib.ChantSpeechResource eChantSpeechResource, int nResourceID)
        {
            if (mcChantSR != null)
            {
				switch ( eChantSpeechResource )
				{
					case NSpeechKitLib.ChantSpeechResource.CSRCommand:
						if ( nCommandTable != null )
						{
							chantResult = nCommandTable.EnableCommand(nResourceID);
							return;
						}
						break;
					case NSpeechKitLib.ChantSpeechResource.CSRComboBox:
					case NSpeechKitLib.ChantSpeechResource.CSREdit:
					case NSpeechKitLib.ChantSpeechResource.CSRListBox:
						if ( nCommandTable != null )
						{
							chantResult = nCommandTable.EnableControl(nResourceID);
							return;
						}
						break;
					case NSpeechKitLib.ChantSpeechResource.CSRMenu:
					case NSpeechKitLib.ChantSpeechResource.CSRWindow:
						if ( nCommandTable != null )
						{
							chantResult = nCommandTable.EnableChildCommands(nResourceID);
							NCTArg cmd = nCommandTable.GetCommandByResourceID(nResourceID);
							if (( cmd != null ) && (cmd.VocabID > 0 ))
							{	
								EnableResource(cmd.VocabType, cmd.VocabID);
							}
							return;
						}
						break;
				}
				mcChantSR.EnableResource(eChantSpeechResource, nResourceID);
            }
            else
                chantResult = 0x80004002;    // no such interface supported
        }

		/// <summary>
		/// Always goes to the engine, even for the types the command table manages.
		/// </summary>
		public void EnableResourceExclusive(NSpeechKitLib.ChantSpeechResource eChantSpeechResource, int nResourceID)
        {
            if (mcChantSR != null)
            {
                mcChantSR.EnableResourceExclusive(eChantSpeechResource, nResourceID);
            }
            else
                chantResult = 0x80004002;    // no such interface supported
        }

        public void EnableRule(string sRule, int nResourceID)
        {
            if (mcChantSR != null)
            {
                mcChantSR.EnableRule(sRule, nResourceID);
            }
            else
                chantResult = 0x80004002;    // no such interface supported
        }

        public void ExportResource(NSpeechKitLib.ChantSpeechResource eChantSpeechResource, string sFileName, string sName, string sDescription, int nOptions)
        {
            if (mcChantSR != null)
            {
                mcChantSR.ExportResource(eChantSpeechResource, sFileName, sName, sDescription, nOptions);
            }
            else
                chantResult = 0x80004002;    // no such interface supported
        }

        /// <summary>
        /// Returns an empty string when the engine is released.
        /// </summary>
        public string GeneratePhonemes(string sWord, int LangID, int nPartOfSpeech)
        {
            string sResult = "";

            if (mcChantSR != null)
            {
                sResult = mcChantSR.GeneratePhonemes(sWord, LangID, nPartOfSpeech);
            }
            else
                chantResult = 0x80004002;    // no such interface supported

            return sResult;
        }

		/// <summary>
		/// Macros and templates share NChantDictationMacro; the last argument is false here and
		/// true in GetChantDictationTemplate.
		/// </summary>
		public NChantDictationMacro GetChantDictationMacro(int nMacroID)
		{
			return new NChantDictationMacro( this, nMacroID, false);
		}

		public NChantDictationMacro GetChantDictationTemplate(int nTemplateID)
		{
			return new NChantDictationMacro( this, nTemplateID, true);
		}

		public NChantDomain GetChantDomain(int nDomainID)
		{
			return new NChantDomain( this, nDomainID );
		}

		public NChantSpeaker GetChantSpeaker(int nSpeakerID)
		{
			return new NChantSpeaker( this, nSpeakerID );
		}

		/// <summary>
		/// Returns the engine's own object, or null when the engine has been released.
		/// </summary>
		public object GetChantSR()
		{
			if ( mcChantSR != null )
			{
				return mcChantSR.GetChantSR();
			}
			else
				chantResult = 0x80004002;    // no such interface supported
			return null;
		}

		public NChantSREngine GetChantSREngine(int nEngineID)
		{
			return new NChantSREngine( this, nEngineID );
		}

		public NChantSREvent GetChantSREvent(int nEventID)
		{
			return new NChantSREvent( this, nEventID );
		}

		public NChantDictationTopic GetChantDictationTopic(int nTopicID)
		{
			return new NChantDictationTopic( this, nTopicID );
		}

		/// <summary>
		/// Returns the code left by the most recent call that set one. Reading does not clear it,
		/// so a code can remain after later pass-through calls that never touch it.
		/// </summary>
		public uint GetLastError()
		{
			return chantResult;
		}

        /// <summary>
        /// Returns 0 when the engine is released, which looks the same as a real 0. Only
        /// chantResult shows the difference.
        /// </summary>
        public int GetNumberProperty(NSpeechKitLib.ChantNumberProperty eChantNumberProperty)
        {
            int nResult = 0;
            if (mcChantSR != null)
            {
                nResult = mcChantSR.GetNumberProperty(eChantNumberProperty);
            }
            else
                chantResult = 0x80004002;    // no such interface supported

            return nResult;
        }

        public int GetResourceCount(
            NSpeechKitLib.ChantSpeechResource eChantSpeechResource,
            int nIndex1, int nIndex2)
        {
            int nResult = 0;
            if (mcChantSR != null)
            {
                nResult = mcChantSR.GetResourceCount(
                    eChantSpeechResource, nIndex1, nIndex2);
            }
            else
                chantResult = 0x80004002;    // no such interface supported

            return nResult;
        }

		/// <summary>
		/// Copies the engine's Array into a zero-based byte array, walking from its lower to its
		/// upper bound. For example, bounds 1 to 3 give a three-byte result with element 1 at index
		/// 0. An empty array, like a released engine, returns null.
		/// </summary>
		public byte[] GetResourceByteArrayProperty(
			NSpeechKitLib.ChantResourceNumberProperty eChantResourceNumberProperty,
			int nIndex1, int nIndex2, int nIndex3)
		{
			byte[] retVal = null;
			Array resVal = null;

			if ( mcChantSR != null )
			{
				resVal = mcChantSR.GetResourceByteArrayProperty( 
					eChantResourceNumberProperty, nIndex1, nIndex2, nIndex3 );
				if ( resVal.GetLength(0) > 0)
				{
					retVal = new byte[resVal.GetLength(0)];
					int nIndex = 0;
					for (int i = resVal.GetLowerBound(0);i <= resVal.GetUpperBound(0);++i)
					{
						// Each element is unboxed as byte, so any other element type throws
						// InvalidCastException.
						retVal.SetValue((byte)resVal.GetValue(i), nIndex);
						++ nIndex;
					}
				}
			}
			else
				chantResult = 0x80004002;    // no such interface supported
			return retVal;
		}

		/// <summary>
		/// Same pattern as GetResourceNumberProperty with a 64-bit unsigned result; returns 0 when
		/// the engine is released.
		/// </summary>
		public ulong GetResourceLargeNumberProperty(
			NSpeechKitLib.ChantResourceNumberProperty eChantResourceNumberProperty,
			int nIndex1, int nIndex2, int nIndex3)
		{
			ulong nResult = 0;
			if (mcChantSR != null)
			{
                nResult = mcChantSR.GetResourceLargeNumberProperty(
					eChantResourceNumberProperty, nIndex1, nIndex2, nIndex3);
			}
			else
				chantResult = 0x80004002;    // no such interface supported

			return nResult;
		}

        public int GetResourceNumberProperty(
			NSpeechKitLib.ChantResourceNumberProperty eChantResourceNumberProperty,
			int nIndex1, int nIndex2, int nIndex3)
        {
            int nResult = 0;
            if (mcChantSR != null)
            {
                nResult = mcChantSR.GetResourceNumberProperty(
					eChantResourceNumberProperty, nIndex1, nIndex2, nIndex3);
            }
            else
                chantResult = 0x80004002;    // no such interface supported

            return nResult;
        }

		public string GetResourceStringProperty(
			NSpeechKitLib.ChantResourceStringProperty eChantResourceStringProperty,
			int nIndex1, int nIndex2, int nIndex3)
		{
			string sResult = "";

			if (mcChantSR != null)
			{
				sResult = mcChantSR.GetResourceStringProperty(
					eChantResourceStringProperty, nIndex1, nIndex2, nIndex3);
			}
			else
				chantResult = 0x80004002;    // no such interface supported

			return sResult;
		}

        public string GetStringProperty(NSpeechKitLib.ChantStringProperty eChantStringProperty)
        {
            string sResult = "";

            if (mcChantSR != null)
            {
                sResult = mcChantSR.GetStringProperty(eChantStringProperty);
            }
            else
                chantResult = 0x80004002;    // no such interface supported

            return sResult;
        }

		/// <summary>
		/// Returns the engine's own grammar element, or null when the engine is released, whereas
		/// CreateGrammarElement returns NChantGrammarElement.
		/// </summary>
		public NSpeechKitLib.NChantGrammarElement GrammarElementCreate(NSpeechKitLib.ChantGrammarElement eChantGrammarElement, string sContent)
		{
			NSpeechKitLib.NChantGrammarElement ge = null;
            if (mcChantSR != null)
            {
                ge = mcChantSR.CreateGrammarElement(eChantGrammarElement, sContent);
            }
            else
                chantResult = 0x80004002;    // no such interface supported

			return ge;
		}

        public void ImportResource(NSpeechKitLib.ChantSpeechResource eChantSpeechResource, string sFileName, string sName)
        {
            if (mcChantSR != null)
            {
                mcChantSR.ImportResource(eChantSpeechResource, sFileName, sName);
            }
            else
                chantResult = 0x80004002;    // no such interface supported
        }

        /// <summary>
        /// Only commands are run by the table. Every other type, including controls, menus and
        /// windows, goes to the engine.
        /// </summary>
        public void InvokeResource(NSpeechKitLib.ChantSpeechResource eChantSpeechResource, int nResourceID)
        {
            if (mcChantSR != null)
            {
				if ( (eChantSpeechResource == NSpeechKitLib.ChantSpeechResource.CSRCommand) && (nCommandTable != null) )
				{
					chantResult = nCommandTable.InvokeCommand(nResourceID);
				}
				else
				{
					mcChantSR.InvokeResource(eChantSpeechResource, nResourceID);
				}
            }
            else
                chantResult = 0x80004002;    // no such interface supported
        }

        /// <summary>
        /// Table types are answered by the table without changing chantResult. If the table is null
        /// they report false rather than asking the engine.
        /// </summary>
        public bool IsResourceEnabled(NSpeechKitLib.ChantSpeechResource eChantSpeechResource, int nResourceID)
        {
            bool bResult = false;

            if (mcChantSR != null)
            {
				switch( eChantSpeechResource )
				{
					case NSpeechKitLib.ChantSpeechResource.CSRCommand:
					case NSpeechKitLib.ChantSpeechResource.CSRComboBox:
					case NSpeechKitLib.ChantSpeechResource.CSREdit:
					case NSpeechKitLib.ChantSpeechResource.CSRListBox:
					case NSpeechKitLib.ChantSpeechResource.CSRMenu:
					case NSpeechKitLib.ChantSpeechResource.CSRWindow:
					{
						if ( nCommandTable != null )
						{
							return nCommandTable.IsEnabled(nResourceID);
						}
						return false;
					}
				}
				bResult = mcChantSR.IsResourceEnabled(eChantSpeechResource, nResourceID);
            }
            else
                chantResult = 0x80004002;    // no such interface supported

            return bResult;
        }

        /// <summary>
        /// Resource functions are answered here from a fixed list without asking the engine; every
        /// other enumeration goes to the engine's IsSupported.
        /// </summary>
        public bool IsSupported(
            NSpeechKitLib.ChantEnumeration eChantEnumeration,
            int nConstant)
        {
            bool bResult = false;

            if (mcChantSR != null)
            {
				switch (eChantEnumeration)
				{
					case NSpeechKitLib.ChantEnumeration.CENChantResourceFunction:
						// Only the functions listed are reported as supported. Any other value
						// gives false and 0x80070057.
						switch((NSpeechKitLib.ChantResourceFunction)nConstant)
						{
							case NSpeechKitLib.ChantResourceFunction.CRFAppendText:
							case NSpeechKitLib.ChantResourceFunction.CRFClickButton:
							case NSpeechKitLib.ChantResourceFunction.CRFClickLink:
							case NSpeechKitLib.ChantResourceFunction.CRFDropdownMenu:
							case NSpeechKitLib.ChantResourceFunction.CRFKeyInput:
							case NSpeechKitLib.ChantResourceFunction.CRFKeyInputAlt:
							case NSpeechKitLib.ChantResourceFunction.CRFKeyInputCtrl:
							case NSpeechKitLib.ChantResourceFunction.CRFKeyInputShift:
							case NSpeechKitLib.ChantResourceFunction.CRFMouseLeftClick:
							case NSpeechKitLib.ChantResourceFunction.CRFMouseMiddleClick:
							case NSpeechKitLib.ChantResourceFunction.CRFMouseRightClick:
							case NSpeechKitLib.ChantResourceFunction.CRFPopupMenu:
							case NSpeechKitLib.ChantResourceFunction.CRFScrollH:
							case NSpeechKitLib.ChantResourceFunction.CRFScrollV:
							case NSpeechKitLib.ChantResourceFunction.CRFSelectComboBoxItem:
							case NSpeechKitLib.ChantResourceFunction.CRFSelectListBoxItem:
							case NSpeechKitLib.ChantResourceFunction.CRFSelectMenuItem:
							case NSpeechKitLib.ChantResourceFunction.CRFSelectSystemMenuItem:
							case NSpeechKitLib.ChantResourceFunction.CRFSetFocus:
							{
								chantResult = 0;			
								return true;
							}
							default:
							{
								chantResult = 0x80070057;	// invalid argument
								return false;
							}
						}
					default:
						bResult = mcChantSR.IsSupported(eChantEnumeration, nConstant);
						break;
				}
            }
            else
                chantResult = 0x80004002;    // no such interface supported

            return bResult;
        }

        public void PauseRecording()
        {
            if (mcChantSR != null)
            {
                mcChantSR.PauseRecording();
            }
            else
                chantResult = 0x80004002;    // no such interface supported
        }

        public void PlaybackWords(int nResourceID)
        {
            if (mcChantSR != null)
            {
                mcChantSR.PlaybackWords(nResourceID);
            }
            else
                chantResult = 0x80004002;    // no such interface supported
        }

        /// <summary>
        /// Unlike most wrappers, the three Post methods leave chantResult unchanged when the engine
        /// is released. The handle reaches the engine as an int through ToInt32.
        /// </summary>
        public void PostMessage(
            IntPtr handle, int msg, int wParam, int lParam)
        {
            if (mcChantSR != null)
            {
                mcChantSR.PostMessage(handle.ToInt32(), msg, wParam, lParam);
            }
        }

        public void PostVirtualKeyEvent(int nVKey, int nAVKey)
        {
            if (mcChantSR != null)
            {
                mcChantSR.PostVirtualKeyEvent(nVKey, nAVKey);
            }
        }

        public void PostVirtualMouseEvent(NSpeechKitLib.ChantResourceFunction eChantResourceFunction,
			int nx, int ny, int nOption)
        {
            if (mcChantSR != null)
            {
                mcChantSR.PostVirtualMouseEvent(
                    eChantResourceFunction, nx, ny, nOption);
            }
        }

		public void RegisterCallback(
			NSpeechKitLib.ChantCallback eChantCallback)
		{
			if ( mcChantSR != null )
			{
				mcChantSR.RegisterCallback(eChantCallback);
			}
			else
				chantResult = 0x80004002;	// no such interface supported
		}

        /// <summary>
        /// A command loses its phrase from the command vocabulary before its entry is removed. An
        /// id the table does not know falls through to the engine.
        /// </summary>
        public void RemoveResource(
            NSpeechKitLib.ChantSpeechResource eChantSpeechResource,
            int nResourceID, string sResource)
        {
            if (mcChantSR != null)
            {
				switch ( eChantSpeechResource )
				{
					case NSpeechKitLib.ChantSpeechResource.CSRCommand:
						if ( nCommandTable != null )
						{
							NCTArg cmd = nCommandTable.GetCommandByResourceID(nResourceID);
							if ( cmd != null)
							{
								if ( cmd.Descriptor.Length > 0 ) 
								{
									nCommandTable.RemoveCommandFromVocab(cmd.Descriptor);
								}
								chantResult = nCommandTable.RemoveCommand(nResourceID);
								return;
							}
						}
						break;
					case NSpeechKitLib.ChantSpeechResource.CSREdit:
						if ( nCommandTable != null )
						{
							// Edit entries are removed from the table without any vocabulary step.
							chantResult = nCommandTable.RemoveCommand(nResourceID);
							return;
						}
						break;
					case NSpeechKitLib.ChantSpeechResource.CSRComboBox:
					case NSpeechKitLib.ChantSpeechResource.CSRListBox:
						if ( nCommandTable != null )
						{
							NCTArg ctrl = nCommandTable.GetCommandByResourceID(nResourceID);
							if ( ctrl != null)
							{
								if ( ctrl.Descriptor.Length > 0 ) 
								{
									nCommandTable.RemoveCommandFromVocab(ctrl.Descriptor);
								}
								// A combo or list entry with its own command vocabulary has that
								// vocabulary disabled and then removed in the engine before the
								// table entry goes.
								if ( ctrl.VocabID != 0 )
								{
									mcChantSR.DisableResource( NSpeechKitLib.ChantSpeechResource.CSRCommandVocab, ctrl.VocabID );
									mcChantSR.RemoveResource( NSpeechKitLib.ChantSpeechResource.CSRCommandVocab, ctrl.VocabID, "" );
								}
								chantResult = nCommandTable.RemoveCommand(nResourceID);
								return;
							}
						}
						break;
					case NSpeechKitLib.ChantSpeechResource.CSRMenu:
					case NSpeechKitLib.ChantSpeechResource.CSRWindow:
						if ( nCommandTable != null )
						{
							// Starts as the invalid-argument code, so that code remains when there
							// are no owner ids or the owner has no children. Otherwise chantResult
							// ends up holding the result of the last RemoveCommand.
							chantResult = 0x80070057;	// invalid argument
							if ( nCommandTable.GetOwnerResourceIDs() > 0 )
							{
								// For example, a list of 8, 9 and 10 leads to three RemoveCommand
								// calls, and chantResult keeps the result for 10.
								ArrayList arList = nCommandTable.GetResourceIDsByOwner(nResourceID);
								int nCount = arList.Count;
								for ( int i = 0; i < nCount; i++ )
								{
									int cmdResourceID = (int)arList[i];
									chantResult = nCommandTable.RemoveCommand(cmdResourceID);
								}
							}
							return;
						}
						break;
					default:
						break;
				}
                // Reached for types the switch does not handle, for command, combo or list ids not
                // in the table, and whenever the table is null.
                mcChantSR.RemoveResource(eChantSpeechResource,
                    nResourceID, sResource);
            }
            else
                chantResult = 0x80004002;    // no such interface supported
        }


        public void ResumeRecording()
        {
            if (mcChantSR != null)
            {
                mcChantSR.ResumeRecording();
            }
            else
                chantResult = 0x80004002;    // no such interface supported
        }

		public int RetainResource(
			NSpeechKitLib.ChantSpeechResource eChantSpeechResource, int nResourceID)
		{
			int nResult = 0;
			if ( mcChantSR != null )
			{
				nResult = mcChantSR.RetainResource(eChantSpeechResource, nResourceID);

			}
			else
				chantResult = 0x80004002;	// no such interface supported
			return nResult;
		}

        /// <summary>
        /// Only stores the values. Each later HasEvent receives them, so they should be set before
        /// events are expected.
        /// </summary>
        public void SetCallbackParms(
            object parm1, object parm2)
        {
            callbackParm1 = parm1;
            callbackParm2 = parm2;
        }

        public void SetMicOn(bool bMicOn)
        {
            if (mcChantSR != null)
            {
                mcChantSR.SetMicOn(bMicOn);
            }
            else
                chantResult = 0x80004002;    // no such interface supported
        }

        public void SetNumberProperty(NSpeechKitLib.ChantNumberProperty eChantNumberProperty, int nVal)
        {
            if (mcChantSR != null)
            {
                mcChantSR.SetNumberProperty(eChantNumberProperty, nVal);
            }
            else
                chantResult = 0x80004002;    // no such interface supported
        }

        public void SetStringProperty(
            NSpeechKitLib.ChantStringProperty eChantStringProperty,
            string sVal)
        {
            if (mcChantSR != null)
            {
                mcChantSR.SetStringProperty(eChantStringProperty, sVal);
            }
            else
                chantResult = 0x80004002;    // no such interface supported
        }

        /// <summary>
        /// Uses a zero window handle and empty title and options.
        /// </summary>
        public void ShowDialog(NSpeechKitLib.ChantDialog eChantDialog)
        {
            ShowDialog(eChantDialog, new IntPtr(0), "", "");
        }

        public void ShowDialog(NSpeechKitLib.ChantDialog eChantDialog,
            IntPtr handle, string sTitle, string sOptions)
        {
            if (mcChantSR != null)
            {
                mcChantSR.ShowDialog(eChantDialog, handle.ToInt32(), sTitle, sOptions);
            }
            else
                chantResult = 0x80004002;    // no such interface supported
        }

        /// <summary>
        /// Records from the multimedia source in the default format, with a text result and an
        /// asynchronous style.
        /// </summary>
        public void StartRecording()
        {
            if (mcChantSR != null)
            {
                mcChantSR.StartRecording(null, 0,
                    NSpeechKitLib.ChantRecordingObject.CROMultiMedia, NSpeechKitLib.ChantAudioFormat.CAFDefault,
                    null, NSpeechKitLib.ChantRecordingResult.CRRText, NSpeechKitLib.ChantAudioFormat.CAFDefault,
                    NSpeechKitLib.ChantRecordingStyle.CRSAsynchronous);
            }
            else
                chantResult = 0x80004002;    // no such interface supported
        }

        public void StartRecording(
            string sRecordingResult,
            NSpeechKitLib.ChantRecordingResult eChantRecordingResult,
            NSpeechKitLib.ChantAudioFormat eChantAudioFormatRecordingResult,
            NSpeechKitLib.ChantRecordingStyle eChantRecordingStyle)
        {
            if (mcChantSR != null)
            {
                mcChantSR.StartRecording(null, 0,
                    NSpeechKitLib.ChantRecordingObject.CROMultiMedia, NSpeechKitLib.ChantAudioFormat.CAFDefault,
                    sRecordingResult, eChantRecordingResult, eChantAudioFormatRecordingResult,
                    eChantRecordingStyle);
            }
            else
                chantResult = 0x80004002;    // no such interface supported
        }

        /// <summary>
        /// Same as the default form but reads from the named file.
        /// </summary>
        public void StartRecording(string sRecording)
        {
            if (mcChantSR != null)
            {
                mcChantSR.StartRecording(sRecording, 0,
                    NSpeechKitLib.ChantRecordingObject.CROFile, NSpeechKitLib.ChantAudioFormat.CAFDefault,
                    null, NSpeechKitLib.ChantRecordingResult.CRRText, NSpeechKitLib.ChantAudioFormat.CAFDefault, 
                    NSpeechKitLib.ChantRecordingStyle.CRSAsynchronous);
            }
            else
                chantResult = 0x80004002;    // no such interface supported
        }

        public void StartRecording(
            string sRecording, string sRecordingResult,
            NSpeechKitLib.ChantRecordingResult eChantRecordingResult,
            NSpeechKitLib.ChantAudioFormat eChantAudioFormatRecordingResult,
            NSpeechKitLib.ChantRecordingStyle eChantRecordingStyle)
        {
            if (mcChantSR != null)
            {
                mcChantSR.StartRecording(sRecording, 0,
                    NSpeechKitLib.ChantRecordingObject.CROFile, NSpeechKitLib.ChantAudioFormat.CAFDefault,
                    sRecordingResult, eChantRecordingResult, eChantAudioFormatRecordingResult,
                    eChantRecordingStyle);
            }
            else
                chantResult = 0x80004002;    // no such interface supported
        }

        /// <summary>
        /// Full form; the other string overloads fix the recording object and some formats before
        /// calling the engine the same way.
        /// </summary>
        public void StartRecording(
            string sRecording, int nRecordingSize,
			NSpeechKitLib.ChantRecordingObject eChantRecordingObject,
			NSpeechKitLib.ChantAudioFormat eChantAudioFormat,
            string sRecordingResult,
            NSpeechKitLib.ChantRecordingResult eChantRecordingResult,
            NSpeechKitLib.ChantAudioFormat eChantAudioFormatRecordingResult,
            NSpeechKitLib.ChantRecordingStyle eChantRecordingStyle)
        {
            if (mcChantSR != null)
            {
                mcChantSR.StartRecording(sRecording, nRecordingSize,
					eChantRecordingObject, eChantAudioFormat,
                    sRecordingResult, eChantRecordingResult, eChantAudioFormatRecordingResult,
                    eChantRecordingStyle);
            }
            else
                chantResult = 0x80004002;    // no such interface supported
        }

		/// <summary>
		/// Recognises audio from the supplied buffer of nRecordingSize in the given format, with a
		/// text result and an asynchronous style.
		/// </summary>
		public void StartRecording(
			byte[] bRecording, int nRecordingSize,
			NSpeechKitLib.ChantAudioFormat eChantAudioFormat)
		{
			if ( mcChantSR != null )
			{
				mcChantSR.StartRecording(bRecording, nRecordingSize,
					NSpeechKitLib.ChantRecordingObject.CROBuffer, eChantAudioFormat,
					null, NSpeechKitLib.ChantRecordingResult.CRRText, NSpeechKitLib.ChantAudioFormat.CAFDefault, 
					NSpeechKitLib.ChantRecordingStyle.CRSAsynchronous);
			}
			else
				chantResult = 0x80004002;	// no such interface supported
		}

		public void StartRecording(
			byte[] bRecording, int nRecordingSize,
			NSpeechKitLib.ChantAudioFormat eChantAudioFormat,
			string sRecordingResult,
			NSpeechKitLib.ChantRecordingResult eChantRecordingResult,
			NSpeechKitLib.ChantAudioFormat eChantAudioFormatRecordingResult,
			NSpeechKitLib.ChantRecordingStyle eChantRecordingStyle)
		{
			if ( mcChantSR != null )
			{
				mcChantSR.StartRecording(bRecording, nRecordingSize,
					NSpeechKitLib.ChantRecordingObject.CROBuffer, eChantAudioFormat,
					sRecordingResult, eChantRecordingResult, eChantAudioFormatRecordingResult, 
					eChantRecordingStyle);
			}
			else
				chantResult = 0x80004002;	// no such interface supported
		}

		public void StartRecording(
			byte[] bRecording, int nRecordingSize,
			NSpeechKitLib.ChantRecordingObject eChantRecordingObject,
			NSpeechKitLib.ChantAudioFormat eChantAudioFormat,
			string sRecordingResult,
			NSpeechKitLib.ChantRecordingResult eChantRecordingResult,
			NSpeechKitLib.ChantAudioFormat eChantAudioFormatRecordingResult,
			NSpeechKitLib.ChantRecordingStyle eChantRecordingStyle)
		{
			if ( mcChantSR != null )
			{
				mcChantSR.StartRecording(bRecording, nRecordingSize,
					eChantRecordingObject, eChantAudioFormat,
					sRecordingResult, eChantRecordingResult, eChantAudioFormatRecordingResult, 
					eChantRecordingStyle);
			}
			else
				chantResult = 0x80004002;	// no such interface supported
		}

        public void StopRecording()
        {
            if (mcChantSR != null)
            {
                mcChantSR.StopRecording();
            }
            else
                chantResult = 0x80004002;    // no such interface supported
        }

        public void UnregisterCallback(
            NSpeechKitLib.ChantCallback eChantCallback)
        {
            if (mcChantSR != null)
            {
                mcChantSR.UnregisterCallback(eChantCallback);
            }
            else
                chantResult = 0x80004002;    // no such interface supported
        }

		/// <summary>
		/// Called by the engine. The arguments are queued before the worker starts, so each worker
		/// finds an entry. Whichever worker gets the mutex first takes the oldest entry, so
		/// delivery follows the order in which entries were queued.
		/// </summary>
		public void FireClientCommandTableEvent(string sCommand, int nVocabID)
		{
			HasEventArgs evt = new HasEventArgs(sCommand, nVocabID);
			qEventArgs.Enqueue(evt);
			Thread doWork = new Thread(new ThreadStart(this.FireEventClientCommandTableEvent));
			doWork.Start();
		}

		/// <summary>
		/// With no owner, the table is called directly on this worker thread. With an owner, the
		/// public event, which the constructor subscribed the table to, runs on the owner's thread
		/// through Invoke. Invoke blocks until the handlers finish, and the mutex is held
		/// throughout.
		/// </summary>
		public void FireEventClientCommandTableEvent()
		{
			hasEventMutex.WaitOne();
			try
			{
				HasEventArgs evt = (HasEventArgs)qEventArgs.Dequeue();
				string sCommand = (string)evt.parm1;
				int nVocabID = (int)evt.parm2;
				if ( mcOwner == null ) 
				{
					nCommandTable.FireCommandTableEvent( sCommand, nVocabID );
				}
				else
				{
					if ( ClientCommandTableEvent != null )
					{
						object[] args = new object[2] { sCommand, nVocabID };
						// The mutex is released in finally, so a dispatch that throws does not
						// block later workers.
						mcOwner.Invoke(ClientCommandTableEvent, args);
					}
				}
			}
			finally
			{
				hasEventMutex.ReleaseMutex();
			}
		}

		/// <summary>
		/// This uses its own queue and the same mutex as command-table events.
		/// </summary>
		public void FireClientFocusControlEvent(string sCommand, int nVocabID)
		{
			HasEventArgs evt = new HasEventArgs(sCommand, nVocabID);
			qFocusEventArgs.Enqueue(evt);
			Thread doWork = new Thread(new ThreadStart(this.FireEventClientFocusControlEvent));
			doWork.Start();
		}

		/// <summary>
		/// Same as the command-table worker but using the focus queue, the focus handler and the
		/// focus event.
		/// </summary>
		public void FireEventClientFocusControlEvent()
		{
			hasEventMutex.WaitOne();
			try
			{
				HasEventArgs evt = (HasEventArgs)qFocusEventArgs.Dequeue();
				string sCommand = (string)evt.parm1;
				int nVocabID = (int)evt.parm2;
				if ( mcOwner == null ) 
				{
					nCommandTable.FireFocusControlEvent(sCommand, nVocabID);
				}
				else
				{
					if ( ClientFocusControlEvent != null )
					{
						object[] args = new object[2] { sCommand, nVocabID };
						mcOwner.Invoke(ClientFocusControlEvent, args);
					}
				}
			}
			finally
			{
				hasEventMutex.ReleaseMutex();
			}
		}

		/// <summary>
		/// Nothing is queued. The worker reads callbackParm1 and callbackParm2 when it runs, so it
		/// sees whatever SetCallbackParms stored last.
		/// </summary>
		public void FireHasEvent()
		{
			Thread doWork = new Thread(new ThreadStart(this.FireEventHasEvent ));
			doWork.Start();
		}

		/// <summary>
		/// With no HasEvent subscribers nothing is raised, but the mutex is still taken and
		/// released.
		/// </summary>
		public void FireEventHasEvent()
		{
			hasEventMutex.WaitOne();
			try
			{
				if ( HasEvent != null )
				{
					HasEventArgs evt = new HasEventArgs(callbackParm1, callbackParm2);
					if ( mcOwner == null ) 
					{
						HasEvent(this, evt);
					}
					else
					{
                        // Invoke passes these as the delegate's source and e arguments.
                        object[] args = new object[2] { this, evt };
						mcOwner.Invoke(HasEvent, args);
					}
				}
			}
			finally
			{
				hasEventMutex.ReleaseMutex();
			}
		}

	}
}
