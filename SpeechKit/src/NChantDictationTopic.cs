/*
 * Read-only view of one dictation topic, keyed by a topic ID and read through an NChantSR on each
 * property access.
 */
using System;

using NSpeechKitLib;

namespace SpeechKit
{
    public class NChantDictationTopic
    {
        // Internal data members
        private Int32 m_nTopicID;
        private NChantSR m_nChantSR;

        // Constructor and destructor
        public NChantDictationTopic(NChantSR nChantSR, Int32 nTopicID)
        {
            m_nTopicID = nTopicID;
            m_nChantSR = nChantSR;
        }
        ~NChantDictationTopic()
        {
            m_nTopicID = 0;
            m_nChantSR = null;
        }

        // External properties (read only)
        public String Topic
        {
            // Both getters send the topic ID with 0 for the other two arguments, so the two
            // strings are fetched by separate calls.
            get { return m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSDictationTopic, m_nTopicID, 0, 0); }
        }
        public String Description
        {
            get { return m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSDictationTopicDescription, m_nTopicID, 0, 0); }
        }
    }
}
