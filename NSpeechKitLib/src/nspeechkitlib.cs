/*
 * Bridges COM connection-point events from speech recognition and text-to-speech objects to .NET
 * delegates, and declares the enumerations used with those objects. Each event provider is built
 * from a connection-point container and looks up its connection point only when the first handler
 * is added. For each handler it advises one new sink helper and stores the returned cookie on that
 * helper. The COM source then calls the helper's interface methods, which forward to the single
 * delegate the helper holds. Removing a handler unadvises that helper's cookie, and removing the
 * last handler releases the connection point so that the next add starts over.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
[assembly: AssemblyVersion("4.0.124.0")]

namespace NSpeechKitLib
{
/// <summary>
/// Suppresses the class interface, so COM reaches this sink only through the event interface it
/// implements.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
internal sealed class _INChantSREvents_SinkHelper : _INChantSREvents
{
	/// <summary>
	/// The provider that creates a helper sets only one of these three delegates and leaves the
	/// other two null.
	/// </summary>
	public _INChantSREvents_ClientFocusControlEventEventHandler m_ClientFocusControlEventDelegate;

	public _INChantSREvents_ClientCommandTableEventEventHandler m_ClientCommandTableEventDelegate;

	public _INChantSREvents_ClientHasEventEventHandler m_ClientHasEventDelegate;

	/// <summary>
	/// Cookie returned by Advise for this helper. The provider stores it right after advising and
	/// passes it back to Unadvise when the handler is removed.
	/// </summary>
	public int m_dwCookie;

	/// <summary>
	/// Called by the COM source. It does nothing when the helper holds no focus-control handler,
	/// which is the case for helpers created for the other two events.
	/// </summary>
	public void ClientFocusControlEvent(string bstrResource, int lEvent)
	{
		if(m_ClientFocusControlEventDelegate != null)
		{
			m_ClientFocusControlEventDelegate(bstrResource, lEvent);
		}
	}

	/// <summary>
	/// Forwards the vocabulary name and event code unchanged, and is skipped when this helper was
	/// created for a different event.
	/// </summary>
	public void ClientCommandTableEvent(string bstrVocab, int lEvent)
	{
		if(m_ClientCommandTableEventDelegate != null)
		{
			m_ClientCommandTableEventDelegate(bstrVocab, lEvent);
		}
	}

	/// <summary>
	/// Has no arguments, so any data must be fetched from the source object by the handler.
	/// </summary>
	public void ClientHasEvent()
	{
		if(m_ClientHasEventDelegate != null)
		{
			m_ClientHasEventDelegate();
		}
	}

	/// <summary>
	/// Starts with a zero cookie and no handlers. The provider fills these in immediately after
	/// Advise.
	/// </summary>
	internal _INChantSREvents_SinkHelper()
	{
		m_dwCookie = 0;
		m_ClientFocusControlEventDelegate = null;
		m_ClientCommandTableEventDelegate = null;
		m_ClientHasEventDelegate = null;
	}
}
/// <summary>
/// Same pattern as the recognition sink, but the text-to-speech event interface has only the single
/// ClientHasEvent callback.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
internal sealed class _INChantTTSEvents_SinkHelper : _INChantTTSEvents
{
	/// <summary>
	/// Set by the provider after Advise. A null value makes ClientHasEvent a no-op.
	/// </summary>
	public _INChantTTSEvents_ClientHasEventEventHandler m_ClientHasEventDelegate;

	public int m_dwCookie;

	public void ClientHasEvent()
	{
		if(m_ClientHasEventDelegate != null)
		{
			m_ClientHasEventDelegate();
		}
	}

	internal _INChantTTSEvents_SinkHelper()
	{
		m_dwCookie = 0;
		m_ClientHasEventDelegate = null;
	}
}

internal sealed partial class _INChantSREvents_EventProvider : _INChantSREvents_Event, IDisposable
{
	/// <summary>
	/// Source object passed to the constructor. Only Init uses it, to locate the connection point.
	/// </summary>
	private UCOMIConnectionPointContainer m_ConnectionPointContainer;

	/// <summary>
	/// Holds one sink helper per added handler, in the order they were added. It is null until Init
	/// runs and becomes null again after the last handler is removed.
	/// </summary>
	private System.Collections.ArrayList m_aEventSinkHelpers;

	/// <summary>
	/// Null means not connected. Every add method tests this field to decide whether to run Init
	/// first.
	/// </summary>
	private UCOMIConnectionPoint m_ConnectionPoint;

	/// <summary>
	/// Asks the container for the connection point of the event interface with this GUID and starts
	/// an empty helper list. It must run before any Advise, and it runs again after the last
	/// handler has been removed.
	/// </summary>
	private void Init()
	{
		UCOMIConnectionPoint connectionPoint = null;

		Guid iid = new Guid(new byte[]{96, 56, 122, 90, 212, 115, 179, 66, 144, 6, 227, 204, 163, 175, 176, 97});

		this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out connectionPoint);

		this.m_ConnectionPoint = connectionPoint;

		this.m_aEventSinkHelpers = new System.Collections.ArrayList();
	}

	public void add_ClientFocusControlEvent(_INChantSREvents_ClientFocusControlEventEventHandler handler)
	{
		// Locks on the provider instance so that concurrent adds and removes cannot race on the
		// list and the connection point.
		System.Threading.Monitor.Enter(this);
		try
		{
			if(this.m_ConnectionPoint == null)
			{
				this.Init();
			}
			// Each handler gets a new helper and a new Advise, so adding the same delegate twice
			// creates two connections and invokes it twice per event.
			_INChantSREvents_SinkHelper sinkHelper = new _INChantSREvents_SinkHelper();
			int cookie;
			this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
			// The cookie is kept on the helper so the matching remove can Unadvise exactly this
			// connection.
			sinkHelper.m_dwCookie = cookie;
			sinkHelper.m_ClientFocusControlEventDelegate = handler;
			this.m_aEventSinkHelpers.Add(sinkHelper);
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Removes only the first helper, in add order, whose focus-control delegate equals the
	/// handler; any later duplicates stay. A handler that was never added, or a call made before
	/// any add, changes nothing.
	/// </summary>
	public void remove_ClientFocusControlEvent(_INChantSREvents_ClientFocusControlEventEventHandler handler)
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			// The count is read before anything is removed, so count <= 1 below means the helper
			// just removed was the last one.
			int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
			int i = 0;
			if(0 < count)
			{
				do
				{
					_INChantSREvents_SinkHelper sinkHelper = (_INChantSREvents_SinkHelper)this.m_aEventSinkHelpers[i];
					// Helpers created for the other two events have this delegate set to null and
					// are skipped.
					if(sinkHelper.m_ClientFocusControlEventDelegate != null)
					{
						if(sinkHelper.m_ClientFocusControlEventDelegate.Equals(handler))
						{
							// The helper is removed before Unadvise, and the loop breaks right
							// after, so the shifted indices are never read.
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// Example: with two helpers registered, removing one gives count 2 and
							// the connection stays. Removing the other gives count 1, which
							// releases the connection point and nulls both fields, so a later add
							// runs Init again.
							if(count <= 1)
							{
								// The release is skipped for objects that are not COM objects,
								// because ReleaseComObject throws for such arguments.
								if(Marshal.IsComObject(this.m_ConnectionPoint))
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
					i++;
				}
				while(i < count);
			}
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Adds the specified handler as a listener to the ClientCommandTableEvent event.
	/// </summary>
	/// <param name="handler"> Delegate containing the method to be invoked when the event is triggered.</param>
	public void add_ClientCommandTableEvent(_INChantSREvents_ClientCommandTableEventEventHandler handler)
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if(this.m_ConnectionPoint == null)
			{
				this.Init();
			}
			// Uses the same per-handler helper and cookie as add_ClientFocusControlEvent; only the
			// command-table delegate is set.
			_INChantSREvents_SinkHelper sinkHelper = new _INChantSREvents_SinkHelper();
			int cookie;
			this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
			sinkHelper.m_dwCookie = cookie;
			sinkHelper.m_ClientCommandTableEventDelegate = handler;
			this.m_aEventSinkHelpers.Add(sinkHelper);
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Removes the specified handler as a listener to the ClientCommandTableEvent event.
	/// </summary>
	/// <param name="handler"> Delegate containing the method to be invoked when the event is triggered.</param>
	public void remove_ClientCommandTableEvent(_INChantSREvents_ClientCommandTableEventEventHandler handler)
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			// Uses the same first-match search and last-handler release as
			// remove_ClientFocusControlEvent, matching on the command-table delegate.
			int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
			int i = 0;
			if(0 < count)
			{
				do
				{
					_INChantSREvents_SinkHelper sinkHelper = (_INChantSREvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if(sinkHelper.m_ClientCommandTableEventDelegate != null)
					{
						if(sinkHelper.m_ClientCommandTableEventDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if(count <= 1)
							{
								if(Marshal.IsComObject(this.m_ConnectionPoint))
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
					i++;
				}
				while(i < count);
			}
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Adds the specified handler as a listener to the ClientHasEvent event.
	/// </summary>
	/// <param name="handler"> Delegate containing the method to be invoked when the event is triggered.</param>
	public void add_ClientHasEvent(_INChantSREvents_ClientHasEventEventHandler handler)
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if(this.m_ConnectionPoint == null)
			{
				this.Init();
			}
			// The helper carries only this no-argument delegate, so the other two callbacks on it
			// do nothing.
			_INChantSREvents_SinkHelper sinkHelper = new _INChantSREvents_SinkHelper();
			int cookie;
			this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
			sinkHelper.m_dwCookie = cookie;
			sinkHelper.m_ClientHasEventDelegate = handler;
			this.m_aEventSinkHelpers.Add(sinkHelper);
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Removes the specified handler as a listener to the ClientHasEvent event.
	/// </summary>
	/// <param name="handler"> Delegate containing the method to be invoked when the event is triggered.</param>
	public void remove_ClientHasEvent(_INChantSREvents_ClientHasEventEventHandler handler)
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
			int i = 0;
			if(0 < count)
			{
				do
				{
					_INChantSREvents_SinkHelper sinkHelper = (_INChantSREvents_SinkHelper)this.m_aEventSinkHelpers[i];
					// Matches only helpers created by add_ClientHasEvent; helpers for the other
					// two events have this field null.
					if(sinkHelper.m_ClientHasEventDelegate != null)
					{
						if(sinkHelper.m_ClientHasEventDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if(count <= 1)
							{
								if(Marshal.IsComObject(this.m_ConnectionPoint))
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
					i++;
				}
				while(i < count);
			}
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}
	/// <summary>
	/// The cast throws InvalidCastException if the object lacks the connection-point container
	/// interface. No connection is made until the first handler is added.
	/// </summary>
	public _INChantSREvents_EventProvider(object container)
	{
		this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer) container;
	}

	/// <summary>
	/// Runs the provider's Finalize cleanup directly, then tells the garbage collector not to run
	/// it again.
	/// </summary>
	public void Dispose()
	{
		Finalize();
		GC.SuppressFinalize(this);
	}
}
internal sealed partial class _INChantTTSEvents_EventProvider : _INChantTTSEvents_Event, IDisposable
{
	private UCOMIConnectionPointContainer m_ConnectionPointContainer;

	private System.Collections.ArrayList m_aEventSinkHelpers;

	private UCOMIConnectionPoint m_ConnectionPoint;

	/// <summary>
	/// Works like the recognition provider's Init, but for the text-to-speech event interface
	/// identified by this GUID.
	/// </summary>
	private void Init()
	{
		UCOMIConnectionPoint connectionPoint = null;

		Guid iid = new Guid(new byte[]{143, 100, 26, 216, 56, 35, 61, 64, 153, 247, 135, 185, 152, 119, 44, 214});

		this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out connectionPoint);

		this.m_ConnectionPoint = connectionPoint;

		this.m_aEventSinkHelpers = new System.Collections.ArrayList();
	}

	/// <summary>
	/// Adds the specified handler as a listener to the ClientHasEvent event.
	/// </summary>
	/// <param name="handler"> Delegate containing the method to be invoked when the event is triggered.</param>
	public void add_ClientHasEvent(_INChantTTSEvents_ClientHasEventEventHandler handler)
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if(this.m_ConnectionPoint == null)
			{
				this.Init();
			}
			// Each handler gets its own helper and cookie, so one removal disconnects exactly one
			// registration.
			_INChantTTSEvents_SinkHelper sinkHelper = new _INChantTTSEvents_SinkHelper();
			int cookie;
			this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
			sinkHelper.m_dwCookie = cookie;
			sinkHelper.m_ClientHasEventDelegate = handler;
			this.m_aEventSinkHelpers.Add(sinkHelper);
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Removes the specified handler as a listener to the ClientHasEvent event.
	/// </summary>
	/// <param name="handler"> Delegate containing the method to be invoked when the event is triggered.</param>
	public void remove_ClientHasEvent(_INChantTTSEvents_ClientHasEventEventHandler handler)
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			// The count is taken before removal, so count <= 1 marks the last helper, whose
			// removal releases the connection point.
			int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
			int i = 0;
			if(0 < count)
			{
				do
				{
					_INChantTTSEvents_SinkHelper sinkHelper = (_INChantTTSEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if(sinkHelper.m_ClientHasEventDelegate != null)
					{
						if(sinkHelper.m_ClientHasEventDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if(count <= 1)
							{
								if(Marshal.IsComObject(this.m_ConnectionPoint))
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
					i++;
				}
				while(i < count);
			}
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}
	/// <summary>
	/// Only stores the container; the connection point is looked up on the first add.
	/// </summary>
	public _INChantTTSEvents_EventProvider(object container)
	{
		this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer) container;
	}

	public void Dispose()
	{
		Finalize();
		GC.SuppressFinalize(this);
	}
}

/// <summary>
/// Lists formats by sample rate, sample size and channel count, plus coded formats. CAFDefault is
/// -1, so CAFNoAssignedFormat is 0 and each following member counts up by one.
/// </summary>
public enum ChantAudioFormat
{
	CAFDefault = -1,
	CAFNoAssignedFormat,
	CAFText,
	CAFNonStandardFormat,
	CAFExtendedAudioFormat,
	CAF8kHz8BitMono,
	CAF8kHz8BitStereo,
	CAF8kHz16BitMono,
	CAF8kHz16BitStereo,
	CAF11kHz8BitMono,
	CAF11kHz8BitStereo,
	CAF11kHz16BitMono,
	CAF11kHz16BitStereo,
	CAF12kHz8BitMono,
	CAF12kHz8BitStereo,
	CAF12kHz16BitMono,
	CAF12kHz16BitStereo,
	CAF16kHz8BitMono,
	CAF16kHz8BitStereo,
	CAF16kHz16BitMono,
	CAF16kHz16BitStereo,
	CAF22kHz8BitMono,
	CAF22kHz8BitStereo,
	CAF22kHz16BitMono,
	CAF22kHz16BitStereo,
	CAF24kHz8BitMono,
	CAF24kHz8BitStereo,
	CAF24kHz16BitMono,
	CAF24kHz16BitStereo,
	CAF32kHz8BitMono,
	CAF32kHz8BitStereo,
	CAF32kHz16BitMono,
	CAF32kHz16BitStereo,
	CAF44kHz8BitMono,
	CAF44kHz8BitStereo,
	CAF44kHz16BitMono,
	CAF44kHz16BitStereo,
	CAF48kHz8BitMono,
	CAF48kHz8BitStereo,
	CAF48kHz16BitMono,
	CAF48kHz16BitStereo,
	CAFTrueSpeech8kHz1BitMono,
	CAFCCITTALaw8kHzMono,
	CAFCCITTALaw8kHzStereo,
	CAFCCITTALaw11kHzMono,
	CAFCCITTALaw11kHzStereo,
	CAFCCITTALaw22kHzMono,
	CAFCCITTALaw22kHzStereo,
	CAFCCITTALaw44kHzMono,
	CAFCCITTALaw44kHzStereo,
	CAFCCITTuLaw8kHzMono,
	CAFCCITTuLaw8kHzStereo,
	CAFCCITTuLaw11kHzMono,
	CAFCCITTuLaw11kHzStereo,
	CAFCCITTuLaw22kHzMono,
	CAFCCITTuLaw22kHzStereo,
	CAFCCITTuLaw44kHzMono,
	CAFCCITTuLaw44kHzStereo,
	CAFADPCM8kHzMono,
	CAFADPCM8kHzStereo,
	CAFADPCM11kHzMono,
	CAFADPCM11kHzStereo,
	CAFADPCM22kHzMono,
	CAFADPCM22kHzStereo,
	CAFADPCM44kHzMono,
	CAFADPCM44kHzStereo,
	CAFGSM6108kHzMono,
	CAFGSM61011kHzMono,
	CAFGSM61022kHzMono,
	CAFGSM61044kHzMono,
	/// <summary>
	/// Follows the last format, so its value is 69, the number of members from CAFNoAssignedFormat
	/// through CAFGSM61044kHzMono.
	/// </summary>
	CAFNUMFORMATS
}

/// <summary>
/// Numbered from CCNone at 0, counting up by one. Names are grouped by prefix: CCS, CCD, CCTTS and
/// CCSR.
/// </summary>
public enum ChantCallback
{
	CCNone,
	CCSDataAvailable,
	CCSOverflow,
	CCSAudioStart,
	CCSAudioStop,
	CCSAudioFileBegin,
	CCSAudioFileEnd,
	CCSAudioFilePosn,
	CCSAudioFileQueueEmpty,
	CCDAudioBookMark,
	CCDAudioFreeSpace,
	CCDAudioStart,
	CCDAudioStop,
	CCDAudioFileBegin,
	CCDAudioFileEnd,
	CCDAudioFilePosn,
	CCDAudioFileQueueEmpty,
	CCTTSAudioLevel,
	CCTTSBookMark,
	CCTTSDone,
	CCTTSNumberPropertyChanged,
	CCTTSPhoneme,
	CCTTSProgress,
	CCTTSSentenceBoundary,
	CCTTSStarted,
	CCTTSStringPropertyChanged,
	CCTTSViseme,
	CCTTSVisual,
	CCTTSVoiceChange,
	CCTTSWordPosition,
	CCSRAudioLevel,
	CCSRBookMark,
	CCSRFalseRecognition,
	CCSRHasCommand,
	CCSRHasCommandHypothesis,
	CCSRHasPhrase,
	CCSRHasPhraseHypothesis,
	CCSRHasRecognitionOther,
	CCSRHasText,
	CCSRHasTextHypothesis,
	CCSRInterference,
	CCSRNumberPropertyChanged,
	CCSRPaused,
	CCSRProgress,
	CCSRPhraseStart,
	CCSRReEvaluate,
	CCSRSound,
	CCSRStringPropertyChanged,
	CCSRTraining,
	CCSRUnArchive,
	CCSRUtteranceBegin,
	CCSRUtteranceEnd
}

/// <summary>
/// Starts at 1, so 0 is not a named dialog.
/// </summary>
public enum ChantDialog
{
	CDAbout = 1,
	CDAccuracyCenter,
	CDAccuracyAssistant,
	CDAddRemoveWord,
	CDAddWordFromList,
	CDAddWordsFromDocs,
	CDAudioProperties,
	CDAudioVolume,
	CDCommandBrowser,
	CDDictationMacroEditor,
	CDDictationShortcuts,
	CDEditCommandWizard,
	CDEngineProperties,
	CDHelpTopics,
	CDImportDVC,
	CDMicTraining,
	CDMobileTraining,
	CDNewCommandWizard,
	CDNewVocabulary,
	CDOpenVocabulary,
	CDRecognitionHistory,
	CDRecoProfileProperties,
	CDRemoveDVC,
	CDSelectAlternate,
	CDSelectEngine,
	CDSpeakerNew,
	CDSpeakerOpen,
	CDSpeakerSave,
	CDTrainPhrases,
	CDTranscribe,
	CDTranslate,
	CDUserBackup,
	CDUserMigration,
	CDUserRestore,
	CDUserTraining,
	CDUserWizard,
	CDVocabularyEditor,
	CDVocabularyBuilder,
	CDVocabularyManager,
	CDVocabularyTopicInstaller,
	CDWhatCanISay,
	CDWhereCanIGo
}

/// <summary>
/// Values run from 1 for CENChantAudioFormat to 19 for CENChantStringProperty.
/// </summary>
public enum ChantEnumeration
{
	CENChantAudioFormat = 1,
	CENChantCallback,
	CENChantDialog,
	CENChantEngineAPI,
	CENChantEngineInterference,
	CENChantEngineTraining,
	CENChantGrammarElement,
	CENChantNumberProperty,
	CENChantPlaybackObject,
	CENChantPlaybackResult,
	CENChantPlaybackStyle,
	CENChantRecordingObject,
	CENChantRecordingResult,
	CENChantRecordingStyle,
	CENChantResourceFunction,
	CENChantResourceNumberProperty,
	CENChantResourceStringProperty,
	CENChantSpeechResource,
	CENChantStringProperty
}

/// <summary>
/// Values run from 1 for CGESAPICommentElement to 13 for CGESAPIWildcardElement.
/// </summary>
public enum ChantGrammarElement
{
	CGESAPICommentElement = 1,
	CGESAPIDefineElement,
	CGESAPIDictationElement,
	CGESAPIGrammarElement,
	CGESAPIIDElement,
	CGESAPIListElement,
	CGESAPIOptionalPhraseElement,
	CGESAPIPhraseElement,
	CGESAPIResourceElement,
	CGESAPIRuleElement,
	CGESAPIRulerefElement,
	CGESAPITextBufferElement,
	CGESAPIWildcardElement
}

/// <summary>
/// Values run from 1 for CNPAdaptationOn to 40 for CNPSilence.
/// </summary>
public enum ChantNumberProperty
{
	CNPAdaptationOn = 1,
	CNPAlertBoundary,
	CNPAudioFormat,
	CNPAudioSetupComplete,
	CNPAutoGainEnable,
	CNPAwakeState,
	CNPComplexResponseSpeed,
	CNPDeviceID,
	CNPEcho,
	CNPEnabled,
	CNPEnergyFloor,
	CNPEngineAPI,
	CNPEngineRunning,
	CNPEngineUI,
	CNPHighConfidenceThreshold,
	CNPLanguageID,
	CNPLineID,
	CNPLowConfidenceThreshold,
	CNPMaxAlternates,
	CNPNormalConfidenceThreshold,
	CNPPitch,
	CNPPriority,
	CNPRealTime,
	CNPResourceUsage,
	CNPResponseSpeed,
	CNPRetainAudio,
	CNPSpeakerCalibrated,
	CNPSpeakerModified,
	CNPSpeakerTrained,
	CNPSpeed,
	CNPSpeedNorm,
	CNPThreshold,
	CNPTimeOutComplete,
	CNPTimeOutIncomplete,
	CNPVolume,
	CNPVolumeNorm,
	CNPAudioChannels,
	CNPAudioPan,
	CNPPorts,
	CNPSilence
}

/// <summary>
/// Starts at 1, so 0 names no playback object.
/// </summary>
public enum ChantPlaybackObject
{
	CPOBuffer = 1,
	CPOFile,
	CPOText,
	CPOStream
}

public enum ChantPlaybackResult
{
	CPRBuffer = 1,
	CPRFile,
	CPRFileNew,
	CPRMultiMedia,
	CPRStream,
	CPRTextXML
}

/// <summary>
/// CPSAsynchronous is 0 and adds no bit; CPSSynchronous is 1 and CPSInterrupt is 2.
/// </summary>
public enum ChantPlaybackStyle
{
	CPSAsynchronous,
	CPSSynchronous,
	CPSInterrupt,
	/// <summary>
	/// From here on, each value is a distinct single bit, so members can be OR-ed without overlap.
	/// For example, CPSSynchronous | CPSIsXML gives 1 | 16 = 17.
	/// </summary>
	CPSInterject = 4,
	CPSNoInterrupt = 8,
	CPSIsXML = 16,
	CPSIsNotXML = 32,
	CPSPersistXML = 64,
	CPSNLPSpeakPunc = 128,
	CPSAllowRepeat = 256
}

/// <summary>
/// Starts at 1, so 0 names no recording object.
/// </summary>
public enum ChantRecordingObject
{
	CROBuffer = 1,
	CROFile,
	CROMultiMedia,
	CROStream
}

public enum ChantRecordingResult
{
	CRRBuffer = 1,
	CRRFile,
	CRRFileNew,
	CRRText,
	CRRStream
}

/// <summary>
/// Numbered 0, 1 and 2; unlike the playback styles, these values are not single bits.
/// </summary>
public enum ChantRecordingStyle
{
	CRSAsynchronous,
	CRSSynchronous,
	CRSSpeakRecognizedResults
}

/// <summary>
/// CRFNone is 0, and the functions count up from 1.
/// </summary>
public enum ChantResourceFunction
{
	CRFNone,
	CRFAppendText,
	CRFClickButton,
	CRFClickLink,
	CRFDropdownMenu,
	CRFKeyInput,
	CRFKeyInputAlt,
	CRFKeyInputCtrl,
	CRFKeyInputShift,
	CRFMouseLeftClick,
	CRFMouseMiddleClick,
	CRFMouseRightClick,
	CRFPlayAudioFile,
	CRFPopupMenu,
	CRFScrollH,
	CRFScrollV,
	CRFSelectComboBoxItem,
	CRFSelectListBoxItem,
	CRFSelectMenuItem,
	CRFSelectSystemMenuItem,
	CRFSetFocus,
	CRFSynthesizeText
}

/// <summary>
/// Starts at 1. Names are grouped by prefix: alternate word, dictation macro and template, engine,
/// event and word.
/// </summary>
public enum ChantResourceNumberProperty
{
	CRNAlternateWordConfidenceActual = 1,
	CRNAlternateWordConfidenceEngine,
	CRNAlternateWordConfidenceRequired,
	CRNAlternateWordDisplayAttributes,
	CRNAlternateWordPropertyID,
	CRNAlternateWordScore,
	CRNAlternateWordTag,
	CRNAlternateWordType,
	CRNAlternateWordVal,
	CRNDictationMacroAffect,
	CRNDictationMacroCasing,
	CRNDictationMacroImmExpand,
	CRNDictationMacroJoinDigit,
	CRNDictationMacroJoinLeft,
	CRNDictationMacroJoinRight,
	CRNDictationMacroTagBegin,
	CRNDictationMacroTagCount,
	CRNDictationMacroTagEnd,
	CRNDictationMacroType,
	CRNDictationTemplateAffect,
	CRNDictationTemplateCasing,
	CRNDictationTemplateImmExpand,
	CRNDictationTemplateJoinDigit,
	CRNDictationTemplateJoinLeft,
	CRNDictationTemplateJoinRight,
	CRNDictationTemplateTagBegin,
	CRNDictationTemplateTagCount,
	CRNDictationTemplateTagEnd,
	CRNDictationTemplateType,
	CRNDictationTemplateFieldNumsel,
	CRNDictationTemplateFieldPosition,
	CRNDictationTemplateFieldType,
	CRNEngineAge,
	CRNEngineAPI,
	CRNEngineEngineFeatures,
	CRNEngineFeatures,
	CRNEngineGender,
	CRNEngineInterfaces,
	CRNEngineLanguageID,
	CRNEngineMaxWordsVocab,
	CRNEngineMaxWordsState,
	CRNEngineSequencing,
	CRNEngineVocabs,
	CRNEventBookMarkNum,
	CRNEventBookMarkOption,
	CRNEventBuffer,
	CRNEventByteOffset,
	CRNEventBytes,
	CRNEventChantCallback,
	CRNEventCurrentPhonemeID,
	CRNEventCurrentViseme,
	CRNEventDuration,
	CRNEventEnginePhoneme,
	CRNEventEOF,
	CRNEventFlags,
	CRNEventFlush,
	CRNEventHints,
	CRNEventID,
	CRNEventInterference,
	CRNEventIPAPhoneme,
	CRNEventIUnknownResult,
	CRNEventJawOpen,
	CRNEventLeft,
	CRNEventLength,
	CRNEventLevel,
	CRNEventLipTension,
	CRNEventMouthHeight,
	CRNEventMouthUpturn,
	CRNEventMouthWidth,
	CRNEventNextPhonemeID,
	CRNEventNextViseme,
	CRNEventNumberProperty,
	CRNEventNumberPropertyVal,
	CRNEventPosition,
	CRNEventProcessed,
	CRNEventProgress,
	CRNEventReason,
	CRNEventResourceID,
	CRNEventStringProperty,
	CRNEventTeethLowerVisible,
	CRNEventTeethUpperVisible,
	CRNEventTimeStamp,
	CRNEventTimeStampBegin,
	CRNEventTimeStampEnd,
	CRNEventTonguePosn,
	CRNEventTraining,
	CRNWordConfidenceActual,
	CRNWordConfidenceEngine,
	CRNWordConfidenceRequired,
	CRNWordDisplayAttributes,
	CRNWordPropertyID,
	CRNWordScore,
	CRNWordTag,
	CRNWordType,
	CRNWordVal
}

/// <summary>
/// Starts at 1 and follows the same prefix grouping as the number properties.
/// </summary>
public enum ChantResourceStringProperty
{
	CRSAlternateAnnotatedPhrase = 1,
	CRSAlternateCommand,
	CRSAlternatePhonemes,
	CRSAlternatePhrase,
	CRSAlternateText,
	CRSAlternateWordDisplayText,
	CRSAlternateWordLexicalText,
	CRSAlternateWordPhoneme,
	CRSAlternateWordPropertyName,
	CRSAlternateWordValStr,
	CRSDictationMacroDescription,
	CRSDictationMacroDomain,
	CRSDictationMacroName,
	CRSDictationMacroText,
	CRSDictationTemplateDescription,
	CRSDictationTemplateDomain,
	CRSDictationTemplateName,
	CRSDictationTemplateText,
	CRSDictationTemplateFieldDefaultText,
	CRSDictationTemplateFieldPrompt,
	CRSDictationTemplateFieldSelWords,
	CRSDictationTopic,
	CRSDictationTopicDescription,
	CRSDomain,
	CRSDomainAlphabet,
	CRSDomainDescription,
	CRSDomainLanguage,
	CRSEngine,
	CRSEngineDialect,
	CRSEngineID,
	CRSEngineMfgName,
	CRSEngineProductName,
	CRSEngineSpeaker,
	CRSEngineStyle,
	CRSEventAnnotatedPhrase,
	CRSEventBookMarkString,
	CRSEventCommand,
	CRSEventCurrentPhoneme,
	CRSEventFile,
	CRSEventNextPhoneme,
	CRSEventPhonemes,
	CRSEventPhrase,
	CRSEventStringPropertyVal,
	CRSEventText,
	CRSSpeaker,
	CRSSpeakerDescription,
	CRSSpeakerEnrollDescription,
	CRSSpeakerEnrollID,
	CRSSpeakerEnrollLanguage,
	CRSWordDisplayText,
	CRSWordLexicalText,
	CRSWordPhoneme,
	CRSWordPropertyName,
	CRSWordValStr
}

/// <summary>
/// Starts at 1, so 0 names no resource.
/// </summary>
public enum ChantSpeechResource
{
	CSRAlternate = 1,
	CSRAlternateWord,
	CSRAppFramework,
	CSRAppLexicon,
	CSRComboBox,
	CSRCommand,
	CSRCommandVocab,
	CSRDgnDictCustom,
	CSRDgnDictEdit,
	CSRDictationMacro,
	CSRDictationSession,
	CSRDictationTemplate,
	CSRDictationTemplateField,
	CSRDictationTopic,
	CSRDictationVocab,
	CSRDomain,
	CSREdit,
	CSREngine,
	CSREvent,
	CSRGrammarVocab,
	CSRIAudio,
	CSRIAudioFile,
	CSRIAudioMM,
	CSRIAudioSourceSusp,
	CSRISpRecoContext,
	CSRISpRecognizer,
	CSRISpVoice,
	CSRISRCentral,
	CSRITTSCentral,
	CSRIVoiceCmd,
	CSRIVoiceText,
	CSRListBox,
	CSRMenu,
	CSRMessageBox,
	CSRNativeGrammarVocab,
	CSRProfile,
	CSRRetainedEvent,
	CSRSpeaker,
	CSRSpeakerEnrollment,
	CSRSystemMenu,
	CSRURL,
	CSRUserLexicon,
	CSRVocabList,
	CSRVocabPhrase,
	CSRVocabRule,
	CSRWindow,
	CSRWord
}
}
