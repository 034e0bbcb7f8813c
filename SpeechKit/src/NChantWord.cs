using System;

using NSpeechKitLib;

namespace SpeechKit
{
    /// <summary>
    /// The speech and text gets parsed by the SR into WORDS. NChantWord contains the properties for each word.
    /// </summary>
    public class NChantWord
    {
        /// <summary>
        /// An alternate ID greater than zero switches every getter to the alternate-word
        /// properties. Zero or a negative value means the primary recognized word.
        /// </summary>
        private int m_nAlternateID = 0;
        private int m_nWordID = 0;
        private int m_nEventID = 0;
        /// <summary>
        /// A word is addressed by the event, word and alternate IDs within this NChantSR object. It
        /// holds no copy of the word's data.
        /// </summary>
        private NChantSR m_oNChantSR = null;
        
        /// <summary>
        /// NChantWord constructor.
        /// </summary>
        /// <param name="oNChantSR">NChantSR object.</param>
        /// <param name="nEventID">The event ID.</param>
        /// <param name="nWordID">The word ID.</param>
        /// <param name="nAlternateID">The alternate ID.</param>
        public NChantWord(NChantSR oNChantSR, int nEventID, int nWordID, int nAlternateID)
        {
            // None of the IDs are validated. Mismatched IDs only surface when a property is read.
            m_nAlternateID = nAlternateID;
            m_nWordID = nWordID;
            m_nEventID = nEventID;
            m_oNChantSR = oNChantSR;
        }

        /// <summary>
        /// NChantWord destructor.
        /// </summary>
        ~NChantWord()
        {
            // The finalizer only clears this wrapper's fields. It releases nothing in NChantSR.
            m_nAlternateID = 0;
            m_nWordID = 0;
            m_nEventID = 0;
            m_oNChantSR = null;
        }

        /// <summary>
        /// Returns a number representing the actual confidence value that was computed and returned by the
        /// engine. This is a read-only property.
        /// </summary>
        public short ConfidenceActual
        {
            get
            {
                // For an alternate, the argument order is event, alternate, word. For the primary
                // word, it is event, word, 0. Keep this order when adding properties.
                if (m_nAlternateID > 0)
                {
                    return (short)m_oNChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNAlternateWordConfidenceActual, m_nEventID, m_nAlternateID, m_nWordID);
                }
                // The cast to short keeps the low 16 bits. Documented confidence values of -2000
                // to 2000 fit without loss.
                return (short)m_oNChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNWordConfidenceActual, m_nEventID, m_nWordID, 0);
            }
        }
        /// <summary>
        /// Returns a number between -2000 and 2000, representing the confidence value that was computed by the
        /// engine. Confidence values less than zero represent diagnostic scores that are internal to the SR engine. 
        /// Confidence values larger or equal zero represent diagnostic scores that have been normalized to provide
        /// consistent results among multiple speech engines. This is a read-only property.
        /// </summary>
        public float ConfidenceEngine
        {
            get
            {
                if (m_nAlternateID > 0)
                {
                    // The integer result converts implicitly to float. No fractional part is ever
                    // produced.
                    return m_oNChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNAlternateWordConfidenceEngine, m_nEventID, m_nAlternateID, m_nWordID);
                }
                return m_oNChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNWordConfidenceEngine, m_nEventID, m_nWordID, 0);
            }
        }
        
        /// <summary>
        /// Returns the minimum confidence value that was required for the word to be reported. This value is unaffected
        /// by the Confidence Target. This is a read-only property.
        /// </summary>
        public short ConfidenceRequired
        {
            get
            {
                if (m_nAlternateID > 0)
                {
                    return (short)m_oNChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNAlternateWordConfidenceRequired, m_nEventID, m_nAlternateID, m_nWordID);
                }
                return (short)m_oNChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNWordConfidenceRequired, m_nEventID, m_nWordID, 0);
            }
        }
        /// <summary>
        /// A bitfield value that is returned as part of the recognized word as long as a display
        /// attribute flag is set. This is a read-only property.
        /// </summary>
        public int DisplayAttributes
        {
            get
            {
                if (m_nAlternateID > 0)
                {
                    return m_oNChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNAlternateWordDisplayAttributes, m_nEventID, m_nAlternateID, m_nWordID);
                }
                // These are raw display bits. Their meaning depends on the display-attribute
                // flags.
                return m_oNChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNWordDisplayAttributes, m_nEventID, m_nWordID, 0);
            }
        }
        /// <summary>
        /// Returns the semantic value that the application can use to take action or associate
        /// information. This is a read-only property.
        /// </summary>
        public int PropertyID
        {
            get
            {
                if (m_nAlternateID > 0)
                {
                    return m_oNChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNAlternateWordPropertyID, m_nEventID, m_nAlternateID, m_nWordID);
                }
                return m_oNChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNWordPropertyID, m_nEventID, m_nWordID, 0);
            }
        }
        /// <summary>
        /// Returns the score of the word (if specified). This is a read-only property.
        /// </summary>
        public int Score
        {
            get
            {
                if (m_nAlternateID > 0)
                {
                    return m_oNChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNAlternateWordScore, m_nEventID, m_nAlternateID, m_nWordID);
                }
                return m_oNChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNWordScore, m_nEventID, m_nWordID, 0);
            }
        }
        /// <summary>
        /// Gets the tag property of the Speech Recognition Result Word Interface. On rare occasions an engine
        /// provides additional tagged information about words. Some engines may tag words that are junk words,
        /// out of vocabulary words, or likely recognition errors. This property is a read-only property.
        /// </summary>
        public int Tag
        {
            get
            {
                if (m_nAlternateID > 0)
                {
                    return m_oNChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNAlternateWordTag, m_nEventID, m_nAlternateID, m_nWordID);
                }
                return m_oNChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNWordTag, m_nEventID, m_nWordID, 0);
            }
        }
        
        /// <summary>
        /// Returns one of the defined SAM Reco Word values. This is a read-only property.
        /// </summary>
        public int Type
        {
            get
            {
                if (m_nAlternateID > 0)
                {
                    return m_oNChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNAlternateWordType, m_nEventID, m_nAlternateID, m_nWordID);
                }
                return m_oNChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNWordType, m_nEventID, m_nWordID, 0);
            }
        }
        /// <summary>
        /// Returns the semantic numerical value associated with Itself, the property ID or the property value.
        /// This is a read-only property.
        /// </summary>
        public int Val
        {
            get
            {
                if (m_nAlternateID > 0)
                {
                    return m_oNChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNAlternateWordVal, m_nEventID, m_nAlternateID, m_nWordID);
                }
                return m_oNChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNWordVal, m_nEventID, m_nWordID, 0);
            }
        }
        /// <summary>
        /// Returns the lexical text of the word Itself. (e.g. "read") This is a read-only property.
        /// </summary>
        public string LexicalText
        {
            get
            {
                if (m_nAlternateID > 0)
                {
                    return m_oNChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSAlternateWordLexicalText, m_nEventID, m_nAlternateID, m_nWordID);
                }
                // Lexical and display text are separate lookups. DisplayText can be null when
                // certain display flags are set, so fall back to this value.
                return m_oNChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSWordLexicalText, m_nEventID, m_nWordID, 0);
            }
        }
        /// <summary>
        /// Returns text to be written to the output, may imply Single Unit Auto-Spacing, generally matches the
        /// LexicalText value, and may be null when the SR engine sets either the
        /// ChantDisplayAttribute.CHANT_RECO_DISPLAY_COMMIT or ChantDisplayAttribute.CHANT_RECO_DISPLAY_SPACE_AUTO flags,
        /// in which case the application SHOULD use the LexicalText value to determine what to output.
        /// This is a read-only property.
        /// </summary>
        public string DisplayText
        {
            get
            {
                if (m_nAlternateID > 0)
                {
                    return m_oNChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSAlternateWordDisplayText, m_nEventID, m_nAlternateID, m_nWordID);
                }
                // A null result is passed through unchanged. Callers must handle null before using
                // the text.
                return m_oNChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSWordDisplayText, m_nEventID, m_nWordID, 0);
            }
        }
        
        /// <summary>
        /// Returns the phonemic transcription of the word (if specified). This is a read-only property.
        /// </summary>
        public string Phoneme
        {
            get
            {
                if (m_nAlternateID > 0)
                {
                    return m_oNChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSAlternateWordPhoneme, m_nEventID, m_nAlternateID, m_nWordID);
                }
                return m_oNChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSWordPhoneme, m_nEventID, m_nWordID, 0);
            }
        }
        /// <summary>
        /// Returns the name of the property that should be used as an identifier or name property. Applications 
        /// should look up the NPI that has this property ID and use the name provided, if any. This is a
        /// read-only property.
        /// </summary>
        public string PropertyName
        {
            get
            {
                if (m_nAlternateID > 0)
                {
                    return m_oNChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSAlternateWordPropertyName, m_nEventID, m_nAlternateID, m_nWordID);
                }
                return m_oNChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSWordPropertyName, m_nEventID, m_nWordID, 0);
            }
        }
        /// <summary>
        /// Returns the semantic string value associated with Itself, the property ID, the property value, or the
        /// numerical value. This is a read-only property.
        /// </summary>
        public string ValStr
        {
            get
            {
                if (m_nAlternateID > 0)
                {
                    return m_oNChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSAlternateWordValStr, m_nEventID, m_nAlternateID, m_nWordID);
                }
                return m_oNChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSWordValStr, m_nEventID, m_nWordID, 0);
            }
        }
 
    }
}
