using System;

using NSpeechKitLib;

namespace SpeechKit
{
    /// <summary>
    /// The ITTEvent Interface returns the notification information that comes from the TT Listener Interface.
    /// </summary>
    public class NChantTTSEvent
    {
        private int m_nEventID = 0;
        /// <summary>
        /// The event is identified only by this ID within the NChantTTS object. The wrapper keeps
        /// no copy of the event data, so reads depend on that object still holding the event.
        /// </summary>
        private NChantTTS m_nChantTTS = null;

        /// <summary>
        /// Constructor for the TTSEvent.
        /// </summary>
        /// <param name="nChantTTS">NChantTTS object.</param>
        /// <param name="nEventID">NChantTTSEvent ID.</param>
        public NChantTTSEvent(NChantTTS nChantTTS, int nEventID)
        {
            // The ID is not checked here. An invalid event ID surfaces only when a property is
            // read.
            m_nEventID = nEventID;
            m_nChantTTS = nChantTTS;
        }
 
        /// <summary>
        /// Destructor for the TTSEvent.
        /// </summary>
        ~NChantTTSEvent()
        {
            // The finalizer only clears the local fields. It does not free the event held by
            // NChantTTS.
            m_nEventID = 0;
            m_nChantTTS = null;
        }

        /// <summary>
        /// Returns the book mark number. This is a read-only property.
        /// </summary>
        public int BookMarkNum
        {
            get
            {
                return m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventBookMarkNum, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Gets the speech audio buffer containing synthesized speech output, in the native memory format,
        /// associated with a particular TTS notification message. This is a read-only property.
        /// Typical examples for using this would be for storing the
        /// audio data into a file or for playing back the audio another way than through the
        /// MediaKit&trade; IChantTSO Interface.
        /// </summary>
        public byte[] Buffer
        {
            get
            {
                // The byte array is fetched through a number-property key of the same enum as the
                // other event values. Each read issues a fresh call and returns whatever array
                // that call yields.
                return m_nChantTTS.GetResourceByteArrayProperty(ChantResourceNumberProperty.CRNEventBuffer, m_nEventID, 0);
            }
        }
 
        /// <summary>
        /// Returns the uninterpreted byte offset from the first byte of the input to the TTS Engine at the
        /// character currently being synthesized and spoken. This is a read-only property.
        /// </summary>
        public int ByteOffset
        {
            get
            {
                return m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventByteOffset, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns the number of bytes in the audio buffer. This is a read-only property.
        /// </summary>
        public int Bytes
        {
            get
            {
                return m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventBytes, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns the current callback message type. This is a read-only property.
        /// </summary>
        public ChantCallback ChantCallback
        {
            get
            {
                // The integer is cast to the enum without validation. A value with no named member
                // still comes through as a ChantCallback.
                return (ChantCallback)m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventChantCallback, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns the engine-independent numerical code for the current phoneme. This is a read-only 
        /// property.
        /// </summary>
        public short CurrentPhonemeID
        {
            get
            {
                // The cast to short keeps only the low 16 bits in the default unchecked context.
                // For example, 70000 would come through as 4464.
                return (short)m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventCurrentPhonemeID, m_nEventID, 0);
            }
        }
        
        /// <summary>
        /// Returns the engine-independent numerical code for the viseme of the current phoneme. This is a read-only 
        /// property. The integers used to specify viseme numbers are bitmask codes that represent a particular
        /// facial expression of a test-to-speech system.
        /// </summary>
        public int CurrentViseme
        {
            get
            {
                return m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventCurrentViseme, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns the duration in milliseconds of the current audio buffer. This is a read-only property.
        /// </summary>
        public int Duration
        {
            get
            {
                return m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventDuration, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns the engine-dependent numerical code for the current phoneme. This is a read-only property.
        /// </summary>
        public short EnginePhoneme
        {
            get
            {
                return (short)m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventEnginePhoneme, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns whether there is more data past the current buffer. This is a read-only property.
        /// </summary>
        public bool EOF
        {
            get
            {
                // Any nonzero value counts as true, not just 1.
                return (m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventEOF, m_nEventID, 0) != 0);
            }
        }
        /// <summary>
        /// Returns a set of status flags. This is a read-only property.
        /// 
        /// <para>CHANT_SAMPLE_EXCLUDES_LEFT_WHITESPACE - This flag is set when the sample exactly starts at the
        /// first character of a heteronym, i.e. it excludes the leading white space if any.</para>
        /// 
        /// <para>CHANT_SAMPLE_EXCLUDES_RIGHT_WHITESPACE - This flag is set when the sample exactly ends at the
        /// last character of a heteronym, i.e. it excludes the trailing white space if any.</para>
        /// 
        /// <para>CHANT_SAMPLE_EXCLUDES_WHITESPACE - This flag is set when the sample exactly matches a heteronym,
        /// i.e. it neither includes leading nor trailing white space.</para>
        /// 
        /// <para>CHANT_SAMPLE_FIRST - This flag is set when the CChantProcessed contains the first sample of
        /// the selection of heteronyms. The sample value may be less than zero for certain language encodings.</para>
        /// 
        /// <para>CHANT_SAMPLE_INCLUDES_LEFT_WHITESPACE - This flag is set when the sample starts before the
        /// the first character of a heteronym, i.e. it includes leading white space.</para>
        /// 
        /// <para>CHANT_SAMPLE_INCLUDES_RIGHT_WHITESPACE - This flag is set when the sample starts before the
        /// last character of a heteronym, i.e. it includes the trailing white space.</para>
        /// 
        /// <para>CHANT_SAMPLE_INCLUDES_WHITESPACE - This flag is set when the sample both, includes leading and
        /// trailing white space.</para>
        /// 
        /// <para>CHANT_SAMPLE_LAST - This flag is set when the CChantProcessed contains the last sample of
        /// the selection of heteronyms. The sample value may be less than zero for certain language encodings.</para>
        /// 
        /// <para>CHANT_SAMPLE_NEXT - This flag is set when the sample is part of the same selection of heteronyms,
        /// and is neither the first nor the last sample of the selection. The sample value may be less than zero
        /// for certain language encodings.</para>
        /// 
        /// <para>CHANT_SAMPLE_SELECTION - This flag is set when the CChantProcessed contains the only sample of
        /// the selection of heteronyms. The sample value may be less than zero for certain language encodings.</para>
        /// 
        /// <para>CHANT_SYNTH_HINT_SENTENCE - This flag is set when the hint originated from sentence boundary
        /// detection.</para>
        /// 
        /// <para>CHANT_SYNTH_HINT_PARAGRAPH - This flag is set when the hint originated from paragraph boundary
        /// detection. Note that the paragraph hint also sets CHANT_SYNTH_HINT_SENTENCE.</para>
        /// </summary>
        public int Flags
        {
            get
            {
                // Several flags can be set together. For example, a paragraph hint also sets the
                // sentence hint, so test individual bits rather than comparing for equality.
                return m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventFlags, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns whether the flush flag is set for the event. This is a read-only property.
        /// </summary>
        public bool Flush
        {
            get
            {
                return (m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventFlush, m_nEventID, 0) != 0);
            }
        }
        /// <summary>
        /// Returns a bitwise OR of the values of hints the engine provided along with the callback. The values for the
        /// bit flags are given at the end of File Reference. This is a read-only property.
        /// </summary>
        public int Hints
        {
            get
            {
                return m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventHints, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Unique identifier for the event. This is a read-only property.
        /// </summary>
        public int ID
        {
            get
            {
                return m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventID, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns the phoneme of the current phoneme as an IPA character. This is a read-only property.
        /// </summary>
        public char IPAPhoneme
        {
            get
            {
                // The cast to char keeps only the low 16 bits, so only code points up to U+FFFF
                // come through intact.
                return (char)m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventIPAPhoneme, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns an estimate of vertical size of the opening jaw, in approximately 4th of a millimeter units at the point
        /// where the upper and lower front teeth are closest (at full opening, this value can be about 40). This is a
        /// read-only property.
        /// </summary>
        public byte JawOpen
        {
            get
            {
                // The cast to byte keeps only the low 8 bits. A value of 300 would come through as
                // 44, so the 0 to 255 range must hold at the source.
                return (byte)m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventJawOpen, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns the left sample offset in the data stream (see ChantCallback enum). This is a
        /// read-only property.
        /// </summary>
        public ulong Left
        {
            get
            {
                // Sample offsets use the 64-bit accessor because stream positions can exceed the
                // int range that the other getters return.
                return m_nChantTTS.GetResourceLargeNumberProperty(ChantResourceNumberProperty.CRNEventLeft, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns the length in samples of the sample appearing at the offset specified by the
        /// Left property. This is a read-only property.
        /// </summary>
        public int Length
        {
            get
            {
                // This is a count of samples starting at Left, not a count of bytes.
                return m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventLength, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns the audio level. This value is a volume scaling which may be noticeable if two different
        /// samples in one utterance use drastically different language encodings. This is a read-only property.
        /// </summary>
        public int Level
        {
            get
            {
                return m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventLevel, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns the tension of the lips in a range from 0 (flaccid or worn out) to 255 (tensed and maybe
        /// even pressed together) for purposes of lip sync animation generation. This is a read-only property.
        /// </summary>
        public byte LipTension
        {
            get
            {
                // As with the other mouth-shape bytes, values outside 0 to 255 wrap instead of
                // being clamped.
                return (byte)m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventLipTension, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns the vertical opening size of the mouth, in pixels, from the top of the upper lip to the 
        /// bottom of the lower lip. This is a read-only property.
        /// </summary>
        public byte MouthHeight
        {
            get
            {
                return (byte)m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventMouthHeight, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns how much the corner of the mouth turns up, where zero is horizontal, and 255 is 
        /// decidedly curving up, in a range from 0 to 255. This is a read-only property.
        /// </summary>
        public byte MouthUpturn
        {
            get
            {
                return (byte)m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventMouthUpturn, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns the extension of mouth in pixels from one corner to the other. This is a read-only property.
        /// </summary>
        public byte MouthWidth
        {
            get
            {
                return (byte)m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventMouthWidth, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns the engine-independent numerical code for the next phoneme. This is a read-only 
        /// property.
        /// </summary>
        public short NextPhonemeID
        {
            get
            {
                return (short)m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventNextPhonemeID, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns the engine-independent numerical code for the viseme of the next phoneme. This is a read-only 
        /// property. The integers used to specify viseme numbers are bitmask codes that represent a particular
        /// facial expression of a test-to-speech system.
        /// </summary>
        public int NextViseme
        {
            get
            {
                return m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventNextViseme, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns the numeric property of interest reported with the event. This is a read-only property.
        /// </summary>
        public int NumberProperty
        {
            get
            {
                // This returns the ID of the property. Its value comes from NumberPropertyVal.
                return m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventNumberProperty, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns the value of the numeric property named in the NumberProperty property. This is a
        /// read-only property.
        /// </summary>
        public int NumberPropertyVal
        {
            get
            {
                return m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventNumberPropertyVal, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns the position of the current heteronym including optional leading and trailing white
        /// spaces (see ChantCallback constants). This is a read-only property.
        /// </summary>
        public int Position
        {
            get
            {
                return m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventPosition, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns the current processed sample offset in the data stream (see ChantCallback enum). This is
        /// a read-only property.
        /// </summary>
        public ulong Processed
        {
            get
            {
                // Processed uses the 64-bit accessor, like Left and TimeStamp, so compare it with
                // Left without narrowing either value.
                return m_nChantTTS.GetResourceLargeNumberProperty(ChantResourceNumberProperty.CRNEventProcessed, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns the progress in percent from 0 to 100. This is a read-only property.
        /// </summary>
        public int Progress
        {
            get
            {
                // The value is passed through unclamped. The 0 to 100 range is only as reliable as
                // the engine's report.
                return m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventProgress, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns the reason for the callback. This is a read-only property.
        /// </summary>
        public int Reason
        {
            get
            {
                return m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventReason, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns the string property of interest reported with the event. This is a read-only property.
        /// </summary>
        public int StringProperty
        {
            get
            {
                // This is typed int and read as a number because it is the ID of a string
                // property. The text itself comes from StringPropertyVal.
                return m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventStringProperty, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns how many lower teeth would be visible in the current facial expression, where a value of
        /// 0 indicates none, 128 indicates about half of the expected number of teeth, and 255 indicates 
        /// all of the expected teeth. This is a read-only property.
        /// </summary>
        public byte TeethLowerVisible
        {
            get
            {
                return (byte)m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventTeethLowerVisible, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns how many upper teeth would be visible in the current facial expression, where a value of
        /// 0 indicates none, 128 indicates about half of the expected number of teeth, and 255 indicates 
        /// all of the expected teeth. This is a read-only property.
        /// </summary>
        public byte TeethUpperVisible
        {
            get
            {
                return (byte)m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventTeethUpperVisible, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns the timestamp of the event. This is a read-only property.
        /// </summary>
        public ulong TimeStamp
        {
            get
            {
               // TimeStamp is read as an unsigned 64-bit value. Subtracting a later stamp from an
               // earlier one wraps around instead of going negative.
               return m_nChantTTS.GetResourceLargeNumberProperty(ChantResourceNumberProperty.CRNEventTimeStamp, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns how far back is the back of the tongue, where a value of 0 indicates the most front
        /// pronunciation (that is sticking out), and 55 indicates a fully back pronunciation with the tongue
        /// curved about as much as it usually does. Ordinarily, even full extension has about 24 at the most.
        /// This is a read-only property.
        /// </summary>
        public byte TonguePosn
        {
            get
            {
                // Documented values run from 0 to 55, well inside a byte, so the narrowing cast
                // loses nothing for values within that range.
                return (byte)m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEventTonguePosn, m_nEventID, 0);
            }
        }
        
        /// <summary>
        /// Returns the book mark string. This is a read-only property.
        /// </summary>
        public string BookMarkString
        {
            get
            {
                return m_nChantTTS.GetResourceStringProperty(ChantResourceStringProperty.CRSEventBookMarkString, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns a string representation of the current phoneme. This is a read-only property.
        /// </summary>
        public string CurrentPhoneme
        {
            get
            {
                return m_nChantTTS.GetResourceStringProperty(ChantResourceStringProperty.CRSEventCurrentPhoneme, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns the current file. This is a read-only property.
        /// </summary>
        public string File
        {
            get
            {
                return m_nChantTTS.GetResourceStringProperty(ChantResourceStringProperty.CRSEventFile, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns a string representation of the next phoneme. This is a read-only property.
        /// </summary>
        public string NextPhoneme
        {
            get
            {
                return m_nChantTTS.GetResourceStringProperty(ChantResourceStringProperty.CRSEventNextPhoneme, m_nEventID, 0);
            }
        }
        /// <summary>
        /// Returns the value of the string property named in the StringProperty property. This is a
        /// read-only property.
        /// </summary>
        public string StringPropertyVal
        {
            get
            {
                // This is paired with StringProperty. The value only has meaning alongside the
                // property ID reported on the same event.
                return m_nChantTTS.GetResourceStringProperty(ChantResourceStringProperty.CRSEventStringPropertyVal, m_nEventID, 0);
            }
        }
    }
}
