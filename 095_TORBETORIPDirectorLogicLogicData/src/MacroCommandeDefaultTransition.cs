/*
 * Macro command of the default-transition type whose only data is a comment, stored as XML under
 * an IpdDefaultTransition root. ToXml builds a declaration plus root, adds the comment through the
 * shared UserMacroCommandesStatic.AddNode helper and returns the document's InnerXml; FromXml
 * reads the comment back. Both log failures instead of throwing, and on failure ToXml returns an
 * empty string.
 */
using System;
using System.Xml;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Logic.LogicData
{
    class MacroCommandeDefaultTransition : ILogicMacroCommandeDefaultTransition
    {
        private string m_LogType = "MacroCommandeDefaultTransition";

        #region ILogicMacroCommandeDefaultTransition Members

        public string Comment
        {
            get;
            set;
        }

        #endregion

        #region ILogicMacroCommand Members

        public CIPRemoteConstants.MacroCommandeActionType ActionType
        {
            get
            {
                return CIPRemoteConstants.MacroCommandeActionType.TORBETOR_MACRO_COMMANDE_DEFAULT_TRANSITION;
            }
        }

        public void FromXml(string _Xml)
        {
            try
            {
                // Drops exactly one leading character when the text does not start with '<'. An
                // empty string throws here and is logged, leaving Comment unchanged.
                if (_Xml[0] != '<')
                    _Xml = _Xml.Substring(1);
                XmlDocument tmpXml = new XmlDocument();
                // With no resolver, external DTDs or entities named in the text are not fetched
                // while loading.
                tmpXml.XmlResolver = null;
                tmpXml.LoadXml(_Xml);
                foreach (XmlNode node in tmpXml.ChildNodes)
                {
                    if (node.Name == "IpdDefaultTransition")
                    {
                        XmlNodeList tmpList;
                        // The path is absolute from the document root. Without a Comment element
                        // the property keeps its previous value.
                        tmpList = node.SelectNodes("/IpdDefaultTransition/Comment");
                        if (tmpList != null && tmpList.Count>0)
                            Comment = tmpList[0].InnerText;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public string ToXml()
        {
            string sRetVal = string.Empty;
            try
            {
                XmlDocument tmpXml = new XmlDocument();
                XmlNode firstnode = tmpXml.CreateNode(XmlNodeType.XmlDeclaration, "", "");
                XmlElement xmlMacroNode = tmpXml.CreateElement("IpdDefaultTransition");

                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(tmpXml, xmlMacroNode, "Comment", Comment);

                // The declaration must be the document's first node, so it is appended before the
                // root.
                tmpXml.AppendChild(firstnode);
                tmpXml.AppendChild(xmlMacroNode);
                sRetVal = tmpXml.InnerXml;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return sRetVal;
        }
        #endregion
    }
}
