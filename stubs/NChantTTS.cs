// Stand-in for the speech engine's synthesiser COM object, which cannot run under Mono. It hands
// synthesis on to espeak-ng.
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace NSpeechKitLib
{
public class NChantTTS : ChantEngine
{
	private _INChantTTSEvents_EventProvider m_EventProvider;

	public NChantTTS()
	{
		m_EventProvider = new _INChantTTSEvents_EventProvider(this);
	}

	public event _INChantTTSEvents_ClientHasEventEventHandler ClientHasEvent
	{
		add { m_EventProvider.add_ClientHasEvent(value); }
		remove { m_EventProvider.remove_ClientHasEvent(value); }
	}

	protected override void OnHasEvent()
	{
		foreach(_INChantTTSEvents sink in Sinks())
		{
			sink.ClientHasEvent();
		}
	}

	/// <summary>
	/// Speaks text, a text file or a text buffer, to a WAV file when a file result is asked for and
	/// to the sound device otherwise, whose failure is ignored. It makes a started event, one event
	/// for each word and a done event.
	/// </summary>
	public void StartPlayback(object oPlayback, int nPlaybackSize, ChantPlaybackObject eChantPlaybackObject, ChantAudioFormat eChantAudioFormat,
		string sPlaybackResult, ChantPlaybackResult eChantPlaybackResult, ChantAudioFormat eChantAudioFormatPlaybackResult, ChantPlaybackStyle eChantPlaybackStyle)
	{
		string sText = "";
		if(oPlayback is byte[])
		{
			if(eChantAudioFormat == ChantAudioFormat.CAFText)
			{
				sText = Encoding.UTF8.GetString((byte[])oPlayback, 0, nPlaybackSize);
			}
		}
		else if(eChantPlaybackObject == ChantPlaybackObject.CPOFile)
		{
			sText = File.ReadAllText((string)oPlayback);
		}
		else
		{
			sText = (string)oPlayback;
		}
		ChantEvent chantEvent = new ChantEvent();
		chantEvent.Callback = ChantCallback.CCTTSStarted;
		chantEvent.Text = sText;
		AddEvent(chantEvent);
		if(sPlaybackResult != null && (eChantPlaybackResult == ChantPlaybackResult.CPRFile || eChantPlaybackResult == ChantPlaybackResult.CPRFileNew))
		{
			Espeak("-w \"" + sPlaybackResult + "\"", sText);
		}
		else
		{
			Espeak("", sText);
		}
		foreach(Match word in Words(sText))
		{
			chantEvent = new ChantEvent();
			chantEvent.Callback = ChantCallback.CCTTSWordPosition;
			chantEvent.Text = word.Value;
			chantEvent.Position = word.Index;
			chantEvent.Length = word.Length;
			AddEvent(chantEvent);
		}
		chantEvent = new ChantEvent();
		chantEvent.Callback = ChantCallback.CCTTSDone;
		chantEvent.Text = sText;
		chantEvent.File = sPlaybackResult ?? "";
		AddEvent(chantEvent);
	}

	public object GetChantTTS()
	{
		return this;
	}

	public void RemoveResource(ChantSpeechResource eChantSpeechResource, int nResourceID)
	{
		Remove(nResourceID, null);
	}

	public int GetResourceCount(ChantSpeechResource eChantSpeechResource, int nIndex)
	{
		return ResourceCount(eChantSpeechResource, nIndex, 0);
	}

	public int GetResourceNumberProperty(ChantResourceNumberProperty eChantResourceNumberProperty, int nIndex1, int nIndex2)
	{
		return NumberOf(eChantResourceNumberProperty, nIndex1, nIndex2, 0);
	}

	public ulong GetResourceLargeNumberProperty(ChantResourceNumberProperty eChantResourceNumberProperty, int nIndex1, int nIndex2)
	{
		return LargeNumberOf(eChantResourceNumberProperty, nIndex1, nIndex2, 0);
	}

	public byte[] GetResourceByteArrayProperty(ChantResourceNumberProperty eChantResourceNumberProperty, int nIndex1, int nIndex2)
	{
		return BytesOf(eChantResourceNumberProperty, nIndex1, nIndex2, 0);
	}

	public string GetResourceStringProperty(ChantResourceStringProperty eChantResourceStringProperty, int nIndex1, int nIndex2)
	{
		return StringOf(eChantResourceStringProperty, nIndex1, nIndex2, 0);
	}

	public void ShowDialog(ChantDialog eChantDialog, int hWnd, string sTitle)
	{
		Print("ShowDialog", eChantDialog, hWnd, sTitle);
	}

	public void SetMuteOn(bool bMuteOn)
	{
		Print("SetMuteOn", bMuteOn);
	}

	public void PausePlayback()
	{
		Print("PausePlayback");
	}

	public void ResumePlayback()
	{
		Print("ResumePlayback");
	}

	public void StopPlayback()
	{
		Print("StopPlayback");
	}
}
}
