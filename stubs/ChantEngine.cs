// Stand-in: the part that the speech engine's COM objects NChantSR and NChantTTS share. The real
// engine is a COM server, and Mono has no COM. This keeps resources, properties, callbacks and
// events in memory, and is the connection point the interop's event providers advise their sinks
// on. Device and engine-window calls only print one line naming the call and its arguments.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace NSpeechKitLib
{
public abstract class ChantEngine : UCOMIConnectionPointContainer, UCOMIConnectionPoint
{
	/// <summary>
	/// A resource the caller defined. A grammar vocabulary also holds its grammar and the names of
	/// the rules switched off.
	/// </summary>
	protected class ChantResource
	{
		public ChantSpeechResource Type;
		public string Descriptor = "";
		public bool Enabled;
		public List<string> Items = new List<string>();
		public XElement Grammar;
		public List<string> RulesOff = new List<string>();
	}

	/// <summary>
	/// An event the engine made; its ID is its place in m_Events, counted from 1.
	/// </summary>
	protected class ChantEvent
	{
		public ChantCallback Callback;
		public string Text = "";
		public string File = "";
		public int ResourceID;
		public int Position;
		public int Length;
		public long TimeStampBegin = DateTime.Now.Ticks;
		public long TimeStampEnd;
	}

	private SortedDictionary<int, ChantResource> m_Resources = new SortedDictionary<int, ChantResource>();
	private List<ChantEvent> m_Events = new List<ChantEvent>();
	private Dictionary<int, object> m_Sinks = new Dictionary<int, object>();
	private Dictionary<ChantNumberProperty, int> m_NumberProperties = new Dictionary<ChantNumberProperty, int>();
	private Dictionary<ChantStringProperty, string> m_StringProperties = new Dictionary<ChantStringProperty, string>();
	private HashSet<ChantCallback> m_Callbacks = new HashSet<ChantCallback>();
	private int m_nLastResourceID;
	private int m_nLastCookie;

	/// <summary>
	/// Raises ClientHasEvent on every advised sink.
	/// </summary>
	protected abstract void OnHasEvent();

	protected void Print(string sCall, params object[] args)
	{
		Console.WriteLine(sCall + "(" + string.Join(", ", args) + ")");
	}

	/// <summary>
	/// An unknown ID gives an empty resource that nothing keeps, so reads find nothing and writes
	/// are lost.
	/// </summary>
	protected ChantResource Resource(int nResourceID)
	{
		ChantResource resource;
		return m_Resources.TryGetValue(nResourceID, out resource) ? resource : new ChantResource();
	}

	protected IEnumerable<KeyValuePair<int, ChantResource>> Resources()
	{
		return m_Resources;
	}

	protected ChantEvent Event(int nEventID)
	{
		return (nEventID > 0 && nEventID <= m_Events.Count) ? m_Events[nEventID - 1] : new ChantEvent();
	}

	protected void AddEvent(ChantEvent chantEvent)
	{
		chantEvent.TimeStampEnd = DateTime.Now.Ticks;
		m_Events.Add(chantEvent);
		if(m_Callbacks.Contains(chantEvent.Callback))
		{
			OnHasEvent();
		}
	}

	protected IEnumerable Sinks()
	{
		return new ArrayList(m_Sinks.Values);
	}

	protected static MatchCollection Words(string sText)
	{
		return Regex.Matches(sText, @"\S+");
	}

	/// <summary>
	/// Runs espeak-ng on the text and returns what it printed.
	/// </summary>
	protected static string Espeak(string sArguments, string sText)
	{
		ProcessStartInfo startInfo = new ProcessStartInfo("espeak-ng", sArguments + " --stdin");
		startInfo.UseShellExecute = false;
		startInfo.RedirectStandardInput = true;
		startInfo.RedirectStandardOutput = true;
		using(Process process = Process.Start(startInfo))
		{
			process.StandardInput.Write(sText);
			process.StandardInput.Close();
			string sOutput = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			return sOutput.Trim();
		}
	}

	public int DefineResource(ChantSpeechResource eChantSpeechResource, string sDescriptor, ChantResourceFunction eChantResourceFunction,
		int pIUnknownControl, int pIUnknownForm, int nOption, int nResourceID)
	{
		ChantResource resource = new ChantResource();
		resource.Type = eChantSpeechResource;
		resource.Descriptor = sDescriptor;
		// A grammar vocabulary is read from the file NChantGrammarElement.Save wrote.
		if(eChantSpeechResource == ChantSpeechResource.CSRGrammarVocab)
		{
			resource.Grammar = XElement.Load(sDescriptor);
		}
		m_Resources[++m_nLastResourceID] = resource;
		return m_nLastResourceID;
	}

	public void AddResource(ChantSpeechResource eChantSpeechResource, int nResourceID, string sResource)
	{
		Resource(nResourceID).Items.Add(sResource);
	}

	/// <summary>
	/// Takes the string out of the resource's items; an empty string or none drops the resource.
	/// </summary>
	protected void Remove(int nResourceID, string sResource)
	{
		if(string.IsNullOrEmpty(sResource))
		{
			m_Resources.Remove(nResourceID);
		}
		else
		{
			Resource(nResourceID).Items.Remove(sResource);
		}
	}

	public void EnableResource(ChantSpeechResource eChantSpeechResource, int nResourceID)
	{
		Resource(nResourceID).Enabled = true;
	}

	public void DisableResource(ChantSpeechResource eChantSpeechResource, int nResourceID)
	{
		Resource(nResourceID).Enabled = false;
	}

	public bool IsResourceEnabled(ChantSpeechResource eChantSpeechResource, int nResourceID)
	{
		return Resource(nResourceID).Enabled;
	}

	public void EnableResourceExclusive(ChantSpeechResource eChantSpeechResource, int nResourceID)
	{
		ChantResource exclusive = Resource(nResourceID);
		foreach(ChantResource resource in m_Resources.Values)
		{
			resource.Enabled = resource == exclusive || (resource.Enabled && resource.Type != exclusive.Type);
		}
	}

	public int RetainResource(ChantSpeechResource eChantSpeechResource, int nResourceID)
	{
		return m_Resources.ContainsKey(nResourceID) ? nResourceID : 0;
	}

	public void ExportResource(ChantSpeechResource eChantSpeechResource, string sFileName, string sName, string sDescription, int nOptions)
	{
		foreach(ChantResource resource in m_Resources.Values)
		{
			if(resource.Type == eChantSpeechResource && resource.Descriptor == sName)
			{
				File.WriteAllLines(sFileName, resource.Items.ToArray());
				return;
			}
		}
	}

	public void ImportResource(ChantSpeechResource eChantSpeechResource, string sFileName, string sName)
	{
		ChantResource resource = Resource(DefineResource(eChantSpeechResource, sName, ChantResourceFunction.CRFNone, 0, 0, 0, 0));
		resource.Items.AddRange(File.ReadAllLines(sFileName));
	}

	public void InvokeResource(ChantSpeechResource eChantSpeechResource, int nResourceID)
	{
		Print("InvokeResource", eChantSpeechResource, nResourceID);
	}

	/// <summary>
	/// With 0 as first index this counts the resources of that type; with an ID, that resource's
	/// items. Events count themselves, and an event's words are the words of its text.
	/// </summary>
	protected int ResourceCount(ChantSpeechResource eChantSpeechResource, int nIndex1, int nIndex2)
	{
		switch(eChantSpeechResource)
		{
			case ChantSpeechResource.CSREngine:
				return 1;
			case ChantSpeechResource.CSREvent:
				return m_Events.Count;
			case ChantSpeechResource.CSRAlternate:
				return m_Events.IndexOf(Event(nIndex1)) >= 0 ? 1 : 0;
			case ChantSpeechResource.CSRWord:
			case ChantSpeechResource.CSRAlternateWord:
				return Words(Event(nIndex1).Text).Count;
		}
		if(nIndex1 > 0)
		{
			return Resource(nIndex1).Items.Count;
		}
		int nCount = 0;
		foreach(ChantResource resource in m_Resources.Values)
		{
			if(resource.Type == eChantSpeechResource)
			{
				nCount++;
			}
		}
		return nCount;
	}

	protected int NumberOf(ChantResourceNumberProperty eChantResourceNumberProperty, int nIndex1, int nIndex2, int nIndex3)
	{
		ChantEvent chantEvent = Event(nIndex1);
		switch(eChantResourceNumberProperty)
		{
			case ChantResourceNumberProperty.CRNEventChantCallback:
				return (int)chantEvent.Callback;
			case ChantResourceNumberProperty.CRNEventResourceID:
				return chantEvent.ResourceID;
			case ChantResourceNumberProperty.CRNEventID:
				return m_Events.IndexOf(chantEvent) + 1;
			case ChantResourceNumberProperty.CRNEventPosition:
				return chantEvent.Position;
			case ChantResourceNumberProperty.CRNEventLength:
				return chantEvent.Length;
		}
		return 0;
	}

	protected ulong LargeNumberOf(ChantResourceNumberProperty eChantResourceNumberProperty, int nIndex1, int nIndex2, int nIndex3)
	{
		switch(eChantResourceNumberProperty)
		{
			case ChantResourceNumberProperty.CRNEventTimeStampBegin:
				return (ulong)Event(nIndex1).TimeStampBegin;
			case ChantResourceNumberProperty.CRNEventTimeStampEnd:
				return (ulong)Event(nIndex1).TimeStampEnd;
		}
		return 0;
	}

	protected byte[] BytesOf(ChantResourceNumberProperty eChantResourceNumberProperty, int nIndex1, int nIndex2, int nIndex3)
	{
		if(eChantResourceNumberProperty == ChantResourceNumberProperty.CRNEventBuffer)
		{
			return Encoding.UTF8.GetBytes(Event(nIndex1).Text);
		}
		return new byte[0];
	}

	/// <summary>
	/// Engine strings name this stand-in; event and alternate strings give the event's text, word
	/// strings one of its words. Any other string is a resource's descriptor, or with a second
	/// index that item of the resource.
	/// </summary>
	protected string StringOf(ChantResourceStringProperty eChantResourceStringProperty, int nIndex1, int nIndex2, int nIndex3)
	{
		ChantEvent chantEvent = Event(nIndex1);
		switch(eChantResourceStringProperty)
		{
			case ChantResourceStringProperty.CRSEventFile:
				return chantEvent.File;
			case ChantResourceStringProperty.CRSWordDisplayText:
			case ChantResourceStringProperty.CRSWordLexicalText:
				return Word(chantEvent, nIndex2);
			case ChantResourceStringProperty.CRSAlternateWordDisplayText:
			case ChantResourceStringProperty.CRSAlternateWordLexicalText:
				return Word(chantEvent, nIndex3);
		}
		if(eChantResourceStringProperty >= ChantResourceStringProperty.CRSEngine && eChantResourceStringProperty <= ChantResourceStringProperty.CRSEngineStyle)
		{
			return GetType().FullName;
		}
		if((eChantResourceStringProperty >= ChantResourceStringProperty.CRSEventAnnotatedPhrase && eChantResourceStringProperty <= ChantResourceStringProperty.CRSEventText)
			|| eChantResourceStringProperty <= ChantResourceStringProperty.CRSAlternateText)
		{
			return chantEvent.Text;
		}
		if(eChantResourceStringProperty <= ChantResourceStringProperty.CRSAlternateWordValStr || eChantResourceStringProperty >= ChantResourceStringProperty.CRSWordDisplayText)
		{
			return "";
		}
		ChantResource resource = Resource(nIndex1);
		if(nIndex2 == 0)
		{
			return resource.Descriptor;
		}
		return (nIndex2 <= resource.Items.Count) ? resource.Items[nIndex2 - 1] : "";
	}

	private string Word(ChantEvent chantEvent, int nWordID)
	{
		MatchCollection words = Words(chantEvent.Text);
		return (nWordID > 0 && nWordID <= words.Count) ? words[nWordID - 1].Value : "";
	}

	public int GetNumberProperty(ChantNumberProperty eChantNumberProperty)
	{
		int nVal;
		m_NumberProperties.TryGetValue(eChantNumberProperty, out nVal);
		return nVal;
	}

	public void SetNumberProperty(ChantNumberProperty eChantNumberProperty, int nVal)
	{
		m_NumberProperties[eChantNumberProperty] = nVal;
	}

	public string GetStringProperty(ChantStringProperty eChantStringProperty)
	{
		string sVal;
		return m_StringProperties.TryGetValue(eChantStringProperty, out sVal) ? sVal : "";
	}

	public void SetStringProperty(ChantStringProperty eChantStringProperty, string sVal)
	{
		m_StringProperties[eChantStringProperty] = sVal;
	}

	public void RegisterCallback(ChantCallback eChantCallback)
	{
		m_Callbacks.Add(eChantCallback);
	}

	public void UnregisterCallback(ChantCallback eChantCallback)
	{
		m_Callbacks.Remove(eChantCallback);
	}

	/// <summary>
	/// CENChantAudioFormat names ChantAudioFormat, and so on. An enumeration this library does not
	/// declare has no members.
	/// </summary>
	public bool IsSupported(ChantEnumeration eChantEnumeration, int nConstant)
	{
		Type type = Type.GetType("NSpeechKitLib." + eChantEnumeration.ToString().Substring(3));
		return type != null && Enum.IsDefined(type, nConstant);
	}

	public void AnswerCall(IntPtr pIUnknownCall)
	{
		Print("AnswerCall", pIUnknownCall);
	}

	public void DisconnectCall(IntPtr pIUnknownCall)
	{
		Print("DisconnectCall", pIUnknownCall);
	}

	public void PostVirtualKeyEvent(int nVKey, int nAVKey)
	{
		Print("PostVirtualKeyEvent", nVKey, nAVKey);
	}

	public void PostVirtualMouseEvent(ChantResourceFunction eChantResourceFunction, int nx, int ny, int nOption)
	{
		Print("PostVirtualMouseEvent", eChantResourceFunction, nx, ny, nOption);
	}

	/// <summary>
	/// The engine is its own connection point, whatever interface is asked for.
	/// </summary>
	public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
	{
		ppCP = this;
	}

	public void Advise(object pUnkSink, out int pdwCookie)
	{
		pdwCookie = ++m_nLastCookie;
		m_Sinks[pdwCookie] = pUnkSink;
	}

	public void Unadvise(int dwCookie)
	{
		m_Sinks.Remove(dwCookie);
	}

	public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum)
	{
		throw new NotSupportedException();
	}

	public void GetConnectionInterface(out Guid pIID)
	{
		throw new NotSupportedException();
	}

	public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC)
	{
		throw new NotSupportedException();
	}

	public void EnumConnections(out UCOMIEnumConnections ppEnum)
	{
		throw new NotSupportedException();
	}
}
}
