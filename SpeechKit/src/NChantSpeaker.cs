using System;

using NSpeechKitLib;

namespace SpeechKit
{
    // External class for access to the speech resources of type speaker. This type of resource allows
    // a developer to enumerate all speakers and the relevant properties.
    public class NChantSpeaker
    {
        // Internal data members
        private Int32 m_nSpeakerID;
        /// <summary>
        /// Shared with other wrappers; this class never disposes it.
        /// </summary>
        private NChantSR m_nChantSR;

        // Constructor and destructor
        public NChantSpeaker(NChantSR nChantSR, Int32 nSpeakerID)
        {
            m_nSpeakerID = nSpeakerID;
            m_nChantSR = nChantSR;
        }
        /// <summary>
        /// Only clears fields.
        /// </summary>
        ~NChantSpeaker()
        {
            m_nSpeakerID = 0;
            m_nChantSR = null;
        }

        // External properties (read only)
        public String Description
        {
            get { return m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSSpeakerDescription, m_nSpeakerID, 0, 0); }
        }
        public String Speaker
        {
            get { return m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSSpeaker, m_nSpeakerID, 0, 0); }
        }

        
        // External methods
        public Int32 GetResourceCount(ChantSpeechResource eChantSpeechResource)
        {
            // Scoped to this speaker, for example when counting enrollments before calling
            // GetChantSpeakerEnrollment.
            return m_nChantSR.GetResourceCount(eChantSpeechResource, m_nSpeakerID, 0);
        }
        public NChantSpeakerEnrollment GetChantSpeakerEnrollment(Int32 nEnrollmentID)
        {
            // No bounds check; the enrollment ID is passed to the engine as is.
            return new NChantSpeakerEnrollment(m_nChantSR, m_nSpeakerID, nEnrollmentID);
        }
    }
}
