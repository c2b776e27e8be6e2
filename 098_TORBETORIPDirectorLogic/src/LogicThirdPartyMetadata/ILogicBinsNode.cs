/*
 * A list of bins loaded from an XML element; LoadFromXml reports its outcome with a list of
 * XMLReturnCode entries.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;
using System.Xml;

namespace TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata
{
    interface ILogicBinsNode
    {
        List<ILogicBinNode> Bins { get; set; }

        ReturnCodeGeneric<List<XMLReturnCode>> LoadFromXml(XmlElement _xmlElem, CIPRemoteConstants.TorbetorMetadataParseMode _parseMode);
    }
}
