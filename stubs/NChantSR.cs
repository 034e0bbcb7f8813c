// Stand-in for the speech engine's recogniser COM object, which cannot run under Mono. It hears
// text: each line of a recording is one utterance, matched against the enabled vocabularies.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace NSpeechKitLib
{
public class NChantSR : ChantEngine
{
	private _INChantSREvents_EventProvider m_EventProvider;

	public NChantSR()
	{
		m_EventProvider = new _INChantSREvents_EventProvider(this);
	}

	public event _INChantSREvents_ClientCommandTableEventEventHandler ClientCommandTableEvent
	{
		add { m_EventProvider.add_ClientCommandTableEvent(value); }
		remove { m_EventProvider.remove_ClientCommandTableEvent(value); }
	}

	public event _INChantSREvents_ClientFocusControlEventEventHandler ClientFocusControlEvent
	{
		add { m_EventProvider.add_ClientFocusControlEvent(value); }
		remove { m_EventProvider.remove_ClientFocusControlEvent(value); }
	}

	public event _INChantSREvents_ClientHasEventEventHandler ClientHasEvent
	{
		add { m_EventProvider.add_ClientHasEvent(value); }
		remove { m_EventProvider.remove_ClientHasEvent(value); }
	}

	protected override void OnHasEvent()
	{
		foreach(_INChantSREvents sink in Sinks())
		{
			sink.ClientHasEvent();
		}
	}

	/// <summary>
	/// A file or a buffer is heard line by line; the microphone hears nothing here. With a result
	/// file the heard lines are written to it. A synchronous recording is heard before this returns;
	/// an asynchronous one on the engine's own thread, at a speaker's pace, so that what one
	/// utterance sets off is done before the next is heard.
	/// </summary>
	public void StartRecording(object oRecording, int nRecordingSize, ChantRecordingObject eChantRecordingObject, ChantAudioFormat eChantAudioFormat,
		string sRecordingResult, ChantRecordingResult eChantRecordingResult, ChantAudioFormat eChantAudioFormatRecordingResult, ChantRecordingStyle eChantRecordingStyle)
	{
		string sText;
		if(eChantRecordingObject == ChantRecordingObject.CROFile)
		{
			sText = File.ReadAllText((string)oRecording);
		}
		else if(eChantRecordingObject == ChantRecordingObject.CROBuffer)
		{
			sText = Encoding.UTF8.GetString((byte[])oRecording, 0, nRecordingSize);
		}
		else
		{
			Print("StartRecording", eChantRecordingObject, sRecordingResult);
			return;
		}
		string[] asLines = sText.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
		if(sRecordingResult != null && (eChantRecordingResult == ChantRecordingResult.CRRFile || eChantRecordingResult == ChantRecordingResult.CRRText))
		{
			File.WriteAllLines(sRecordingResult, asLines);
		}
		string sFile = oRecording as string ?? "";
		if(eChantRecordingStyle == ChantRecordingStyle.CRSSynchronous)
		{
			foreach(string sLine in asLines)
			{
				Hear(sLine.Trim(), sFile);
			}
			return;
		}
		new Thread(delegate()
		{
			foreach(string sLine in asLines)
			{
				Hear(sLine.Trim(), sFile);
				Thread.Sleep(200);
			}
		}).Start();
	}

	/// <summary>
	/// The first enabled command or grammar vocabulary holding the utterance, in any case, makes it
	/// a command; otherwise an enabled dictation vocabulary takes it as a phrase; otherwise it is a
	/// false recognition.
	/// </summary>
	private void Hear(string sUtterance, string sFile)
	{
		ChantEvent chantEvent = new ChantEvent();
		chantEvent.Callback = ChantCallback.CCSRFalseRecognition;
		chantEvent.Text = sUtterance;
		chantEvent.File = sFile;
		foreach(KeyValuePair<int, ChantResource> pair in Resources())
		{
			if(!pair.Value.Enabled)
			{
				continue;
			}
			string sPhrase = Phrases(pair.Value).Find(s => string.Equals(s, sUtterance, StringComparison.OrdinalIgnoreCase));
			if(sPhrase != null)
			{
				chantEvent.Callback = ChantCallback.CCSRHasCommand;
				chantEvent.Text = sPhrase;
				chantEvent.ResourceID = pair.Key;
				break;
			}
			if(pair.Value.Type == ChantSpeechResource.CSRDictationVocab && chantEvent.ResourceID == 0)
			{
				chantEvent.Callback = ChantCallback.CCSRHasPhrase;
				chantEvent.ResourceID = pair.Key;
			}
		}
		foreach(_INChantSREvents sink in Sinks())
		{
			if(chantEvent.Callback == ChantCallback.CCSRHasCommand)
			{
				sink.ClientCommandTableEvent(chantEvent.Text, chantEvent.ResourceID);
			}
			else if(chantEvent.Callback == ChantCallback.CCSRHasPhrase)
			{
				sink.ClientFocusControlEvent(chantEvent.Text, chantEvent.ResourceID);
			}
		}
		AddEvent(chantEvent);
	}

	/// <summary>
	/// A command vocabulary's phrases are its items; a grammar's are the PHRASE texts under its
	/// enabled rules.
	/// </summary>
	private List<string> Phrases(ChantResource resource)
	{
		List<string> asPhrases = new List<string>();
		if(resource.Type == ChantSpeechResource.CSRCommandVocab)
		{
			asPhrases.AddRange(resource.Items);
		}
		else if(resource.Type == ChantSpeechResource.CSRGrammarVocab)
		{
			foreach(XElement rule in resource.Grammar.DescendantsAndSelf("RULE"))
			{
				if(!resource.RulesOff.Contains((string)rule.Attribute("NAME")))
				{
					foreach(XElement phrase in rule.Descendants("PHRASE"))
					{
						asPhrases.Add(phrase.Value);
					}
				}
			}
		}
		return asPhrases;
	}

	public void EnableRule(string sRule, int nResourceID)
	{
		Resource(nResourceID).RulesOff.Remove(sRule);
	}

	public void DisableRule(string sRule, int nResourceID)
	{
		Resource(nResourceID).RulesOff.Add(sRule);
	}

	public void CorrectWords(int nResourceID, int nAlternate, string sCorrectWords, int nOptions)
	{
		Event(nResourceID).Text = sCorrectWords;
	}

	public ChantSpeechResource GetVocabType(int nResourceID)
	{
		return Resource(nResourceID).Type;
	}

	public NChantGrammarElement CreateGrammarElement(ChantGrammarElement eChantGrammarElement, string sContent)
	{
		return new NChantGrammarElement(eChantGrammarElement, sContent);
	}

	public string GeneratePhonemes(string sWord, int LangID, int nPartOfSpeech)
	{
		return Espeak("-q -x", sWord);
	}

	public object GetChantSR()
	{
		return this;
	}

	public void RemoveResource(ChantSpeechResource eChantSpeechResource, int nResourceID, string sResource)
	{
		Remove(nResourceID, sResource);
	}

	public int GetResourceCount(ChantSpeechResource eChantSpeechResource, int nIndex1, int nIndex2)
	{
		return ResourceCount(eChantSpeechResource, nIndex1, nIndex2);
	}

	public int GetResourceNumberProperty(ChantResourceNumberProperty eChantResourceNumberProperty, int nIndex1, int nIndex2, int nIndex3)
	{
		return NumberOf(eChantResourceNumberProperty, nIndex1, nIndex2, nIndex3);
	}

	public ulong GetResourceLargeNumberProperty(ChantResourceNumberProperty eChantResourceNumberProperty, int nIndex1, int nIndex2, int nIndex3)
	{
		return LargeNumberOf(eChantResourceNumberProperty, nIndex1, nIndex2, nIndex3);
	}

	public byte[] GetResourceByteArrayProperty(ChantResourceNumberProperty eChantResourceNumberProperty, int nIndex1, int nIndex2, int nIndex3)
	{
		return BytesOf(eChantResourceNumberProperty, nIndex1, nIndex2, nIndex3);
	}

	public string GetResourceStringProperty(ChantResourceStringProperty eChantResourceStringProperty, int nIndex1, int nIndex2, int nIndex3)
	{
		return StringOf(eChantResourceStringProperty, nIndex1, nIndex2, nIndex3);
	}

	public void ShowDialog(ChantDialog eChantDialog, int hWnd, string sTitle, string sOptions)
	{
		Print("ShowDialog", eChantDialog, hWnd, sTitle, sOptions);
	}

	public void PostMessage(int hWnd, int nMsg, int wParam, int lParam)
	{
		Print("PostMessage", hWnd, nMsg, wParam, lParam);
	}

	public void SetMicOn(bool bMicOn)
	{
		Print("SetMicOn", bMicOn);
	}

	public void PauseRecording()
	{
		Print("PauseRecording");
	}

	public void ResumeRecording()
	{
		Print("ResumeRecording");
	}

	public void StopRecording()
	{
		Print("StopRecording");
	}

	public void PlaybackWords(int nResourceID)
	{
		Print("PlaybackWords", nResourceID);
	}
}
}
