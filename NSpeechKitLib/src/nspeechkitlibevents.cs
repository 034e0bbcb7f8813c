using System;
using System.Runtime.InteropServices;

namespace NSpeechKitLib
{
public delegate void _INChantSREvents_ClientFocusControlEventEventHandler(string bstrResource, int lEvent);

public delegate void _INChantSREvents_ClientCommandTableEventEventHandler(string bstrVocab, int lEvent);

public delegate void _INChantSREvents_ClientHasEventEventHandler();

public delegate void _INChantTTSEvents_ClientHasEventEventHandler();

/// <summary>
/// The outgoing interface of the recogniser. The engine calls every advised sink through it.
/// </summary>
public interface _INChantSREvents
{
	void ClientFocusControlEvent(string bstrResource, int lEvent);

	void ClientCommandTableEvent(string bstrVocab, int lEvent);

	void ClientHasEvent();
}

/// <summary>
/// The outgoing interface of the synthesiser.
/// </summary>
public interface _INChantTTSEvents
{
	void ClientHasEvent();
}

/// <summary>
/// The events of the recogniser, as the add and remove methods the event provider declares.
/// </summary>
public interface _INChantSREvents_Event
{
	void add_ClientFocusControlEvent(_INChantSREvents_ClientFocusControlEventEventHandler handler);

	void remove_ClientFocusControlEvent(_INChantSREvents_ClientFocusControlEventEventHandler handler);

	void add_ClientCommandTableEvent(_INChantSREvents_ClientCommandTableEventEventHandler handler);

	void remove_ClientCommandTableEvent(_INChantSREvents_ClientCommandTableEventEventHandler handler);

	void add_ClientHasEvent(_INChantSREvents_ClientHasEventEventHandler handler);

	void remove_ClientHasEvent(_INChantSREvents_ClientHasEventEventHandler handler);
}

public interface _INChantTTSEvents_Event
{
	void add_ClientHasEvent(_INChantTTSEvents_ClientHasEventEventHandler handler);

	void remove_ClientHasEvent(_INChantTTSEvents_ClientHasEventEventHandler handler);
}

internal sealed partial class _INChantSREvents_EventProvider
{
	/// <summary>
	/// Unadvises every sink still held and lets the connection point go. Only a COM object is
	/// released; a managed connection point is simply dropped.
	/// </summary>
	public void Finalize()
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if(this.m_ConnectionPoint != null)
			{
				foreach(_INChantSREvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
				{
					this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
				}
				if(Marshal.IsComObject(this.m_ConnectionPoint))
				{
					Marshal.ReleaseComObject(this.m_ConnectionPoint);
				}
				this.m_ConnectionPoint = null;
				this.m_aEventSinkHelpers = null;
			}
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}
}

internal sealed partial class _INChantTTSEvents_EventProvider
{
	public void Finalize()
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if(this.m_ConnectionPoint != null)
			{
				foreach(_INChantTTSEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
				{
					this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
				}
				if(Marshal.IsComObject(this.m_ConnectionPoint))
				{
					Marshal.ReleaseComObject(this.m_ConnectionPoint);
				}
				this.m_ConnectionPoint = null;
				this.m_aEventSinkHelpers = null;
			}
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}
}

/// <summary>
/// The key of Get/SetStringProperty. No caller names a member of it.
/// </summary>
public enum ChantStringProperty
{
}
}
