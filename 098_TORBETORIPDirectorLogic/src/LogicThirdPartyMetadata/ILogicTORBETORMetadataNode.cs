/*
 * Root of the metadata tree: clips information, general information and a nullable revision.
 * UpdateRevision takes an int and returns a bool, and LoadFromXml takes a parse mode and an
 * import-profile flag.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;
using System.Xml;

namespace TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata
{
    interface ILogicTORBETORMetadataNode
    {
        ILogicClipsInfosNode ClipsInfos { get; set; }
        ILogicGeneralInfosNode GeneralInfos { get; set; }
        int? Revision { get; set; }

        bool UpdateRevision(int _revision);

        ReturnCodeGeneric<List<XMLReturnCode>> LoadFromXml(XmlElement _xmlElem, CIPRemoteConstants.TorbetorMetadataParseMode _parseMode, bool _importProfile);
    }
}
