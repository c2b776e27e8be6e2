/*
 * Holds the settings of a timeline effect macro and converts them to and from an XML fragment
 * rooted at IpdTimelineEffects. The settings are the video transition type and duration, the
 * effect position, GPI numbers, types and pulse durations for the in and out points, a GPI
 * advance, and the overwrite options. FromXml reads child elements by absolute path in a fixed
 * order, overwriting only the properties whose elements are found. ToXml writes one child per
 * property through the shared UserMacroCommandesStatic helpers. Exceptions in both methods are
 * logged under m_LogType; FromXml then stops partway, and ToXml returns an empty string.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
	internal class MacroCommandeTimelineEffect : ILogicMacroCommandeTimelineEffect
	{
		#region Properties
        public CIPRemoteConstants.MacroCommandeActionType ActionType
        {
            get { return CIPRemoteConstants.MacroCommandeActionType.MCA_TimelineEffect; }
        }

        /// <summary>
        /// Commentaire d'utilisateur
        /// </summary>
		private string m_Comment;
		public string Comment { get { return m_Comment; } set { m_Comment = value; } }

        /// <summary>
        /// Le type de transition selectionné
        /// </summary>
        private LogicVideoEffect m_VideoFX;
        public LogicVideoEffect VideoFX { get { return m_VideoFX; } set { m_VideoFX = value; } }

        /// <summary>
        /// La durée de transition selectionnée
        /// </summary>
        private TimeCode m_VideoFxDuration;
        /// <summary>
        /// FromXml replaces this with a new TimeCode only when a VideoFxDuration/Units element is
        /// found. Without one it keeps its previous value, which is null on a new instance.
        /// </summary>
        public TimeCode VideoFxDuration { get { return m_VideoFxDuration; } set { m_VideoFxDuration = value; } }

        /// <summary>
        /// La position du transition effect 
        ///     TE_Start
        ///     TE_End
        /// </summary>
        private LogicEffectPosition m_EffectPosition;
        public LogicEffectPosition EffectPosition { get { return m_EffectPosition; } set { m_EffectPosition = value; } }

        /// <summary>
        /// Le numero du GPI IN Points
        /// </summary>
        private int m_GPINumLeft;
        /// <summary>
        /// Paired with GPITypeLeft and PulseDurationLeft for the in point. The Right properties
        /// mirror these three for the out point, and each is stored in its own element.
        /// </summary>
        public int GPINumLeft { get { return m_GPINumLeft; } set { m_GPINumLeft = value; } }

        /// <summary>
        /// Le type de GPI IN Points
        ///     GT_Off
        ///     GT_On
        ///     GT_Pulse
        /// </summary>
        private LogicGPIType m_GPITypeLeft;
        public LogicGPIType GPITypeLeft { get { return m_GPITypeLeft; } set { m_GPITypeLeft = value; } }

        /// <summary>
        /// Le numero du GPI OUT Points
        /// </summary>
        private int m_GPINumRight;
        public int GPINumRight { get { return m_GPINumRight; } set { m_GPINumRight = value; } }

        /// <summary>
        /// Le type de GPI OUT Points
        ///     GT_Off
        ///     GT_On
        ///     GT_Pulse
        /// </summary>
        private LogicGPIType m_GPITypeRight;
        public LogicGPIType GPITypeRight { get { return m_GPITypeRight; } set { m_GPITypeRight = value; } }

        /// <summary>
        /// Duree du GPI IN points à triger
        /// </summary>
        private int pulseDurationLeft;
        public int PulseDurationLeft { get { return pulseDurationLeft; } set { pulseDurationLeft = value; } }

        /// <summary>
        /// Duree du GPI Out points à triger
        /// </summary>
        private int pulseDurationRight;
        public int PulseDurationRight { get { return pulseDurationRight; } set { pulseDurationRight = value; } }

        /// <summary>
        /// le GPI start advance (ou lancement en avance)
        /// </summary>
        private int m_GPIAdvance;
        /// <summary>
        /// Saved and restored through the GPIAdvance element, which FromXml reads last, so a
        /// failure on any earlier field leaves this value untouched.
        /// </summary>
        public int GPIAdvance { get { return m_GPIAdvance; } set { m_GPIAdvance = value; } }

        /// <summary>
        /// Les pistes vidéo selectionnées
        /// </summary>
        private List<int> m_selectedTracks;
        /// <summary>
        /// Neither ToXml nor FromXml carries this list, so it is not kept in the XML fragment and
        /// stays null unless a caller sets it.
        /// </summary>
        public List<int> SelectedTracks { get { return m_selectedTracks; } set { m_selectedTracks = value; } }

        /// <summary>
        /// Supprimer les autres clips dans les cutmarks
        /// </summary>
        private bool  m_ApplyBetweenMarks;
        /// <summary>
        /// FromXml restores this and Overwrite with bool.Parse, which accepts only true or false in
        /// any letter case. Text such as "1" throws and stops the reads that follow.
        /// </summary>
        public bool ApplyBetweenMarks { get { return m_ApplyBetweenMarks; } set { m_ApplyBetweenMarks = value; } }

        /// <summary>
        /// Supprimer les autres clips sous ma destination
        /// </summary>
        private bool  m_Overwrite;
		public bool Overwrite { get { return m_Overwrite; } set { m_Overwrite = value; } }

        private LogicMacroType m_macroType;
        /// <summary>
        /// Written last by ToXml but restored before GPIAdvance by FromXml. Element order does not
        /// matter, because each read uses its own path.
        /// </summary>
        public LogicMacroType MacroType { get { return m_macroType; } set { m_macroType = value; } }

		#endregion Properties

        #region Methods
        #region public methods
        /// <summary>
		/// Convertit les paramètres de la macro ajoutés par un utilisateur contenus dans la colonne XmlCommand en un objet
        /// </summary>
        public void FromXml(string _Xml)
        {
            try
            {
				// One leading character other than '<' is removed before loading. An empty or null
				// string throws here; the exception is only logged and no property changes.
				if (_Xml[0] != '<')
					_Xml = _Xml.Substring(1);

                XmlDocument Xml_Doc = new XmlDocument();
                Xml_Doc.LoadXml(_Xml);
                XmlNode temp;

                // Only the top-level node named IpdTimelineEffects is processed, and the loop ends
                // after it.
                foreach (XmlNode _node in Xml_Doc)
                {
                    if (_node.Name == "IpdTimelineEffects")
                    {
                        temp = null;

                        // SelectNodes returns an empty list when the path is absent, and index 0
                        // of that list gives null, so missing elements leave their properties as
                        // they were.
                        if ((temp = _node.SelectNodes("/IpdTimelineEffects/Comment")[0]) != null)
                        { this.Comment = temp.InnerText; }

                        // Enum.Parse accepts a member name or a numeric string. An unknown name
                        // throws, and the properties read after it, from VideoFxDuration on, keep
                        // their old values.
                        if ((temp = _node.SelectNodes("/IpdTimelineEffects/VideoFX")[0]) != null)
						{ this.VideoFX = (LogicVideoEffect)Enum.Parse(typeof(LogicVideoEffect), temp.InnerText); }

						// A new TimeCode is built from the Units value, so the object held before
						// is not changed. UInt64.Parse rejects negative or non-numeric text.
						if ((temp = _node.SelectNodes("/IpdTimelineEffects/VideoFxDuration/Units")[0]) != null)
						{ 
							this.VideoFxDuration = new TimeCode();
							this.VideoFxDuration.SetUnits(UInt64.Parse(temp.InnerText)); 
						}
						
						if ((temp = _node.SelectNodes("/IpdTimelineEffects/EffectPosition")[0]) != null)
						{ this.EffectPosition = (LogicEffectPosition)Enum.Parse(typeof(LogicEffectPosition), temp.InnerText); }
						
						if ((temp = _node.SelectNodes("/IpdTimelineEffects/GPINumLeft")[0]) != null)
						{ this.GPINumLeft = int.Parse(temp.InnerText); }

                        if ((temp = _node.SelectNodes("/IpdTimelineEffects/GPITypeLeft")[0]) != null)
						{ this.GPITypeLeft = (LogicGPIType)Enum.Parse(typeof(LogicGPIType), temp.InnerText); }

						if ((temp = _node.SelectNodes("/IpdTimelineEffects/GPINumRight")[0]) != null)
					    { this.GPINumRight = int.Parse(temp.InnerText); }

					    if ((temp = _node.SelectNodes("/IpdTimelineEffects/GPITypeRight")[0]) != null)
						    { this.GPITypeRight = (LogicGPIType)Enum.Parse(typeof(LogicGPIType), temp.InnerText); }

					    if ((temp = _node.SelectNodes("/IpdTimelineEffects/PulseDurationLeft")[0]) != null)
					    { this.PulseDurationLeft = int.Parse(temp.InnerText); }

                        if ((temp = _node.SelectNodes("/IpdTimelineEffects/PulseDurationRight")[0]) != null)
                        { this.PulseDurationRight = int.Parse(temp.InnerText); }
						
                        // Example: if this element holds "yes", the parse throws, leaving
                        // ApplyBetweenMarks, Overwrite, MacroType and GPIAdvance as before, while
                        // every property read earlier is already updated.
                        if ((temp = _node.SelectNodes("/IpdTimelineEffects/ApplyBetweenMarks")[0]) != null)
					    { this.ApplyBetweenMarks = bool.Parse(temp.InnerText); }
						
					    if ((temp = _node.SelectNodes("/IpdTimelineEffects/Overwrite")[0]) != null)
					    { this.Overwrite = bool.Parse(temp.InnerText); }

                        if ((temp = _node.SelectNodes("/IpdTimelineEffects/MacroType")[0]) != null)
                        { this.MacroType = (LogicMacroType)Enum.Parse(typeof(LogicMacroType), temp.InnerText); }

						if ((temp = _node.SelectNodes("/IpdTimelineEffects/GPIAdvance")[0]) != null)
							{ this.GPIAdvance = int.Parse(temp.InnerText); }
						break;
                    }
                }
            }
            catch (Exception _ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex); }
        }

        /// <summary>
        /// Convertit les paramètres de la macro ajoutés par un utilisateur contenus dans la colonne XmlCommand dans le XmlPartiel 
		/// requis pour l'insertion dans la Bdd
        /// </summary>
        public string ToXml()
        {
            string res = string.Empty;

            try
            {
                XmlDocument Xml_Doc = new XmlDocument();
                // The declaration node is built first but appended only after all children are
                // added to the root, and it still lands ahead of the root in the document.
                XmlNode Xml_header = Xml_Doc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
                XmlElement Xml_Generic = Xml_Doc.CreateElement("IpdTimelineEffects");

				LogicStatic.Instance.UserMacroCommandesStatic.AddNode(Xml_Doc, Xml_Generic, "Comment", Comment);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(Xml_Doc, Xml_Generic, "VideoFX", VideoFX);
                // Units is read without a null check, so a null VideoFxDuration throws here and
                // the method returns an empty string even if every other property is valid.
                LogicStatic.Instance.UserMacroCommandesStatic.AddTimecode(Xml_Doc, Xml_Generic, "VideoFxDuration", VideoFxDuration.Units);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(Xml_Doc, Xml_Generic, "EffectPosition", EffectPosition);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(Xml_Doc, Xml_Generic, "GPINumLeft", GPINumLeft);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(Xml_Doc, Xml_Generic, "GPITypeLeft", GPITypeLeft);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(Xml_Doc, Xml_Generic, "GPINumRight", GPINumRight);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(Xml_Doc, Xml_Generic, "GPITypeRight", GPITypeRight);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(Xml_Doc, Xml_Generic, "PulseDurationLeft", PulseDurationLeft);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(Xml_Doc, Xml_Generic, "PulseDurationRight", PulseDurationRight);
				LogicStatic.Instance.UserMacroCommandesStatic.AddNode(Xml_Doc, Xml_Generic, "ApplyBetweenMarks", ApplyBetweenMarks);
				LogicStatic.Instance.UserMacroCommandesStatic.AddNode(Xml_Doc, Xml_Generic, "Overwrite", Overwrite);
				LogicStatic.Instance.UserMacroCommandesStatic.AddNode(Xml_Doc, Xml_Generic, "GPIAdvance", GPIAdvance);
				LogicStatic.Instance.UserMacroCommandesStatic.AddNode(Xml_Doc, Xml_Generic, "MacroType", MacroType);

                Xml_Doc.AppendChild(Xml_header);
                Xml_Doc.AppendChild(Xml_Generic);
                // InnerXml holds the declaration followed by the root element, as the string
                // returned to the caller.
                res = Xml_Doc.InnerXml;
            }
            catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
            return res;
        }
        #endregion public methods

        #region private methods
        #endregion private methods
        #endregion Methods

        #region Membre(s)
        private string  m_LogType = "MacroCommandeTimelineEffect";
        #endregion Membre(s)
	}
}
