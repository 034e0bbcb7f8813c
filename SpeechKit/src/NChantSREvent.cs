/*
 * Wraps one recognition event, identified by an integer ID, as a set of read-only properties that
 * query the shared NChantSR object on every access. Each getter picks a typed reader by result
 * type: GetResourceNumberProperty for int values, GetResourceLargeNumberProperty for UInt64
 * counters and timestamps, GetResourceByteArrayProperty for the raw buffer, and
 * GetResourceStringProperty for text. Every getter passes the stored event ID and two zero
 * arguments. The event ID also scopes the helper methods at the end, which count resources
 * attached to the event and build alternate and word wrappers that share the same NChantSR
 * instance.
 */
using System;

using NSpeechKitLib;

namespace SpeechKit
{
	public class NChantSREvent
	{
		/// <summary>
		/// m_nEventID - ID pro event
		/// </summary>
		int m_nEventID;
		/// <summary>
		/// Objekt NChantSR 
		/// </summary>
		NChantSR m_nChantSR;

		/// <summary>
		/// Inicializuje objekt NChantSREvent
		/// </summary>
		public NChantSREvent(NChantSR nChantSR,int nEventID)
		{
			// Neither argument is validated, so a null nChantSR only fails, with a
			// NullReferenceException, when a property or helper method is first used.
			m_nEventID = nEventID;
			m_nChantSR = nChantSR;

		}

		/// <summary>
		/// Destruktor
		/// </summary>
		~NChantSREvent()
		{
			// Called by the garbage collector at finalization; it only clears the fields and
			// leaves NChantSR untouched.
			m_nEventID = 0;
			m_nChantSR = null;
		}

        public int BookMarkNum
        {
            get { return this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventBookMarkNum, m_nEventID, 0, 0); }
        }
        public  int BookMarkOption
        {
            get { return this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventBookMarkOption, m_nEventID, 0, 0); }       
        }
        public byte[] Buffer
        {
            // The byte array is fetched with a ChantResourceNumberProperty key, not a string key,
            // and each read makes a new call, so callers that need a stable array should keep the
            // one returned.
            get { return this.m_nChantSR.GetResourceByteArrayProperty(ChantResourceNumberProperty.CRNEventBuffer, m_nEventID, 0, 0); }       
        }
        public int Bytes
        {
            get { return this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventBytes, m_nEventID, 0, 0); }       
        }
        public ChantCallback ChantCallback
        {
            // The raw int is cast straight to the ChantCallback enum, and C# does not check enum
            // casts, so a number with no matching member still comes back as a ChantCallback
            // value.
            get { return (ChantCallback)this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventChantCallback, m_nEventID, 0, 0); }       
        }
        public bool getEOF
        {
            // Maps the stored number to bool: 0 gives false, and any other value, for example 1 or
            // -1, gives true.
            get { return (this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventEOF, m_nEventID, 0, 0)==0 ? false : true); }       
        }
        public int Flags
        {
            get { return this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventFlags, m_nEventID, 0, 0); }       
        }
        public int ID
        {
            get { return this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventID, m_nEventID, 0, 0); }       
        }
        public int Interference
        {
            get { return this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventInterference, m_nEventID, 0, 0); }
        }
        public  UInt64 Left
        {
            // Left, Processed and both timestamps use the large-number reader and return UInt64,
            // so values beyond int range are not narrowed by this wrapper.
            get { return this.m_nChantSR.GetResourceLargeNumberProperty(ChantResourceNumberProperty.CRNEventLeft, m_nEventID, 0, 0); }       
        }
        public int Level
        {
            get { return this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventLevel, m_nEventID, 0, 0); }       
        }
        public int NumberProperty
        {
            // NumberProperty and NumberPropertyVal use separate keys, so they are two independent
            // values fetched in two separate calls.
            get { return this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventNumberProperty, m_nEventID, 0, 0); }       
        }
        public int NumberPropertyVal
        {
            get { return this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventNumberPropertyVal, m_nEventID, 0, 0); }       
        }
        public  UInt64 Processed
        {
            get { return this.m_nChantSR.GetResourceLargeNumberProperty(ChantResourceNumberProperty.CRNEventProcessed, m_nEventID, 0, 0); }       
        }
        
        public int Progress
        {
            get { return this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventProgress, m_nEventID, 0, 0); }       
        }
        public int Reason
        {
            get { return this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventReason, m_nEventID, 0, 0); }       
        }        
        public int ResourceID
        {
            get { return this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventResourceID, m_nEventID, 0, 0); }       
        }      
        public int StringProperty
        {
            // Despite its name this returns an int from the number reader; the matching text is
            // exposed by StringPropertyVal.
            get { return this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventStringProperty, m_nEventID, 0, 0); }       
        }      
        public UInt64 TimeStampBegin
        {
            get { return this.m_nChantSR.GetResourceLargeNumberProperty(ChantResourceNumberProperty.CRNEventTimeStampBegin, m_nEventID, 0, 0); }       
        }      
        public UInt64 TimeStampEnd
        {
            get { return this.m_nChantSR.GetResourceLargeNumberProperty(ChantResourceNumberProperty.CRNEventTimeStampEnd, m_nEventID, 0, 0); }       
        }      
        public int Training
        {
            get { return this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventTraining, m_nEventID, 0, 0); }           
        }      
        public int IUnknownResult
        {
            get { return this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventIUnknownResult, m_nEventID, 0, 0); }       
        }
        /// <summary>
        /// PARAMETR STRING !!!!!!
        /// </summary>
        public string AnnotatedPhrase
        {
            // From here on, text values come from GetResourceStringProperty with
            // ChantResourceStringProperty keys.
            get { return this.m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSEventAnnotatedPhrase, m_nEventID, 0, 0); }       
        }
        public string Command
        {
            get { return this.m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSEventCommand, m_nEventID, 0, 0); }       
        }
        public string File
        {
            get { return this.m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSEventFile, m_nEventID, 0, 0); }       
        }
        public string Phrase
        {
            get { return this.m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSEventPhrase, m_nEventID, 0, 0); }       
        }
        public string Phonemes
        {
            get { return this.m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSEventPhonemes, m_nEventID, 0, 0); }       
        }
        public string StringPropertyVal
        {
            get { return this.m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSEventStringPropertyVal, m_nEventID, 0, 0); }       
        }
        public string Text
        {
            get { return this.m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSEventText, m_nEventID, 0, 0); }       
        }
        

        public int GetResourceCount(ChantSpeechResource eChantSpeechResource)
        {
            // Unlike the property getters, this passes the event ID with a single trailing zero,
            // counting resources of the requested kind under this event's ID.
            return m_nChantSR.GetResourceCount(eChantSpeechResource,m_nEventID,0);
        }
        public NChantAlternate GetChantAlternate(int nAlternateID)
        {
            // Builds a new wrapper on every call instead of returning a cached one; nAlternateID
            // is passed through unchecked, together with this event's ID and NChantSR.
            return new NChantAlternate(this.m_nChantSR, m_nEventID, nAlternateID);
        }

        public NChantWord GetChantWord(int nWordID)
        {
            // Follows the same pattern as GetChantAlternate, with nWordID and a fixed 0 as the
            // fourth constructor argument.
            return new NChantWord(this.m_nChantSR, m_nEventID, nWordID, 0);
        }
	}// class
} // namespace
