/*
 * Effects macro command holding a macro type, video and audio effects with their durations, and a
 * comment, stored as XML under an IpdEffects root. ToXml writes the six values as child elements
 * in alphabetical order through UserMacroCommandesStatic.AddNode. FromXml reads them back by
 * element name, parsing enums with Enum.Parse and durations with int.Parse. ActionType is fixed,
 * so the kind of command is not written to the XML. Failures are logged, not thrown.
 */
using System;
using System.Xml;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Logic.LogicData
{
    class MacroCommandeEffect : ILogicMacroCommandeEffect
    {
        private string m_LogType = "MacroCommandeEffect";

        #region ILogicMacroCommandeEffect Members
        public CIPRemoteConstants.AudioFX AudioFx
        {
            get;
            set;
        }
        public int AudioFxDuration
        {
            get;
            set;
        }
        public string Comment
        {
            get;
            set;
        }
        public LogicMacroType MacroType
        {
            get;
            set;
        }
        public CIPRemoteConstants.VideoFX VideoFX
        {
            get;
            set;
        }
        public int VideoFxDuration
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
                return CIPRemoteConstants.MacroCommandeActionType.TORBETOR_MACRO_COMMANDE_EFFECTS;
            }
        }
        public void FromXml(string _Xml)
        {
            try
            {
                // Applies the same one-character trim as the other macro commands. An empty string
                // throws and is logged with no property changed.
                if (_Xml[0] != '<')
                    _Xml = _Xml.Substring(1);
                XmlDocument tmpXml = new XmlDocument();
                tmpXml.XmlResolver = null;
                tmpXml.LoadXml(_Xml);
                foreach (XmlNode node in tmpXml.ChildNodes)
                {
                    if (node.Name == "IpdEffects")
                    {
                        XmlNodeList tmpList;                        
                        
                        // Each element is optional, and a missing one leaves its property
                        // unchanged. Reading stops at the first bad value: if VideoFX holds text
                        // that is neither a member name nor a number, Enum.Parse throws. MacroType
                        // then keeps its new value, while AudioFx, both durations and Comment are
                        // not read.
                        tmpList = node.SelectNodes("/IpdEffects/MacroType");
                        if (tmpList != null && tmpList.Count > 0)
                            MacroType = (LogicMacroType)Enum.Parse(typeof(LogicMacroType), tmpList[0].InnerText);
                        tmpList = node.SelectNodes("/IpdEffects/VideoFX");
                        if (tmpList != null && tmpList.Count > 0)
                            VideoFX = (CIPRemoteConstants.VideoFX)Enum.Parse(typeof(CIPRemoteConstants.VideoFX), tmpList[0].InnerText);
                        tmpList = node.SelectNodes("/IpdEffects/AudioFx");
                        if (tmpList != null && tmpList.Count > 0)
                            AudioFx = (CIPRemoteConstants.AudioFX)Enum.Parse(typeof(CIPRemoteConstants.AudioFX), tmpList[0].InnerText);
                        tmpList = node.SelectNodes("/IpdEffects/VideoFxDuration");
                        if (tmpList != null && tmpList.Count > 0)
                            VideoFxDuration = int.Parse(tmpList[0].InnerText);
                        tmpList = node.SelectNodes("/IpdEffects/AudioFxDuration");
                        if (tmpList != null && tmpList.Count > 0)
                            AudioFxDuration = int.Parse(tmpList[0].InnerText);
                        tmpList = node.SelectNodes("/IpdEffects/Comment");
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
                XmlElement xmlMacroNode = tmpXml.CreateElement("IpdEffects");

                // Element names here must match those read in FromXml exactly, since XPath
                // matching is case-sensitive (AudioFx but VideoFX).
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(tmpXml, xmlMacroNode, "AudioFx", AudioFx);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(tmpXml, xmlMacroNode, "AudioFxDuration", AudioFxDuration);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(tmpXml, xmlMacroNode, "Comment", Comment);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(tmpXml, xmlMacroNode, "MacroType", MacroType);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(tmpXml, xmlMacroNode, "VideoFX", VideoFX);
                LogicStatic.Instance.UserMacroCommandesStatic.AddNode(tmpXml, xmlMacroNode, "VideoFxDuration", VideoFxDuration);
                
                // The declaration is appended first so it heads the document. InnerXml then yields
                // the declaration followed by the IpdEffects element.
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
