/*
 * Holds the settings of a GPI macro command and converts them to and from an XML fragment whose
 * root element is IpdTimelineGPI. ToXml writes each property as a child of that root and returns
 * the markup, or an empty string if anything throws. FromXml reads the same child names back into
 * the properties. Both methods log exceptions under m_LogType instead of letting them reach the
 * caller.
 */
using System;
using System.Xml;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;



namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class MacroCommandeGPI : ILogicMacroCommandeGPI
    {
        public CIPRemoteConstants.MacroCommandeActionType ActionType
        {
            get { return CIPRemoteConstants.MacroCommandeActionType.MCA_GPI; }
        }

		public string Comment { get; set; }
		public LogicMacroType MacroType { get; set; }
		public int NumGPI { get; set; }					
		public int PulseDuration { get; set; }		
		public int SelectedTrack {get;set;}				
		public LogicGPIType TypeGpi{get;set;}			
		
		#region Fonction de conversion d'un objet en iaql pour insertion Bdd

        // Convertit les paramètres de la macro ajoutés par un utilisateur contenus dans la colonne XmlCommand en un objet
	    public void FromXml(string _Xml)
	    {
		    try
		    {
                // A single leading character other than '<' is dropped before parsing. An empty
                // string makes the index throw, so nothing is loaded and the exception is only
                // logged.
                if (_Xml[0] != '<')
                    _Xml = _Xml.Substring(1);

			    XmlDocument Xml_Doc = new XmlDocument();
			    Xml_Doc.LoadXml(_Xml);
			    XmlNode temp;    

			    // Only the top-level node named IpdTimelineGPI is read, and the loop ends after
			    // it. The XML declaration and any other top-level node are skipped.
			    foreach(XmlNode _node in Xml_Doc)
			    {
				    if (_node.Name == "IpdTimelineGPI")
				    {
					    temp = null;

                        // Each lookup uses an absolute path and takes the first match, which is
                        // null when the element is absent, so a missing element leaves its
                        // property unchanged. A value that fails to parse throws and stops the
                        // remaining reads. For example, a bad NumGPI leaves TypeGpi, PulseDuration
                        // and Comment as they were.
                        if ((temp = _node.SelectNodes("/IpdTimelineGPI/MacroType")[0]) != null)
                        { this.MacroType = (LogicMacroType)Enum.Parse(typeof(LogicMacroType), temp.InnerText); }

					    if ((temp = _node.SelectNodes("/IpdTimelineGPI/SelectedTrack")[0]) != null)
					    { this.SelectedTrack = int.Parse(temp.InnerText); }

					    if ((temp = _node.SelectNodes("/IpdTimelineGPI/NumGPI")[0]) != null)
					    { this.NumGPI = int.Parse(temp.InnerText); }

					    if ((temp = _node.SelectNodes("/IpdTimelineGPI/TypeGpi")[0]) != null)
						    { this.TypeGpi = (LogicGPIType)Enum.Parse(typeof(LogicGPIType), temp.InnerText); }

					    if ((temp = _node.SelectNodes("/IpdTimelineGPI/PulseDuration")[0]) != null)
					    { this.PulseDuration = int.Parse(temp.InnerText); }

					    if ((temp = _node.SelectNodes("/IpdTimelineGPI/Comment")[0]) != null)
					    { this.Comment = temp.InnerText; }
					    break;
				    }
			    }
		    }
		    catch (Exception _ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex); }
	    }
	
        // Convertit les paramètres de la macro ajoutés par un utilisateur contenus dans la colonne XmlCommand dans le XmlPartiel 
		//requis pour l'insertion dans la Bdd
		public string ToXml()
		{
			string res = string.Empty;

			try
			{
				XmlDocument Xml_Doc = new XmlDocument();
				XmlNode Xml_header = Xml_Doc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
				XmlElement Xml_Generic = Xml_Doc.CreateElement("IpdTimelineGPI");

				LogicStatic.Instance.UserMacroCommandesStatic.AddNode(Xml_Doc, Xml_Generic, "Comment", Comment);
				LogicStatic.Instance.UserMacroCommandesStatic.AddNode(Xml_Doc, Xml_Generic, "MacroType", MacroType);
				LogicStatic.Instance.UserMacroCommandesStatic.AddNode(Xml_Doc, Xml_Generic, "NumGPI", NumGPI);
				LogicStatic.Instance.UserMacroCommandesStatic.AddNode(Xml_Doc, Xml_Generic, "PulseDuration", PulseDuration);				
				LogicStatic.Instance.UserMacroCommandesStatic.AddNode(Xml_Doc, Xml_Generic, "SelectedTrack", SelectedTrack);				
				LogicStatic.Instance.UserMacroCommandesStatic.AddNode(Xml_Doc, Xml_Generic, "TypeGpi", TypeGpi);				

				// The declaration is appended before the root element, so it comes first in the
				// returned InnerXml.
				Xml_Doc.AppendChild(Xml_header);
				Xml_Doc.AppendChild(Xml_Generic);
				res = Xml_Doc.InnerXml;
			}
			catch (Exception ex){InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);}
			return res;
		}

		#endregion Fonction de conversion d'un objet en iaql pour insertion Bdd

        #region Membre(s)
        private string  m_LogType = "MacroCommandeGPI";
		#endregion Membre(s)
	}
}
