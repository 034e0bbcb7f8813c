using System;

using NSpeechKitLib;

namespace SpeechKit
{
    // External class for access to the speech resources of type domain. This type of
    // resource allows a developer to enumerate the domains and the relevant properties.
    public class NChantDomain
    {
        // Internal data members
        private Int32 m_nDomainID;
        private NChantSR m_nChantSR;

        // Constructor and destructor
        public NChantDomain(NChantSR nChantSR, Int32 nDomainID)
        {
            m_nDomainID = nDomainID;
            m_nChantSR = nChantSR;
        }
        /// <summary>
        /// The finalizer only drops references; nothing is released in the engine.
        /// </summary>
        ~NChantDomain()
        {
            m_nDomainID = 0;
            m_nChantSR = null;
        }

        // External properties (read only)
        public String Alphabet
        {
            // Each property is looked up on every access with the domain ID as the only key, so
            // values are never cached and the two trailing keys stay zero.
            get { return m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSDomainAlphabet, m_nDomainID, 0, 0); }
        }
        public String Description
        {
            get { return m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSDomainDescription, m_nDomainID, 0, 0); }
        }
        public String Domain
        {
            get { return m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSDomain, m_nDomainID, 0, 0); }
        }
        public String Language
        {
            get { return m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSDomainLanguage, m_nDomainID, 0, 0); }
        }
    }
}
