/*
 * Wraps an NSpeechKitLib speech engine COM object and forwards almost every call to it.
 * Command-type resources are handled by a local NCommandTable instead of the engine. When the
 * engine reference has been released, most methods store E_NOINTERFACE in a last-error field that
 * GetLastError returns, rather than throwing. Engine events reach FireHasEvent, which starts a
 * worker thread that takes a static mutex and raises HasEvent; when an owner control was given,
 * the event is marshalled onto that control's thread with Invoke.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using NSpeechKitLib;

namespace SpeechKit
{
    public class NChantTTS : IDisposable
	{
        /// <summary>
        /// Signature of the HasEvent handlers; the arguments carry the two values last stored with
        /// SetCallbackParms.
        /// </summary>
        public delegate void HasEventHandler(object source, HasEventArgs e);
		public event HasEventHandler HasEvent;
		/// <summary>
		/// Static, so one mutex is shared by every instance, and event raising is serialized across
		/// all of them. It is created by the first constructor that finds it null.
		/// </summary>
		private static Mutex hasEventMutex;

        /// <summary>
        /// HRESULT codes stored in chantResult. S_OK is written only by a successful command
        /// define. The two error codes mark a released engine and a command entry the table did not
        /// create.
        /// </summary>
        private const uint S_OK = 0;
        private const uint E_NOINTERFACE = 0x80004002;
        private const uint E_OUTOFMEMORY = 0x8007000E;

		/// <summary>
		/// When non-null, HasEvent handlers run on this control's thread through Invoke; when null,
		/// they run on the worker thread that FireHasEvent starts.
		/// </summary>
		private Control mcOwner;
        private NSpeechKitLib.NChantTTS mcChantTTS;
        /// <summary>
        /// Not read by any forwarding call; both values are copied into the HasEventArgs when an
        /// event is raised, not when they are set.
        /// </summary>
        private object callbackParm1;
        private object callbackParm2;
        /// <summary>
        /// Receives every CSRCommand define, enable, disable, invoke, remove and enabled query in
        /// place of the engine.
        /// </summary>
        private NCommandTable nCommandTable;
        /// <summary>
        /// Holds the most recent recorded code. Calls that are forwarded to the engine do not reset
        /// it, so a stale E_NOINTERFACE or table result stays until another recording path
        /// overwrites it.
        /// </summary>
        private uint chantResult;
        /// <summary>
        /// Set by the first Dispose call so that later calls skip the COM release.
        /// </summary>
        private bool disposed;
        
		/// <summary>
		/// Creates the engine and the command table, and joins the engine's ClientHasEvent.
		/// </summary>
		public NChantTTS(Control owner)
		{
			mcOwner = owner;
			mcChantTTS = new NSpeechKitLib.NChantTTS();
			// The table is given this wrapper, so it is created after the engine exists and shares
			// its lifetime.
			nCommandTable = new NCommandTable(this);
			if (hasEventMutex == null)
				hasEventMutex = new Mutex();
			// Subscribed last, once the table and mutex exist, because each engine event leads to
			// FireHasEvent and then the shared mutex.
			mcChantTTS.ClientHasEvent += new _INChantTTSEvents_ClientHasEventEventHandler(FireHasEvent);
		}

		~NChantTTS()
		{
			// The finalizer path still releases the COM object, because Dispose(bool) does the
			// same work whatever the value of disposing.
			Dispose(false);
		}

		public void AnswerCall(IntPtr pIUnknownCall)
		{
            if (mcChantTTS != null)
            {
                mcChantTTS.AnswerCall(pIUnknownCall);
                return;
            }
            // Same pattern as most members: after Dispose the engine field is null, so the call
            // becomes a no-op that only records E_NOINTERFACE.
            chantResult = E_NOINTERFACE;
		}

		/// <summary>
		/// Returns the resource ID. Command resources get their ID from the local table entry;
		/// other resources get the value the engine returns. On E_NOINTERFACE or E_OUTOFMEMORY the
		/// return value is 0.
		/// </summary>
		public int DefineResource(ChantSpeechResource eChantSpeechResource, string sDescriptor, ChantResourceFunction eChantResourceFunction,
			object aControl, object aForm, int nOption, int nResourceID)
		{
            int result = 0;
            int ID = 0;
            if (mcChantTTS != null)
            {
                // If the table is null, a command resource falls through to the engine path like
                // any other resource.
                if(eChantSpeechResource == ChantSpeechResource.CSRCommand && nCommandTable != null) 
                {
                    NCTArg commandTableEntry = nCommandTable.AddCommand(eChantSpeechResource, sDescriptor, eChantResourceFunction, nResourceID);
                    if (commandTableEntry != null) 
                    {                        
                        ID = commandTableEntry.ResourceID;
                        // nOption is read according to the function. For key input it is the
                        // virtual key. For mouse clicks it is the click option, and aControl and
                        // aForm carry the coordinates. Any other function leaves the entry's key
                        // and mouse fields as the table set them.
                        switch (eChantResourceFunction)
                        {
                            case ChantResourceFunction.CRFKeyInput:
                                commandTableEntry.VKey = nOption;
                                // AVKey is the modifier paired with VKey: 0 for none here, and in
                                // the cases below the Windows virtual-key codes for Alt, Ctrl and
                                // Shift. For example, CRFKeyInputCtrl with nOption 65 stores VKey
                                // 65 and AVKey 0x11.
                                commandTableEntry.AVKey = 0;
                                break;
                            case ChantResourceFunction.CRFKeyInputAlt:
                                commandTableEntry.VKey = nOption;
                                commandTableEntry.AVKey = 0x12;
                                break;
                            case ChantResourceFunction.CRFKeyInputCtrl:
                                commandTableEntry.VKey = nOption;
                                commandTableEntry.AVKey = 0x11;
                                break;
                            case ChantResourceFunction.CRFKeyInputShift:
                                commandTableEntry.VKey = nOption;
                                commandTableEntry.AVKey = 0x10;
                                break;
                            case ChantResourceFunction.CRFMouseLeftClick:
                            case ChantResourceFunction.CRFMouseMiddleClick:
                            case ChantResourceFunction.CRFMouseRightClick:
                                // The object parameters are unboxed as int, so a mouse-click
                                // define must pass boxed ints. Any other boxed type throws
                                // InvalidCastException here.
                                commandTableEntry.x = (int)aControl;
                                commandTableEntry.y = (int)aForm;
                                commandTableEntry.Option = nOption;
                                break;
                        }
                        chantResult = S_OK;
                        return ID;
                    }
                    else
                    {
                        // A null entry from AddCommand is reported as out of memory, and 0 is
                        // returned in place of an ID.
                        chantResult = E_OUTOFMEMORY;
                        return 0;
                    }
                }
                else
                {
                    // Non-command resources never pass aControl and aForm to the engine; zeros go
                    // in their place. chantResult is left unchanged on this path.
                    result = mcChantTTS.DefineResource(eChantSpeechResource, sDescriptor, eChantResourceFunction, 0, 0, nOption, nResourceID);
                }
            }
            else
            {
                chantResult = E_NOINTERFACE;
            }
			return result;
		}

		public void DisableResource(ChantSpeechResource eChantSpeechResource, int nResourceID)
		{
            if (mcChantTTS != null)
            {
                if (eChantSpeechResource == ChantSpeechResource.CSRCommand && nCommandTable != null)
                {
                    // For commands, the table's return code becomes the last error. The engine
                    // path below leaves the last error as it was.
                    chantResult = nCommandTable.DisableCommand(nResourceID);
                    return;
                }
                mcChantTTS.DisableResource(eChantSpeechResource, nResourceID);
                return;
            }
            chantResult = E_NOINTERFACE;
		}

		public void DisconnectCall(IntPtr pIUnknownCall)
		{
            if (mcChantTTS != null)
            {
                mcChantTTS.DisconnectCall(pIUnknownCall);
                return;
            }
            chantResult = E_NOINTERFACE;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Releases the runtime callable wrapper and nulls the field. After this, every guarded
		/// method takes its E_NOINTERFACE branch.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!disposed)
			{
                if (mcChantTTS != null)
                {
                    // ReleaseComObject throws ArgumentException for an object that is not a COM
                    // object, so the check lets a plain managed engine object through.
                    if (Marshal.IsComObject(mcChantTTS))
                        Marshal.ReleaseComObject(mcChantTTS);
                    mcChantTTS = null;
                }
			}
			disposed = true;
		}

		public void EnableResource(ChantSpeechResource eChantSpeechResource, int nResourceID)
		{
            if (mcChantTTS != null)
            {
                if (eChantSpeechResource == ChantSpeechResource.CSRCommand && nCommandTable != null)
                {
                    chantResult = nCommandTable.EnableCommand(nResourceID);
                    return;
                }
                mcChantTTS.EnableResource(eChantSpeechResource, nResourceID);
                return;
            }
            chantResult = E_NOINTERFACE;
		}

		public void ExportResource(ChantSpeechResource eChantSpeechResource, string sFileName, string sName, string sDescription, int nOptions)
		{
            if (mcChantTTS != null)
            {
                mcChantTTS.ExportResource(eChantSpeechResource, sFileName, sName, sDescription, nOptions);
                return;
            }
            chantResult = E_NOINTERFACE;
		}

		public object GetChantTTS()
		{
            if (mcChantTTS != null)
            {
                // Returns whatever object the engine exposes for itself; null plus E_NOINTERFACE
                // once disposed.
                return mcChantTTS.GetChantTTS();
            }
            chantResult = E_NOINTERFACE;
			return null;
		}

        public NChantTTSEngine GetChantTTSEngine(int nEngineID)
        {
            // Does not check for a disposed engine. The new wrapper receives this instance and the
            // ID, and any engine access happens inside it.
            return new NChantTTSEngine(this, nEngineID);
        }

        public NChantTTSEvent GetChantTTSEvent(int nEventID)
        {
            return new NChantTTSEvent(this, nEventID);
        }

        public uint GetLastError()
        {
            // Reading the code does not clear it.
            return chantResult;
        }

		public int GetNumberProperty(ChantNumberProperty eChantNumberProperty)
		{
            int result =0 ;
            if (mcChantTTS != null)
            {
                result = mcChantTTS.GetNumberProperty(eChantNumberProperty);
            }
            else
            {
                chantResult = E_NOINTERFACE;
            }
			return result;
		}

		public int GetResourceCount(ChantSpeechResource eChantSpeechResource, int nIndex)
		{
            int result = 0;
            if (mcChantTTS != null)
            {
                result = mcChantTTS.GetResourceCount(eChantSpeechResource, nIndex);
            }
            else
            {
                chantResult = E_NOINTERFACE;
            }
			return result;
		}

        /// <summary>
        /// The engine returns a System.Array, whose lower bound may not be zero. The loop walks it
        /// from lower to upper bound and writes into a zero-based byte array. For example, bounds
        /// 1..3 copy elements 1, 2 and 3 into indices 0, 1 and 2.
        /// </summary>
        public byte[] GetResourceByteArrayProperty(ChantResourceNumberProperty eChantResourceNumberProperty, int nIndex1, int nIndex2)
        {
            byte[] byteArrayProperty = null;
            Array byteArray = null;
            if( mcChantTTS != null)
            {
		        byteArray = mcChantTTS.GetResourceByteArrayProperty(eChantResourceNumberProperty, nIndex1, nIndex2);
		        // An empty array from the engine gives a null result rather than a zero-length
		        // array, so callers must test for null in both the empty and the disposed cases.
		        if (byteArray.GetLength(0) > 0)
		        {
			        byteArrayProperty = new byte[byteArray.GetLength(0)];
			        int i = 0;
			        for (int j = byteArray.GetLowerBound(0); j <= byteArray.GetUpperBound(0); j++)
			        {
				        byteArrayProperty.SetValue((byte)byteArray.GetValue(j), i);
				        i++;
			        }
		        }
            }
            else
            {
                chantResult = E_NOINTERFACE;
            }
	        return byteArrayProperty;
        }

		public ulong GetResourceLargeNumberProperty(ChantResourceNumberProperty eChantResourceNumberProperty, int nIndex1, int nIndex2)
		{
            ulong result = 0;
            if (mcChantTTS != null)
            {
                result = mcChantTTS.GetResourceLargeNumberProperty(eChantResourceNumberProperty, nIndex1, nIndex2);
            }
            else
            {
                chantResult = E_NOINTERFACE;
            }
			return result;
		}

		public int GetResourceNumberProperty(ChantResourceNumberProperty eChantResourceNumberProperty, int nIndex1, int nIndex2)
		{
            int result = 0;
            if (mcChantTTS != null)
            {
                result = mcChantTTS.GetResourceNumberProperty(eChantResourceNumberProperty, nIndex1, nIndex2);
            }
            else
            {
                chantResult = E_NOINTERFACE;
            }
			return result;
		}

		public string GetResourceStringProperty(ChantResourceStringProperty eChantResourceStringProperty, int nIndex1, int nIndex2)
		{
            // A disposed engine yields an empty string, not null, alongside E_NOINTERFACE.
            string result = "";
            if (mcChantTTS != null)
            {
                result = mcChantTTS.GetResourceStringProperty(eChantResourceStringProperty, nIndex1, nIndex2);
            }
            else
            {
                chantResult = E_NOINTERFACE;
            }
            return result;
		}

		public string GetStringProperty(ChantStringProperty eChantStringProperty)
        {
            string result = "";
            if (mcChantTTS != null)
            {
                result = mcChantTTS.GetStringProperty(eChantStringProperty);
            }
            else
            {
                chantResult = E_NOINTERFACE;
            }
			return result;
		}

		public void ImportResource(ChantSpeechResource eChantSpeechResource, string sFileName, string sName)
		{
            if (mcChantTTS != null)
            {
                mcChantTTS.ImportResource(eChantSpeechResource, sFileName, sName);
                return;
            }
            chantResult = E_NOINTERFACE;
		}

		public void InvokeResource(ChantSpeechResource eChantSpeechResource, int nResourceID)
		{
            if (mcChantTTS != null)
            {
                if (eChantSpeechResource == ChantSpeechResource.CSRCommand && nCommandTable != null)
                {
                    chantResult = nCommandTable.InvokeCommand(nResourceID);
                    return;
                }
                mcChantTTS.InvokeResource(eChantSpeechResource, nResourceID);
                return;
            }
            chantResult = E_NOINTERFACE;
		}

		public bool IsResourceEnabled(ChantSpeechResource eChantSpeechResource, int nResourceID)
		{
            bool result = false;
            if (mcChantTTS != null)
            {
                if (eChantSpeechResource == ChantSpeechResource.CSRCommand)
                {
                    // A missing table makes command queries return false without recording any
                    // error.
                    if (nCommandTable == null)
                    {
                        return false;
                    }
                    return nCommandTable.IsEnabled(nResourceID);
                }
                // For non-command resources, the engine's answer is returned and chantResult is
                // not touched.
                result = mcChantTTS.IsResourceEnabled(eChantSpeechResource, nResourceID);
            }
            else
            {
                chantResult = E_NOINTERFACE;
            }
			return result;
		}

		public bool IsSupported(ChantEnumeration eChantEnumeration, int nConstant)
		{
            bool result = false;
            if (mcChantTTS != null)
            {
                result = mcChantTTS.IsSupported(eChantEnumeration, nConstant);
            }
            else
            {
                chantResult = E_NOINTERFACE;
            }
			return result;
		}

		public void PausePlayback()
		{
            if (mcChantTTS != null)
            {
                mcChantTTS.PausePlayback();
                return;
            }
            chantResult = E_NOINTERFACE;
		}

		public void RegisterCallback(ChantCallback eChantCallback)
		{
            if (mcChantTTS != null)
            {
                mcChantTTS.RegisterCallback(eChantCallback);
                return;
            }
            chantResult = E_NOINTERFACE;
		}

		/// <summary>
		/// Unlike most members, this and PostVirtualMouseEvent record nothing when the engine is
		/// gone; the call simply does nothing.
		/// </summary>
		public void PostVirtualKeyEvent(int nVKey, int nAVKey)
		{
            if (mcChantTTS != null)
            {
                mcChantTTS.PostVirtualKeyEvent(nVKey, nAVKey);
            }
		}

		public void PostVirtualMouseEvent(ChantResourceFunction eChantResourceFunction, int nx, int ny, int nOption)
		{
            if (mcChantTTS != null)
            {
                mcChantTTS.PostVirtualMouseEvent(eChantResourceFunction, nx, ny, nOption);
            }
		}

		public void RemoveResource(ChantSpeechResource eChantSpeechResource, int nResourceID)
		{
            if (mcChantTTS != null)
            {
                if (eChantSpeechResource == ChantSpeechResource.CSRCommand && nCommandTable != null)
                {
                    chantResult = nCommandTable.RemoveCommand(nResourceID);
                    return;
                }
                mcChantTTS.RemoveResource(eChantSpeechResource, nResourceID);
                return;
            }
            chantResult = E_NOINTERFACE;
		}

		public void ResumePlayback()
		{
            if (mcChantTTS != null)
            {
                mcChantTTS.ResumePlayback();
                return;
            }
            chantResult = E_NOINTERFACE;
		}

		public int RetainResource(ChantSpeechResource eChantSpeechResource, int nResourceID)
		{
            int result = 0;
            if (mcChantTTS != null)
            {
                result = mcChantTTS.RetainResource(eChantSpeechResource, nResourceID);
            }
            else
            {
                chantResult = E_NOINTERFACE;
            }
			return result;
		}

		/// <summary>
		/// The values are read only when FireEventHasEvent runs on its worker thread, so events
		/// already queued but not yet raised will carry values set after they arrived.
		/// </summary>
		public void SetCallbackParms(object parm1, object parm2)
		{
			callbackParm1 = parm1;
			callbackParm2 = parm2;
		}

		public void SetMuteOn(bool bMuteOn)
		{
            if (mcChantTTS != null)
            {
                mcChantTTS.SetMuteOn(bMuteOn);
                return;
            }
            chantResult = E_NOINTERFACE;
		}

		public void SetNumberProperty(ChantNumberProperty eChantNumberProperty, int nVal)
		{
            if (mcChantTTS != null)
            {
                mcChantTTS.SetNumberProperty(eChantNumberProperty, nVal);
                return;
            }
            chantResult = E_NOINTERFACE;
		}

		public void SetStringProperty(ChantStringProperty eChantStringProperty, string sVal)
		{
            if (mcChantTTS != null)
            {
                mcChantTTS.SetStringProperty(eChantStringProperty, sVal);
                return;
            }
            chantResult = E_NOINTERFACE;
		}

		public void ShowDialog(ChantDialog eChantDialog)
		{
			// Defaults to a zero window handle and an empty title.
			this.ShowDialog(eChantDialog, new IntPtr(0), "");
		}

		public void ShowDialog(ChantDialog eChantDialog,IntPtr handle, string sTitle)
		{
            if (mcChantTTS != null)
            {
                // IntPtr.ToInt32 throws OverflowException on a 64-bit process if the handle value
                // lies outside the int range.
                mcChantTTS.ShowDialog(eChantDialog, handle.ToInt32(), sTitle);
                return;
            }
            chantResult = E_NOINTERFACE;
		}

		public void StartPlayback(string sPlayback)
		{
			// Defaults to text input, default result format and asynchronous playback.
			this.StartPlayback(sPlayback, ChantPlaybackObject.CPOText, ChantAudioFormat.CAFDefault, ChantPlaybackStyle.CPSAsynchronous);
		}

		public void StartPlayback(string sPlayback, ChantPlaybackObject eChantPlaybackObject,
			ChantAudioFormat eChantAudioFormatPlaybackResult, ChantPlaybackStyle eChantPlaybackStyle)
		{
            if (mcChantTTS != null)
            {
                // Text input is passed with size 0. The result target is null with CPRTextXML as
                // its type, and the input format is CAFDefault while the caller's format is sent
                // as the playback result format.
                mcChantTTS.StartPlayback(sPlayback, 0, eChantPlaybackObject, ChantAudioFormat.CAFDefault, null, NSpeechKitLib.ChantPlaybackResult.CPRTextXML, eChantAudioFormatPlaybackResult, eChantPlaybackStyle);
                return;
            }
            chantResult = E_NOINTERFACE;
		}

		/// <summary>
		/// Byte input with an explicit size and input format. As in the text overload above, there
		/// is no result target (null, typed CPRTextXML).
		/// </summary>
		public void StartPlayback(byte[] bPlayback, int nPlaybackSize, ChantPlaybackObject eChantPlaybackObject,
			ChantAudioFormat eChantAudioFormat, ChantAudioFormat eChantAudioFormatPlaybackResult, ChantPlaybackStyle eChantPlaybackStyle)
		{
            if (mcChantTTS != null)
            {
                mcChantTTS.StartPlayback(bPlayback, nPlaybackSize, eChantPlaybackObject, eChantAudioFormat, null,
                    NSpeechKitLib.ChantPlaybackResult.CPRTextXML, eChantAudioFormatPlaybackResult, eChantPlaybackStyle);
                return;
            }
            chantResult = E_NOINTERFACE;
		}

		/// <summary>
		/// Adds a result target and its type. The input size stays 0 and the input format stays
		/// CAFDefault, as with the plain text overloads.
		/// </summary>
		public void StartPlayback(string sPlayback, ChantPlaybackObject eChantPlaybackObject,
			string sPlaybackResult, ChantPlaybackResult eChantPlaybackResult, ChantAudioFormat eChantAudioFormatPlaybackResult,
			ChantPlaybackStyle eChantPlaybackStyle)
		{
            if (mcChantTTS != null)
            {
                mcChantTTS.StartPlayback(sPlayback, 0, eChantPlaybackObject, ChantAudioFormat.CAFDefault, sPlaybackResult,
                    eChantPlaybackResult, eChantAudioFormatPlaybackResult, eChantPlaybackStyle);
                return;
            }
            chantResult = E_NOINTERFACE;
		}

		/// <summary>
		/// Passes every engine argument through unchanged, including a caller-chosen size and input
		/// format for string input.
		/// </summary>
		public void StartPlayback(string sPlayback, int nPlaybackSize, ChantPlaybackObject eChantPlaybackObject,
			ChantAudioFormat eChantAudioFormat, string sPlaybackResult, ChantPlaybackResult eChantPlaybackResult, ChantAudioFormat eChantAudioFormatPlaybackResult,
			ChantPlaybackStyle eChantPlaybackStyle)
		{
            if (mcChantTTS != null)
            {
                mcChantTTS.StartPlayback(sPlayback, nPlaybackSize, eChantPlaybackObject,
                    eChantAudioFormat, sPlaybackResult, eChantPlaybackResult, eChantAudioFormatPlaybackResult, eChantPlaybackStyle);
                return;
            }
            chantResult = E_NOINTERFACE;
		}

		/// <summary>
		/// Byte-array counterpart of the full overload; nPlaybackSize tells the engine how many
		/// bytes of bPlayback to use.
		/// </summary>
		public void StartPlayback(byte[] bPlayback, int nPlaybackSize, ChantPlaybackObject eChantPlaybackObject,
			ChantAudioFormat eChantAudioFormat, string sPlaybackResult, ChantPlaybackResult eChantPlaybackResult,
			ChantAudioFormat eChantAudioFormatPlaybackResult, ChantPlaybackStyle eChantPlaybackStyle)
		{
            if (mcChantTTS != null)
            {
                mcChantTTS.StartPlayback(bPlayback, nPlaybackSize, eChantPlaybackObject, eChantAudioFormat,
                    sPlaybackResult, eChantPlaybackResult, eChantAudioFormatPlaybackResult, eChantPlaybackStyle);
                return;
            }
            chantResult = E_NOINTERFACE;
		}

		public void StopPlayback()
		{
            if (mcChantTTS != null)
            {
                mcChantTTS.StopPlayback();
                return;
            }
            chantResult = E_NOINTERFACE;
		}

		public void UnregisterCallback(ChantCallback eChantCallback)
		{
            if (mcChantTTS != null)
            {
                mcChantTTS.UnregisterCallback(eChantCallback);
                return;
            }
            chantResult = E_NOINTERFACE;
		}

		/// <summary>
		/// Runs on the engine's event callback. It only starts a new thread, so the engine is not
		/// blocked while handlers run. Each event gets its own thread, and nothing here ties the
		/// order in which threads take the mutex to the order in which events arrived.
		/// </summary>
		public void FireHasEvent()
		{
			System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(this.FireEventHasEvent));
			t.Start();
		}
		public void FireEventHasEvent()
		{
			// Blocks until no other event from any instance is being raised. Because a Mutex is
			// owned by the thread that acquired it, the release in the finally block must run on
			// this same worker thread.
			hasEventMutex.WaitOne();
			try
			{
				//
				// Race condition if last event in event queue is fired and get to 'if' line
				//      here but then have Shutdown done and owner control no longer available
				//
				if (HasEvent != null)
				{
					// Built at raise time from the current callback parameters, not from their
					// values when the engine event arrived.
					HasEventArgs e = new HasEventArgs(callbackParm1, callbackParm2);
					// With no owner, handlers run on this worker thread. Control.Invoke is
					// synchronous, so with an owner the worker waits until the UI thread has run
					// every handler, and the mutex stays held for that whole time.
					if( mcOwner == null )
						HasEvent(this, e);
					else
						mcOwner.Invoke(HasEvent, new object[] { this, e });
				}
			}
			finally
			{
				// Released in finally so that an exception thrown by a handler, or passed back
				// through Invoke, does not leave the shared mutex held and block all later events.
				hasEventMutex.ReleaseMutex();
			}
		}
    }
}
