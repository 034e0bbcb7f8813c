/*
 * Wraps a grammar element created by an NChantSR from an element kind and content text, and
 * forwards attribute, child-insertion and save calls to that underlying NSpeechKitLib element.
 * Wrappers link to each other through NGrammarElement, which exposes the inner element so AddChild
 * and InsertBefore can pass it on.
 */
using System;

using NSpeechKitLib;

namespace SpeechKit
{
    public class NChantGrammarElement
    {
        private ChantGrammarElement m_eChantGrammarElement;
        private NChantSR m_nChantSR;
        private NSpeechKitLib.NChantGrammarElement m_nGrammarElement;

        // Constructor that creates the node
        public NChantGrammarElement(NChantSR nChantSR, ChantGrammarElement eChantGrammarElement, String sContent)
        {
            m_nChantSR = nChantSR;
            m_eChantGrammarElement = eChantGrammarElement;
            // The inner element is created here, so every later method relies on this call having
            // returned an element.
            m_nGrammarElement = m_nChantSR.GrammarElementCreate(eChantGrammarElement, sContent);
        }
        ~NChantGrammarElement()
        {
            m_nChantSR = null;
            m_nGrammarElement = null;
        }

        // Begin external methods
        public void AddChild(NChantGrammarElement nChantGrammarElement)
        {
            this.m_nGrammarElement.AddChild(nChantGrammarElement.NGrammarElement);
        }

        public String GetAttribute(String sAttribute)
        {
            return m_nGrammarElement.GetAttribute(sAttribute);
        }

        public void InsertBefore(NChantGrammarElement nChantGrammarElementChild, NChantGrammarElement nChantGrammarElementSibling)
        {
            // Both arguments are unwrapped to their inner elements; the sibling gives the position
            // the child is inserted before.
            this.m_nGrammarElement.InsertBefore(nChantGrammarElementChild.NGrammarElement, 
                                                nChantGrammarElementSibling.NGrammarElement);
        }

        public NSpeechKitLib.NChantGrammarElement NGrammarElement
        {
            get { return this.m_nGrammarElement; }
        }

        public void Save(String sFileName)
        {
            m_nGrammarElement.Save(sFileName);
        }

        public void SetAttribute(String sAttribute, String sVal)
        {
            m_nGrammarElement.SetAttribute(sAttribute, sVal);
        }

    }
}
