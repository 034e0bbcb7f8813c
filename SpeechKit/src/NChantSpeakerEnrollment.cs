using System;

using NSpeechKitLib;

namespace SpeechKit
{
    // External class for access to the speech resources of type speaker enrollment. This type of 
    // resource allows a developer to enumerate all enrollments for a given users and the relevant 
    // properties.
    public class NChantSpeakerEnrollment
    {
        // Internal data members
        private Int32 m_nEnrollmentID;
        /// <summary>
        /// Speaker ID is the first key and enrollment ID the second in every lookup, so swapping
        /// them reads a different resource.
        /// </summary>
        private Int32 m_nSpeakerID;
        private NChantSR m_nChantSR;

        // Constructor and destructor
        public NChantSpeakerEnrollment(NChantSR nChantSR, Int32 nSpeakerID, Int32 nEnrollmentID)
        {
            m_nSpeakerID = nSpeakerID;
            m_nEnrollmentID = nEnrollmentID;
            m_nChantSR = nChantSR;
        }
        /// <summary>
        /// Clears fields only and frees nothing.
        /// </summary>
        ~NChantSpeakerEnrollment()
        {
            m_nSpeakerID = 0;
            m_nEnrollmentID = 0;
            m_nChantSR = null;
        }

        // External properties (read only)
        public String EnrollID
        {
            // Returned as a string even though the enrollment itself is addressed by an integer
            // ID.
            get { return m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSSpeakerEnrollID, m_nSpeakerID, m_nEnrollmentID, 0); }
        }
        public String Description
        {
            get { return m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSSpeakerEnrollDescription, m_nSpeakerID, m_nEnrollmentID, 0); }
        }
        public String Language
        {
            get { return m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSSpeakerEnrollLanguage, m_nSpeakerID, m_nEnrollmentID, 0); }
        }
    }
}
