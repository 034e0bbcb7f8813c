using NSpeechKitLib;

namespace SpeechKit
{
    /// <summary>
    /// This interface represents a TTS Engine. The Engine Interface allows enumeration of TTS Engines and
    /// selecting of a specific TTS Engine.
    /// </summary>
    public class NChantTTSEngine
    {
        /// <summary>
        /// The engine ID is stored as given and never validated. Each property below passes it to
        /// the owning NChantTTS to look the value up again on every read.
        /// </summary>
        private int m_nEngineID = 0;
        /// <summary>
        /// All property getters go through this reference. If it is null, every getter throws a
        /// NullReferenceException.
        /// </summary>
        private NChantTTS m_nChantTTS = null;

        /// <summary>
        /// Constructor for the TTS Engine.
        /// </summary>
        /// <param name="nChantTTS">NChantTTS object.</param>
        /// <param name="nEngineID">NChantTTSEngine ID.</param>
        public NChantTTSEngine(NChantTTS nChantTTS, int nEngineID)
        {
            // The constructor only records the pair of values. It does not check that the ID names
            // an installed engine, so a bad ID only shows up when a property is read.
            m_nEngineID = nEngineID;
            m_nChantTTS = nChantTTS;
        }

        /// <summary>
        /// Destructor for the TTS Engine.
        /// </summary>
        ~NChantTTSEngine()
        {
            // The finalizer only resets this wrapper's own fields. It releases nothing held by the
            // NChantTTS object.
            m_nEngineID = 0;
            m_nChantTTS = null;
        }

        /// <summary>
        /// Returns the age of the engine's speaker voice in years. Note that some engines may only
        /// yield an approximate value. This is a read-only property.
        /// </summary>
        public int Age
        {
            get
            {
                // The trailing 0 is the unused secondary index. Engine properties are addressed by
                // the engine ID alone.
                return m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEngineAge, m_nEngineID, 0);
            }
        }
        /// <summary>
        /// Returns the speech API used by the engine. This is a read-only property.
        /// </summary>
        public int API
        {
            get
            {
                return m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEngineAPI, m_nEngineID, 0);
            }
        }
        /// <summary>
        /// Returns the regional dialect localization of the engine's speaker voice. This is the mode for
        /// selecting the kind of English spoken (e.g. British English versus North American English). This
        /// is a read-only property.
        /// </summary>
        public string Dialect
        {
            get
            {
                // This value is read fresh on each access and is not cached. Repeated reads cost a
                // call each, and the result reflects the engine's current state.
                return m_nChantTTS.GetResourceStringProperty(ChantResourceStringProperty.CRSEngineDialect, m_nEngineID, 0);
            }
        }
        /// <summary>
        /// Returns the proper name of the engine. Values from this property may be used with the Engine
        /// property of the MediaKit IChantTSO Interface. This is a read-only property.
        /// </summary>
        public string Engine
        {
            get
            {
                return m_nChantTTS.GetResourceStringProperty(ChantResourceStringProperty.CRSEngine, m_nEngineID, 0);
            }
        }
        /// <summary>
        /// Returns the engine's supported engine feature flags. The return value will be a bitwise OR of
        /// CHANT_ENGINE_FEATURE_XXX values defined in ChantEngine.h. This is a read-only property.
        /// </summary>
        public int EngineFeatures
        {
            get
            {
                // These are raw flags with no conversion. Callers test bits against the engine
                // feature constants themselves.
                return m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEngineEngineFeatures, m_nEngineID, 0);
            }
        }
        /// <summary>
        /// Returns the resource's supported feature flags. The return value will be a bitwise OR of
        /// CHANT_TTS_FEATURE_XXX values defined in ChantDefines.h. This is a read-only property.
        /// </summary>
        public int Features
        {
            get
            {
                return m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEngineFeatures, m_nEngineID, 0);
            }
        }
        /// <summary>
        /// Returns 0 if the speaker is unknown or some other value that's outside the normal range for gender
        /// as defined in this documentation, and is less than zero for masculine and greater than zero for
        /// feminine. This is a read-only property.
        /// </summary>
        public int Gender
        {
            get
            {
                // The sign carries the meaning: below zero is masculine, above zero is feminine,
                // and 0 is unknown.
                return m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEngineGender, m_nEngineID, 0);
            }
        }
        /// <summary>
        /// Returns a unique ID for the engine-speaker-style tuple. This is a read-only property.
        /// </summary>
        public string ID
        {
            get
            {
                return m_nChantTTS.GetResourceStringProperty(ChantResourceStringProperty.CRSEngineID, m_nEngineID, 0);
            }
        }
        /// <summary>
        /// Returns the engine's supported interface flags. The return value will be a bitwise OR of
        /// CHANT_ENGINE_INTERFACE_XXX values defined in ChantEngine.h. This is a read-only property.
        /// </summary>
        public int Interfaces
        {
            get
            {
                return m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEngineInterfaces, m_nEngineID, 0);
            }
        }
        /// <summary>
        /// Returns LanguageID for the spoken language. This is a read-only property.
        /// </summary>
        public int LanguageID
        {
            get
            {
                return m_nChantTTS.GetResourceNumberProperty(ChantResourceNumberProperty.CRNEngineLanguageID, m_nEngineID, 0);
            }
        }
        /// <summary>
        /// Returns the manufacturer name of the TTS engine. This is a read-only property.
        /// </summary>
        public string MfgName
        {
            get
            {
                return m_nChantTTS.GetResourceStringProperty(ChantResourceStringProperty.CRSEngineMfgName, m_nEngineID, 0);
            }
        }
        /// <summary>
        /// Returns the product name of the TTS engine. This is a read-only property.
        /// </summary>
        public string ProductName
        {
            get
            {
                return m_nChantTTS.GetResourceStringProperty(ChantResourceStringProperty.CRSEngineProductName, m_nEngineID, 0);
            }
        }
        /// <summary>
        /// Returns the proper name of the speaker voice. Values from this property may be used with the
        /// Speaker property of the MediaKit IChantTSO Interface. This is a read-only property.
        /// </summary>
        public string Speaker
        {
            get
            {
                return m_nChantTTS.GetResourceStringProperty(ChantResourceStringProperty.CRSEngineSpeaker, m_nEngineID, 0);
            }
        }
        /// <summary>
        /// Returns the proper name of the speaking style of the speaker voice. Values from this property may
        /// be used with the Style property of the MediaKit IChantTSO Interface. This is a read-only property.
        /// </summary>
        public string Style
        {
            get
            {
                return m_nChantTTS.GetResourceStringProperty(ChantResourceStringProperty.CRSEngineStyle, m_nEngineID, 0);
            }
        }
    }
}
