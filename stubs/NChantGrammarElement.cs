// Stand-in for the speech engine's grammar element COM object, which cannot run under Mono: an XML
// element that the recogniser stand-in reads back as a grammar vocabulary.
using System;
using System.Xml.Linq;

namespace NSpeechKitLib
{
public class NChantGrammarElement
{
	private XElement m_Element;

	/// <summary>
	/// The element is named after its type: CGESAPIRuleElement gives RULE, CGESAPIPhraseElement
	/// PHRASE, and so on; sContent is its text.
	/// </summary>
	internal NChantGrammarElement(ChantGrammarElement eChantGrammarElement, string sContent)
	{
		m_Element = new XElement(eChantGrammarElement.ToString().Substring(7).Replace("Element", "").ToUpper(), sContent);
	}

	public void AddChild(NChantGrammarElement nChantGrammarElement)
	{
		m_Element.Add(nChantGrammarElement.m_Element);
	}

	public void InsertBefore(NChantGrammarElement nChantGrammarElementChild, NChantGrammarElement nChantGrammarElementSibling)
	{
		nChantGrammarElementSibling.m_Element.AddBeforeSelf(nChantGrammarElementChild.m_Element);
	}

	public string GetAttribute(string sAttribute)
	{
		return (string)m_Element.Attribute(sAttribute) ?? "";
	}

	public void SetAttribute(string sAttribute, string sVal)
	{
		m_Element.SetAttributeValue(sAttribute, sVal);
	}

	/// <summary>
	/// Writes this element and all below it.
	/// </summary>
	public void Save(string sFileName)
	{
		m_Element.Save(sFileName);
	}
}
}
