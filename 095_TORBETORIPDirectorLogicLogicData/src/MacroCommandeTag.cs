/*
 * Holds a tag macro command, made of a macro type plus a playlist tag object, and converts it to
 * and from an XML fragment rooted at IpdTag, with the tag's fields nested under XTTag. FromXml
 * builds a fresh tag through LogicFactory and fills it from the XTTag children, each read from its
 * own Value element. ToXml walks the current tag's fields and writes them through the shared
 * AddDataPrimitif helper. Both methods log any exception under m_LogType, and ToXml then returns
 * an empty string.
 */
using System;
using System.Xml;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
	internal class MacroCommandeTag : ILogicMacroCommandeTag
	{
		/// <summary>
		/// Used both as the logging category and as the argument passed to the factory when FromXml
		/// creates a tag.
		/// </summary>
		private string m_LogType = "MacroCommandeTag";

		#region public properties
		/// <summary>
        /// Spécifie le type d'action de la macro
		/// </summary>
        public CIPRemoteConstants.MacroCommandeActionType ActionType
        {
			get { return CIPRemoteConstants.MacroCommandeActionType.MCA_Tag; }
        }

		/// <summary>
		/// Tag
		/// </summary>
		public ILogicIpdBasedPlaylistTag XTTag { get; set; }
		public LogicMacroType MacroType { get; set; }

		#endregion public properties
		
		#region Fonction de conversion d'un objet en iaql pour insertion Bdd

        // Convertit les paramètres de la macro ajoutés par un utilisateur contenus dans la colonne XmlCommand en un objet
	    public void FromXml(string _Xml)
	    {
		    try
		    {
                // Drops one leading character that is not '<'. An empty or null string throws
                // here, and the exception is only logged.
                if (_Xml[0] != '<')
                    _Xml = _Xml.Substring(1);

			    XmlDocument Xml_Doc = new XmlDocument();
			    Xml_Doc.LoadXml(_Xml);
			    XmlNode temp;    

			    foreach(XmlNode _node in Xml_Doc)
			    {
				    if (_node.Name == "IpdTag")
				    {
					    temp = null;

                        // MacroType is read before the tag is replaced, so a MacroType that fails
                        // to parse leaves XTTag untouched.
                        if ((temp = _node.SelectNodes("/IpdTag/MacroType")[0]) != null)
                        { this.MacroType = (LogicMacroType)Enum.Parse(typeof(LogicMacroType), temp.InnerText); }

					    // The previous XTTag is replaced before any of its fields are read. A
					    // later parse failure therefore leaves a partly filled new tag, with
					    // absent fields at whatever the factory set.
					    XTTag = LogicFactory.Instance.CreateILogicIpdBasedPlaylistTag(m_LogType);
					    if ((temp = _node.SelectNodes("/IpdTag/XTTag/ID/Value")[0]) != null)
                        { XTTag.ID.Value = int.Parse(temp.InnerText); }

					    if ((temp = _node.SelectNodes("/IpdTag/XTTag/IpdBasedPlaylistElemID/Value")[0]) != null)
					    { XTTag.IpdBasedPlaylistElemID.Value = int.Parse(temp.InnerText); }

					    if ((temp = _node.SelectNodes("/IpdTag/XTTag/LsmTagNum/Value")[0]) != null)
					    { XTTag.LsmTagNum.Value = int.Parse(temp.InnerText); }

					    // Command, SQLStatus, LinkTo and AdvanceDelay are parsed as bytes, so a
					    // value above 255 such as "300" throws an OverflowException and stops the
					    // remaining reads. TcField and AdvanceDelayDuration take unsigned 32-bit
					    // values.
					    if ((temp = _node.SelectNodes("/IpdTag/XTTag/Command/Value")[0]) != null)
						    { XTTag.Command.Value = byte.Parse(temp.InnerText); }

					    if ((temp = _node.SelectNodes("/IpdTag/XTTag/TcField/Value")[0]) != null)
					    { XTTag.TcField.Value = uint.Parse(temp.InnerText); }

					    if ((temp = _node.SelectNodes("/IpdTag/XTTag/Param/Value")[0]) != null)
					    { XTTag.Param.Value = temp.InnerText; }

					    if ((temp = _node.SelectNodes("/IpdTag/XTTag/SQLStatus/Value")[0]) != null)
					    { XTTag.SQLStatus.Value = byte.Parse(temp.InnerText); }

					    if ((temp = _node.SelectNodes("/IpdTag/XTTag/LinkTo/Value")[0]) != null)
					    { XTTag.LinkTo.Value = byte.Parse(temp.InnerText); }

					    if ((temp = _node.SelectNodes("/IpdTag/XTTag/AdvanceDelay/Value")[0]) != null)
					    { XTTag.AdvanceDelay.Value = byte.Parse(temp.InnerText); }
					
					    if ((temp = _node.SelectNodes("/IpdTag/XTTag/AdvanceDelayDuration/Value")[0]) != null)
					    { XTTag.AdvanceDelayDuration.Value = uint.Parse(temp.InnerText); }

					    if ((temp = _node.SelectNodes("/IpdTag/XTTag/Comment/Value")[0]) != null)
						    { XTTag.Comment.Value = temp.InnerText; }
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
				XmlElement Xml_Generic = Xml_Doc.CreateElement("IpdTag");

				LogicStatic.Instance.UserMacroCommandesStatic.AddNode(Xml_Doc, Xml_Generic, "MacroType", MacroType);

				XmlElement Xml_XTTag = Xml_Doc.CreateElement("XTTag");

				// A null XTTag makes this first field access throw, so the method logs the
				// exception and returns an empty string.
				LogicStatic.Instance.UserMacroCommandesStatic.AddDataPrimitif(Xml_Doc, Xml_XTTag, "AdvanceDelay", XTTag.AdvanceDelay.Value);
				LogicStatic.Instance.UserMacroCommandesStatic.AddDataPrimitif(Xml_Doc, Xml_XTTag, "AdvanceDelayDuration", XTTag.AdvanceDelayDuration.Value);
				LogicStatic.Instance.UserMacroCommandesStatic.AddDataPrimitif(Xml_Doc, Xml_XTTag, "Command", XTTag.Command.Value);
				LogicStatic.Instance.UserMacroCommandesStatic.AddDataPrimitif(Xml_Doc, Xml_XTTag, "Comment", XTTag.Comment.Value);
				// Guid and TagGuid are written to the fragment, but FromXml reads neither of them
				// back.
				LogicStatic.Instance.UserMacroCommandesStatic.AddDataPrimitif(Xml_Doc, Xml_XTTag, "Guid", XTTag.Guid.Value);
				LogicStatic.Instance.UserMacroCommandesStatic.AddDataPrimitif(Xml_Doc, Xml_XTTag, "ID", XTTag.ID.Value);
				LogicStatic.Instance.UserMacroCommandesStatic.AddDataPrimitif(Xml_Doc, Xml_XTTag, "LinkTo", XTTag.LinkTo.Value);
				LogicStatic.Instance.UserMacroCommandesStatic.AddDataPrimitif(Xml_Doc, Xml_XTTag, "LsmTagNum", XTTag.LsmTagNum.Value);
				// Param is written only when its value is not null, so the element is absent from
				// the fragment in that case.
				if (XTTag.Param.Value != null)
				{
					string encodingcomment = System.Convert.ToBase64String(UTF8.StringToUTF8ByteArray(XTTag.Param.Value));
					LogicStatic.Instance.UserMacroCommandesStatic.AddDataPrimitif(Xml_Doc, Xml_XTTag, "Param", XTTag.Param.Value);
				}
				LogicStatic.Instance.UserMacroCommandesStatic.AddDataPrimitif(Xml_Doc, Xml_XTTag, "IpdBasedPlaylistElemID", XTTag.IpdBasedPlaylistElemID.Value);
				LogicStatic.Instance.UserMacroCommandesStatic.AddDataPrimitif(Xml_Doc, Xml_XTTag, "SQLStatus", XTTag.SQLStatus.Value);
				LogicStatic.Instance.UserMacroCommandesStatic.AddDataPrimitif(Xml_Doc, Xml_XTTag, "TagGuid", XTTag.TagGuid.Value);
				LogicStatic.Instance.UserMacroCommandesStatic.AddDataPrimitif(Xml_Doc, Xml_XTTag, "TcField", XTTag.TcField.Value);


				// The XTTag element is attached only after all its children are added. The root is
				// then added to the document after the declaration.
				Xml_Generic.AppendChild(Xml_XTTag);

				Xml_Doc.AppendChild(Xml_header);
				Xml_Doc.AppendChild(Xml_Generic);
				res = Xml_Doc.InnerXml;
			}
			catch (Exception ex){InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);}
			return res;
		}
		#endregion Fonction de conversion d'un objet en iaql pour insertion Bdd
	}
}
