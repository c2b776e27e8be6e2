/*
 * Describes the general section of clip metadata: hi-res and lo-res paths, hi-res format, nested
 * file info and growing state. LoadFromXml fills it, and the source XmlElement is kept as a
 * read-only property.
 */
using System.Collections.Generic;
using System.Xml;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata
{
    /// <summary>
    /// There are three states, and NotGrowing is 0, so it is the default value.
    /// </summary>
    enum LogicFileGrowingInfo
    {
        NotGrowing,
        Growing,
        GrowingWithoutOut
    }

    internal interface ILogicGeneralInfosNode
    {
        int? FileFormatHiRes { get; set; }

        LogicFileGrowingInfo FileGrowing { get; set; }

        ILogicFileInfosNode FileInfo { get; set; }

        string FilePathHiRes { get; set; }

        string FilePathLoRes { get; set; }

        XmlElement XmlElement { get; }

        ReturnCodeGeneric<List<XMLReturnCode>> LoadFromXml(XmlElement _xmlElem
                                                           , CIPRemoteConstants.TorbetorMetadataParseMode _parseMode);
    }
}
