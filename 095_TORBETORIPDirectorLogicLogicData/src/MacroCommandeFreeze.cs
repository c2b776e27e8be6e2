/*
 * Freeze macro command holding FreezeType, InsertMode, Duration, FieldIn, LinkTo and a comment,
 * stored as XML under an IpdFreeze root. ToXml writes the six values as child elements through
 * UserMacroCommandesStatic.AddNode and returns the document's InnerXml. FromXml reads each value
 * back by name, parsing enums with Enum.Parse and the two counts with uint.Parse. Failures are
 * logged and not rethrown, and on failure ToXml returns an empty string.
 */
using System;
using System.Xml;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Logic.LogicData
{
    class MacroCommandeFreeze : ILogicMacroCommandeFreeze
    {
        /// <summary>
        /// Category under which this class's exceptions are logged.
        /// </summary>
        private string m_LogType = "MacroCommandeFreeze";

        #region ILogicMacroCommandeFreeze Members

        public string Comment
        {
            get;
            set;
        }

        public uint Duration
        {
            get;
            set;
        }

        public uint FieldIn
        {
            get;
            set;
        }

        public CIPRemoteConstants.ElemFreezeMode FreezeType
        {
            get;
            set;
        }

        public CIPRemoteConstants.InsertMode InsertMode
        {
            get;
            set;
        }

        public CIPRemoteConstants.MacroCommandeLinkType LinkTo
        {
            get;
            set;
        }

        #endregion
        #region ILogicMacroCommand Members

        /// <summary>
        /// Fixed value that is neither read from nor written to the XML.
        /// </summary>
        public CIPRemoteConstants.MacroCommandeActionType ActionType
        {
            get
            {
                return CIPRemoteConstants.MacroCommandeActionType.TORBETOR_MACRO_COMMANDE_FREEZE;
            }
        }

        public void FromXml(string _Xml)
        {
            try
            {
                // Text not starting with '<' loses exactly its first character. Empty input throws
                // and is logged.
                if (_Xml[0] != '<')
                    _Xml = _Xml.Substring(1);
                XmlDocument tmpXml = new XmlDocument();
                tmpXml.XmlResolver = null;
                tmpXml.LoadXml(_Xml);
                // Only top-level nodes are scanned, and the loop ends at the first IpdFreeze
                // element.
                foreach (XmlNode node in tmpXml.ChildNodes)
                {
                    if (node.Name == "IpdFreeze")
                    {
                        XmlNodeList tmpList;
                        // Values are read in a fixed order and each is optional. The first value
                        // that fails to parse ends reading: a bad InsertMode, for example, leaves
                        // FreezeType updated but Duration, FieldIn, LinkTo and Comment untouched.
                        tmpList = node.SelectNodes("/IpdFreeze/FreezeType");
                        if (tmpList != null && tmpList.Count > 0)
                            FreezeType = (CIPRemoteConstants.ElemFreezeMode)Enum.Parse(typeof(CIPRemoteConstants.ElemFreezeMode), tmpList[0].InnerText);
                        tmpList = node.SelectNodes("/IpdFreeze/InsertMode");
                        if (tmpList != null && tmpList.Count > 0)
                            InsertMode = (CIPRemoteConstants.InsertMode)Enum.Parse(typeof(CIPRemoteConstants.InsertMode), tmpList[0].InnerText);
                        tmpList = node.SelectNodes("/IpdFreeze/Duration");
                        if (tmpList != null && tmpList.Count > 0)
                            Duration = uint.Parse(tmpList[0].InnerText);
                        tmpList = node.SelectNodes("/IpdFreeze/FieldIn");
                        if (tmpList != null && tmpList.Count > 0)
                            FieldIn = uint.Parse(tmpList[0].InnerText);                        
                        tmpList = node.SelectNodes("/IpdFreeze/LinkTo");
                        if (tmpList != null && tmpList.Count > 0)
                            LinkTo = (CIPRemoteConstants.MacroCommandeLinkType)Enum.Parse(typeof(CIPRemoteConstants.MacroCommandeLinkType), tmpList[0].InnerText);
                        tmpList = node.SelectNodes("/IpdFreeze/Comment");
                        if (tmpList != null && tmpList.Count > 0)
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
                XmlElement xmlMacroNode = tmpXml.CreateElement("IpdFreeze");

                // Element names must match the XPaths in FromXml exactly, since XPath matching is
                // case-sensitive.
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(tmpXml, xmlMacroNode, "Comment", Comment);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(tmpXml, xmlMacroNode, "Duration", Duration);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(tmpXml, xmlMacroNode, "FieldIn", FieldIn);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(tmpXml, xmlMacroNode, "FreezeType", FreezeType);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(tmpXml, xmlMacroNode, "InsertMode", InsertMode);                
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(tmpXml, xmlMacroNode, "LinkTo", LinkTo);

                // The declaration goes first so it heads the document output.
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
