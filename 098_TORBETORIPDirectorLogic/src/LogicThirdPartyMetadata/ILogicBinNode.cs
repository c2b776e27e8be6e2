/*
 * A bin read from XML, with a GUID, an optional ID and user ID, a name, publication targets kept
 * both as a string-to-int dictionary and as an int array, and an XmlElement.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;
using System.Xml;

namespace TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata
{
    interface ILogicBinNode
    {
        Guid BinGuid { get; set; }
        Int32? ID { get; set; }
        String Name { get; set; }
        Dictionary<String, Int32> PublishedTo { get; set; }
        Int32[] PublishedToID { get; set; }
        Int32? UserID { get; set; }
        XmlElement XMLElement { get; set; }

        ReturnCodeGeneric<List<XMLReturnCode>> LoadFromXml(XmlElement _xmlElem, CIPRemoteConstants.TorbetorMetadataParseMode _parseMode);
    }
}
