/*
 * A list of clip nodes loaded from XML; both LoadFromXml overloads take the same arguments as
 * those on ILogicClipNode, so a load can pass the same flags to each clip.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;
using System.Xml;

namespace TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata
{
    interface ILogicClipsInfosNode
    {
        List<ILogicClipNode> Clips { get; set; }

        ReturnCodeGeneric<List<XMLReturnCode>> LoadFromXml(XmlElement _xmlElem, CIPRemoteConstants.TorbetorMetadataParseMode _parseMode, bool _ImportProfile);
        ReturnCodeGeneric<List<XMLReturnCode>> LoadFromXml(XmlElement _xmlElem, CIPRemoteConstants.TorbetorMetadataParseMode _parseMode, bool _ImportProfile, bool _onlyVarIdUmId);
    }
}
