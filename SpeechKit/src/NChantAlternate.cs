/*
 * Gives read access to the properties of one alternate, identified by an event ID and an alternate
 * ID, by querying an NChantSR. Every property and method forwards the stored IDs to that NChantSR
 * on each call, so nothing is cached. Word objects for the alternate are built from the same
 * NChantSR and IDs.
 */
using System;

using NSpeechKitLib;

namespace SpeechKit
{
    public class NChantAlternate
    {
        // Internal data members
        private Int32 m_nEventID;
        private Int32 m_nAlternateID;
        private NChantSR m_nChantSR;
        public NChantAlternate(NChantSR nChantSR, Int32 nEventID, Int32 nAlternateID)
        {
            m_nEventID = nEventID;
            m_nAlternateID = nAlternateID;
            m_nChantSR = nChantSR;
        }
        ~NChantAlternate()
        {
            m_nEventID = 0;
            m_nAlternateID = 0;
            m_nChantSR = null;
        }

        public String AnnotatedPhrase
        {
            // All five string getters pass the event ID first, the alternate ID second and 0 last;
            // only the property identifier differs.
            get { return m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSAlternateAnnotatedPhrase, m_nEventID, m_nAlternateID, 0); }
        }
        public String Command
        {
            get { return m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSAlternateCommand, m_nEventID, m_nAlternateID, 0); }
        }
        public String Phonemes
        {
            get { return m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSAlternatePhonemes, m_nEventID, m_nAlternateID, 0); }
        }
        public String Phrase
        {
            get { return m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSAlternatePhrase, m_nEventID, m_nAlternateID, 0); }
        }
        public String Text
        {
            get { return m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSAlternateText, m_nEventID, m_nAlternateID, 0); }
        }

        public Int32 GetResourceCount(ChantSpeechResource eChantSpeechResource)
        {
            // Forwards the resource type with both stored IDs, so the count is scoped to this
            // event and alternate.
            return m_nChantSR.GetResourceCount(eChantSpeechResource, m_nEventID, m_nAlternateID);
        }

        public NChantWord GetChantWord(Int32 nWordID)
        {
            // The word ID goes before the alternate ID in this constructor call, not after it.
            return new NChantWord(m_nChantSR, m_nEventID, nWordID, m_nAlternateID);
        }
 
    }
}
