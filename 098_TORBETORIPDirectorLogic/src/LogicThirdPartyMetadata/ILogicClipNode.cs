/*
 * A clip in the metadata tree, holding IPDirector and XFile clip info nodes.
 * AddIPDirectorClipInfoNode returns a bool, and LoadFromXml has an overload that adds the
 * _onlyVarIdUmId flag to the parse mode and import-profile arguments.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;
using System.Xml;

namespace TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata
{
    interface ILogicClipNode
    {
        bool AddIPDirectorClipInfoNode();

        ILogicIPDirectorClipInfosNode IPDirectorClipInfos { get; set; }
        ILogicXFileClipInfosNode XFileClipInfos { get; set; }

        ReturnCodeGeneric<List<XMLReturnCode>> LoadFromXml(XmlElement _xmlElem, CIPRemoteConstants.TorbetorMetadataParseMode _parseMode, bool _ImportProfile);
        ReturnCodeGeneric<List<XMLReturnCode>> LoadFromXml(XmlElement _xmlElem, CIPRemoteConstants.TorbetorMetadataParseMode _parseMode, bool _ImportProfile, bool _onlyVarIdUmId);
    }
}
