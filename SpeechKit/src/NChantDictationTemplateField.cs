using System;

using NSpeechKitLib;

namespace SpeechKit
{
    // External class for access to the speech resources of type dictation template field. This type of
    // resource allows a developer to enumerate all template fields and the relevant properties.
    public class NChantDictationTemplateField
    {
        // Internal data members
        private Int32 m_nTemplateID;
        private Int32 m_nFieldID;
        private NChantSR m_nChantSR;

        // Constructor and destructor
        public NChantDictationTemplateField(NChantSR nChantSR, Int32 nTemplateID, Int32 nFieldID)
        {
            m_nTemplateID = nTemplateID;
            m_nFieldID = nFieldID;
            m_nChantSR = nChantSR;
        }
        /// <summary>
        /// Resets fields only; the engine keeps its own data.
        /// </summary>
        ~NChantDictationTemplateField()
        {
            m_nTemplateID = 0;
            m_nFieldID =0;
            m_nChantSR = null;
        }

        // External properties (read only)
        public String DefaultText
        {
            // The template ID and field ID together select the field, so both must come from the
            // same template.
            get { return m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSDictationTemplateFieldDefaultText, m_nTemplateID, m_nFieldID, 0); }
        }
        public String Prompt
        {
            get { return m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSDictationTemplateFieldPrompt, m_nTemplateID, m_nFieldID, 0); }
        }
        /// <summary>
        /// Numsel, Position and Type are raw engine integers with no range checking in this class.
        /// </summary>
        public Int32 Numsel
        {
            get { return m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNDictationTemplateFieldNumsel, m_nTemplateID, m_nFieldID, 0); }
        }
        public Int32 Position
        {
            get { return m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNDictationTemplateFieldPosition, m_nTemplateID, m_nFieldID, 0); }
        }
        public String SelWords
        {
            get { return m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSDictationTemplateFieldSelWords, m_nTemplateID, m_nFieldID, 0); }
        }
        public Int32 Type
        {
            get { return m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNDictationTemplateFieldType, m_nTemplateID, m_nFieldID, 0); }
        }
    }
}
