/*
 * Presents one dictation macro or dictation template as read-only properties fetched from an
 * NChantSR. One class serves both kinds: the template flag given to the constructor picks, in
 * every getter, between a template property identifier and the matching macro identifier, while
 * the same numeric ID is sent either way. Number-valued properties go through
 * GetResourceNumberProperty and text-valued ones through GetResourceStringProperty, each with 0 in
 * the last two arguments. Nothing is cached, so every read is a fresh query. Template fields are
 * reached through GetChantDictationTemplateField, which builds a field object from the same
 * NChantSR and ID.
 */
using System;

using NSpeechKitLib;

namespace SpeechKit
{
    public class NChantDictationMacro
    {
        // Internal data members
        private Int32 m_nMacroID;
        /// <summary>
        /// Must be non-null before any property is read, since every getter calls through it; the
        /// constructor does not check it.
        /// </summary>
        private NChantSR m_nChantSR;
        /// <summary>
        /// Fixed at construction; it decides which identifier of each template/macro pair every
        /// getter sends, and it is the only thing that differs between a macro object and a
        /// template object.
        /// </summary>
        private Boolean m_fIsTemplate;

        // Constructor and destructor
        public NChantDictationMacro(NChantSR nChantSR, Int32 nMacroID, Boolean fIsTemplate)
        {
            // The ID is stored as given; whether it names a macro or a template depends on the
            // flag, since both kinds share this one field.
            m_nMacroID = nMacroID;
            m_nChantSR = nChantSR;
            m_fIsTemplate = fIsTemplate;
        }
        ~NChantDictationMacro()
        {
            m_nMacroID = 0;
            m_nChantSR = null;
        }

        // External properties (read only)
        public Int32 Affect
        {
            // Example: with the flag true, Affect sends CRNDictationTemplateAffect with this ID
            // and 0, 0; with it false, the same call sends CRNDictationMacroAffect instead.
            get
            {
                if (m_fIsTemplate)
                {
                    return m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNDictationTemplateAffect, m_nMacroID, 0, 0);
                }
                else
                {
                    return m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNDictationMacroAffect, m_nMacroID, 0, 0);
                }
            }
        }
        /// <summary>
        /// Returned as the raw Int32 from the number property call; no mapping or range check
        /// happens here.
        /// </summary>
        public Int32 Casing
        {
            get
            {
                if (m_fIsTemplate)
                {
                    return m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNDictationTemplateCasing, m_nMacroID, 0, 0);
                }
                else
                {
                    return m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNDictationMacroCasing, m_nMacroID, 0, 0);
                }
            }
        }
        /// <summary>
        /// Text properties differ from the number ones only in calling GetResourceStringProperty
        /// with a ChantResourceStringProperty identifier.
        /// </summary>
        public String Description
        {
            get
            {
                if (m_fIsTemplate)
                {
                    return m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSDictationTemplateDescription, m_nMacroID, 0, 0);
                }
                else
                {
                    return m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSDictationMacroDescription, m_nMacroID, 0, 0);
                }
            }
        }
        public String Domain
        {
            get
            {
                if (m_fIsTemplate)
                {
                    return m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSDictationTemplateDomain, m_nMacroID, 0, 0);
                }
                else
                {
                    return m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSDictationMacroDomain, m_nMacroID, 0, 0);
                }
            }
        }
        /// <summary>
        /// As in every getter here, the branch is evaluated again on each read, although the flag
        /// never changes after construction.
        /// </summary>
        public Int32 ImmExpand
        {
            get
            {
                if (m_fIsTemplate)
                {
                    return m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNDictationTemplateImmExpand, m_nMacroID, 0, 0);
                }
                else
                {
                    return m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNDictationMacroImmExpand, m_nMacroID, 0, 0);
                }
            }
        }
        /// <summary>
        /// JoinDigit, JoinLeft and JoinRight follow the same two-way choice; each is its own query,
        /// so reading all three makes three calls into NChantSR.
        /// </summary>
        public Int32 JoinDigit
        {
            get
            {
                if (m_fIsTemplate)
                {
                    return m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNDictationTemplateJoinDigit, m_nMacroID, 0, 0);
                }
                else
                {
                    return m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNDictationMacroJoinDigit, m_nMacroID, 0, 0);
                }
            }
        }
        public Int32 JoinLeft
        {
            get
            {
                if (m_fIsTemplate)
                {
                    return m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNDictationTemplateJoinLeft, m_nMacroID, 0, 0);
                }
                else
                {
                    return m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNDictationMacroJoinLeft, m_nMacroID, 0, 0);
                }
            }
        }
        public Int32 JoinRight
        {
            get
            {
                if (m_fIsTemplate)
                {
                    return m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNDictationTemplateJoinRight, m_nMacroID, 0, 0);
                }
                else
                {
                    return m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNDictationMacroJoinRight, m_nMacroID, 0, 0);
                }
            }
        }
        public String Name
        {
            get
            {
                if (m_fIsTemplate)
                {
                    return m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSDictationTemplateName, m_nMacroID, 0, 0);
                }
                else
                {
                    return m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSDictationMacroName, m_nMacroID, 0, 0);
                }
            }
        }
        /// <summary>
        /// TagBegin, TagCount and TagEnd are three separate queries, with no snapshot taken across
        /// them.
        /// </summary>
        public Int32 TagBegin
        {
            get
            {
                if (m_fIsTemplate)
                {
                    return m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNDictationTemplateTagBegin, m_nMacroID, 0, 0);
                }
                else
                {
                    return m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNDictationMacroTagBegin, m_nMacroID, 0, 0);
                }
            }
        }
        public Int32 TagCount
        {
            get
            {
                if (m_fIsTemplate)
                {
                    return m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNDictationTemplateTagCount, m_nMacroID, 0, 0);
                }
                else
                {
                    return m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNDictationMacroTagCount, m_nMacroID, 0, 0);
                }
            }
        }
        public Int32 TagEnd
        {
            get
            {
                if (m_fIsTemplate)
                {
                    return m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNDictationTemplateTagEnd, m_nMacroID, 0, 0);
                }
                else
                {
                    return m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNDictationMacroTagEnd, m_nMacroID, 0, 0);
                }
            }
        }
        public String Text
        {
            get
            {
                if (m_fIsTemplate)
                {
                    return m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSDictationTemplateText, m_nMacroID, 0, 0);
                }
                else
                {
                    return m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSDictationMacroText, m_nMacroID, 0, 0);
                }
            }
        }
        /// <summary>
        /// Returned as a plain Int32; this class gives no meaning to its values.
        /// </summary>
        public Int32 Type
        {
            get
            {
                if (m_fIsTemplate)
                {
                    return m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNDictationTemplateType, m_nMacroID, 0, 0);
                }
                else
                {
                    return m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNDictationMacroType, m_nMacroID, 0, 0);
                }
            }
        }

        // External methods
        public Int32 GetResourceCount(ChantSpeechResource eChantSpeechResource)
        {
            // Unlike the property getters, this call does not consult the template flag; it
            // forwards the resource type with the ID and 0 as the second ID.
            return m_nChantSR.GetResourceCount(eChantSpeechResource, m_nMacroID, 0);
        }
        // Only applies for templates. Get the attributes of a template field using macroID to specify tempalte ID
        public NChantDictationTemplateField GetChantDictationTemplateField(Int32 nFieldID)
        {
            // No check of the template flag happens here: the stored ID is passed as the template
            // ID whatever the flag holds.
            return new NChantDictationTemplateField(m_nChantSR, m_nMacroID, nFieldID);
        }
    }
}
