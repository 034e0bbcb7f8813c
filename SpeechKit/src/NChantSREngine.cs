/*
 * Exposes read-only descriptive values of one speech recognition engine, identified by an integer
 * index, by forwarding every property get to the shared NChantSR object. No value is cached. Each
 * getter makes a fresh GetResourceNumberProperty or GetResourceStringProperty call with the stored
 * engine ID and two zero arguments, so a result reflects whatever NChantSR reports at the moment
 * of the read. Number properties return int and text properties return string.
 */
using NSpeechKitLib;

namespace SpeechKit
{
	public class NChantSREngine
	{
		/// <summary>
		/// nEngineID - ID pro engine
		/// </summary>
		int m_nEngineID;


		/// <summary>
		/// Speech object 
		/// </summary>
		NChantSR m_nChantSR;

		/// <summary>
		/// Inicializuje objekt NChantSREngine
		/// </summary>
		public NChantSREngine(NChantSR nChantSR, int nEngineID)
		{
			// Neither argument is checked, so a null nChantSR is accepted here and only shows up
			// as a NullReferenceException when a property is first read.
			m_nEngineID = nEngineID;
			m_nChantSR = nChantSR;
		}

		/// <summary>
		/// Destruktor
		/// </summary>
		~NChantSREngine()
		{
			// Runs only when the garbage collector finalizes the instance; it just resets the two
			// fields and makes no call into NChantSR.
			m_nEngineID = 0;
			m_nChantSR = null;
		}

        public int API
        {
            // Every getter below has this shape: the property key selects the value, m_nEngineID
            // selects the engine, and the two trailing zeros are passed unchanged.
            get { return this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEngineAPI, m_nEngineID, 0, 0); }
        }
        public  int EngineEngineFeatures
        {
            get { return this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEngineEngineFeatures, m_nEngineID, 0, 0); }       
        }
        public int EngineFeatures
        {
            get { return this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEngineFeatures, m_nEngineID, 0, 0); }       
        }
        public int EngineInterfaces
        {
            get { return this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEngineInterfaces, m_nEngineID, 0, 0); }       
        }
        public int EngineLanguageID
        {
            get { return this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEngineLanguageID, m_nEngineID, 0, 0); }       
        }
        public int EngineMaxWordsVocab
        {
            get { return this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEngineMaxWordsVocab, m_nEngineID, 0, 0); }       
        }
        public int EngineMaxWordsState
        {
            get { return this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEngineMaxWordsState, m_nEngineID, 0, 0); }       
        }
        public int EngineSequencing
        {
            get { return this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEngineSequencing, m_nEngineID, 0, 0); }       
        }
        public int EngineVocabs
        {
            get { return this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEngineVocabs, m_nEngineID, 0, 0); }               
        }
         /// <summary>
         /// String-valued engine data comes from GetResourceStringProperty with a
         /// ChantResourceStringProperty key instead of the number reader.
         /// </summary>
         public string Engine
        {
            get { return this.m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSEngine, m_nEngineID, 0, 0); }       
        }
        public string EngineDialect
        {
            get { return this.m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSEngineDialect, m_nEngineID, 0, 0); }       
        }
        public string EngineID
        {
            get { return this.m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSEngineID, m_nEngineID, 0, 0); }       
        }
        public string EngineMfgName
        {
            get { return this.m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSEngineMfgName, m_nEngineID, 0, 0); }       
        }
        public string EngineProductName
        {
            get { return this.m_nChantSR.GetResourceStringProperty(ChantResourceStringProperty.CRSEngineProductName, m_nEngineID, 0, 0); }       
        }

        /// <summary>
        /// Reads the same CRNEngineSequencing key as EngineSequencing, so both properties return
        /// the same value for a given engine.
        /// </summary>
        public int Sequencing
        {
            get { return this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEngineSequencing, m_nEngineID, 0, 0); }       
        }
        public int Vocabs
        {
            // Uses the same CRNEngineVocabs key as EngineVocabs, so the two return identical
            // values.
            get { return this.m_nChantSR.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEngineVocabs, m_nEngineID, 0, 0); }
        }
        
       

	}// class
} // namespace
