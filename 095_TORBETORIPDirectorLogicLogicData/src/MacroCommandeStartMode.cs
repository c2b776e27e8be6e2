/*
 * Holds how a macro starts playing an element (start mode, start timecode, still mode and
 * transition time) and converts these to and from an XML fragment rooted at IpdStartMode. FromXml
 * overwrites only the properties whose elements are present and parse. ToXml serializes them back,
 * leaving out the timecode when none is set. Errors in either direction are logged under m_LogType
 * and never thrown to the caller; ToXml returns an empty string in that case.
 */
using System;
using System.Xml;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
	internal class MacroCommandeStartMode : ILogicMacroCommandeStartMode
	{
		#region Properties
        /// <summary>
        /// Spécifie le type d'action de la macro
        /// </summary>
		public CIPRemoteConstants.MacroCommandeActionType ActionType
		{
            get { return CIPRemoteConstants.MacroCommandeActionType.MCA_StartMode; }
		}

        /// <summary>
        /// Commentaire associé à la macro
        /// </summary>
		public string Comment { get; set; }

        /// <summary>
        /// Mode de lancement de l'élément en lecture par la macro
        /// </summary>
		public CIPRemoteConstants.ElemPlsStartMode StartMode { get; set; }
		/// <summary>
		/// Timecode de départ de la lecture de l'élément
		/// </summary>
		public TimeCode StartModeTC { get; set; }
		/// <summary>
		/// Mode de gestion de la dernière frame visible lors d'un play
		/// </summary>
		public CIPRemoteConstants.ElemPlsStillMode StillMode { get; set; }
		/// <summary>
		/// Durée de la transition entre le media source et le média de fin de diffusion
		/// </summary>
		public int TransitionTimer { get; set; }
		#endregion Properties

		#region Methods
        #region public methods
        public void FromXml(string _xml)
        {
            try
            {
                // A null or empty string returns at once and leaves all properties as they were.
                // Otherwise a single leading character other than '<' is removed before loading.
                if (_xml != null && _xml != string.Empty)
                {
                    if (_xml[0] != '<')
                        _xml = _xml.Substring(1);
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(_xml);

                    foreach (XmlNode node in xmlDoc)
                        if (node.Name == "IpdStartMode")
                        {
                            XmlNode temp = null;

                            // Enum.Parse takes a member name or its numeric value and throws on
                            // anything else, which aborts the remaining fields. Fields read before
                            // the failure keep their new values.
                            if ((temp = node.SelectNodes("/IpdStartMode/StillMode")[0]) != null)
                                StillMode = (CIPRemoteConstants.ElemPlsStillMode)Enum.Parse(typeof(CIPRemoteConstants.ElemPlsStillMode), temp.InnerText.ToString());

                            if ((temp = node.SelectNodes("/IpdStartMode/StartMode")[0]) != null)
                                StartMode = (CIPRemoteConstants.ElemPlsStartMode)Enum.Parse(typeof(CIPRemoteConstants.ElemPlsStartMode), temp.InnerText.ToString());

                            if ((temp = node.SelectNodes("/IpdStartMode/TransitionTimer")[0]) != null)
                                TransitionTimer = int.Parse(temp.InnerText);

                            // The timecode is rebuilt only when a Units child is present under
                            // StartModeTC, so without one the previous StartModeTC is kept,
                            // possibly null. UInt64.Parse rejects negative or non-numeric text.
                            if ((temp = node.SelectNodes("/IpdStartMode/StartModeTC/Units")[0]) != null)
                            {
                                StartModeTC = new TimeCode();
                                StartModeTC.SetUnits(UInt64.Parse(temp.InnerText));
                            }

                            if ((temp = node.SelectNodes("/IpdStartMode/Comment")[0]) != null)
                                Comment = temp.InnerText;

                            break;
                        }
                }

            }
            catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
        }

        public string ToXml()
        {
            string res = string.Empty;

			try
			{
				XmlDocument Xml_Doc = new XmlDocument();
				XmlNode Xml_header = Xml_Doc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
				XmlElement Xml_Generic = Xml_Doc.CreateElement("IpdStartMode");

				LogicStatic.Instance.UserMacroCommandesStatic.AddNode(Xml_Doc, Xml_Generic, "Comment", Comment);
				LogicStatic.Instance.UserMacroCommandesStatic.AddNode(Xml_Doc, Xml_Generic, "StartMode", StartMode);
                // Without a start timecode the StartModeTC element is left out, and FromXml
                // reading that output keeps whatever StartModeTC it already had.
                if (StartModeTC != null)
                    LogicStatic.Instance.UserMacroCommandesStatic.AddTimecode(Xml_Doc, Xml_Generic, "StartModeTC", StartModeTC.Units);
				LogicStatic.Instance.UserMacroCommandesStatic.AddNode(Xml_Doc, Xml_Generic, "StillMode", StillMode);
				LogicStatic.Instance.UserMacroCommandesStatic.AddNode(Xml_Doc, Xml_Generic, "TransitionTimer", TransitionTimer);
				
				Xml_Doc.AppendChild(Xml_header);
				Xml_Doc.AppendChild(Xml_Generic);
				// InnerXml gives the declaration followed by the IpdStartMode element as a single
				// string.
				res = Xml_Doc.InnerXml;
			}
			catch (Exception ex){InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);}
			return res;

        }
        #endregion public methods

        #region private methods
        #endregion private methods
		#endregion Methods

        #region Membre(s)
        private string  m_LogType = "MacroCommandeStartMode";
		#endregion Membre(s)
    }
}
