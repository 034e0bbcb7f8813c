/*
 * Holds one command table entry as plain fields behind properties. The constructor fixes the
 * resource type, descriptor, function and next resource ID, which are read-only afterwards. Every
 * other field starts at 0 or null and is filled through its setter, as GetChildControls does with
 * ChantControl once AddCommand returns the entry.
 */
using System;

using NSpeechKitLib;

namespace SpeechKit
{
    /// <summary>
    /// One entry of the command table: what the resource is, the phrase that names it, what it does
    /// when heard, and the command that runs after it.
    /// </summary>
    public class NCTArg
    {
        /// <summary>
        /// Not a constructor argument, so it stays 0 until something assigns it through the
        /// ResourceID setter; GetChildControls reads it to record the entry among a form's
        /// children.
        /// </summary>
        private int m_nResourceID;
        private string m_sDescriptor;
        private ChantSpeechResource m_eChantSpeechResource;
        private ChantResourceFunction m_eChantResourceFunction;
        /// <summary>
        /// Passed to the constructor and never changed; GetChildControls passes 0 here for every
        /// button, check box and radio button it binds.
        /// </summary>
        private int m_nNextResourceID;
        /// <summary>
        /// Null unless set; GetChildControls stores an NChantControl built from the matched control
        /// and its form.
        /// </summary>
        private NChantControl m_nChantControl;
        private int m_nVKey;
        private int m_nAVKey;
        private int m_nx;
        private int m_ny;
        private int m_nOption;
        private int m_nScrollMessage;
        private int m_nVocabID;
        private ChantSpeechResource m_eVocabType;

        public NCTArg(ChantSpeechResource eChantSpeechResource, string sDescriptor, ChantResourceFunction eChantResourceFunction, int nNextResourceID)
        {
            m_eChantSpeechResource = eChantSpeechResource;
            m_sDescriptor = sDescriptor;
            m_eChantResourceFunction = eChantResourceFunction;
            m_nNextResourceID = nNextResourceID;
        }

        // Accessors
        public int ResourceID
        {
            get { return m_nResourceID; }
            set { m_nResourceID = value; }
        }

        public string Descriptor
        {
            get { return m_sDescriptor; }
        }

        public ChantSpeechResource ChantSpeechResource
        {
            get { return m_eChantSpeechResource; }
        }

        public ChantResourceFunction ChantResourceFunction
        {
            get { return m_eChantResourceFunction; }
        }

        public int NextResourceID
        {
            get { return m_nNextResourceID; }
        }

        public NChantControl ChantControl
        {
            get { return m_nChantControl; }
            set { m_nChantControl = value; }
        }

        public int VKey
        {
            get { return m_nVKey; }
            set { m_nVKey = value; }
        }

        public int AVKey
        {
            get { return m_nAVKey; }
            set { m_nAVKey = value; }
        }

        public int x
        {
            get { return m_nx; }
            set { m_nx = value; }
        }

        public int y
        {
            get { return m_ny; }
            set { m_ny = value; }
        }

        public int Option
        {
            get { return m_nOption; }
            set { m_nOption = value; }
        }

        public int ScrollMessage
        {
            get { return m_nScrollMessage; }
            set { m_nScrollMessage = value; }
        }

        /// <summary>
        /// VocabID and VocabType are independent settable fields, and nothing in this class checks
        /// that they agree.
        /// </summary>
        public int VocabID
        {
            get { return m_nVocabID; }
            set { m_nVocabID = value; }
        }

        public ChantSpeechResource VocabType
        {
            get { return m_eVocabType; }
            set { m_eVocabType = value; }
        }
    }
}
