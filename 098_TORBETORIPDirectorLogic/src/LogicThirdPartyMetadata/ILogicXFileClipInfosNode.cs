/*
 * Defines the per-clip fields read from a clip-info XML node: camera data, clip name and IDs, two
 * IP address strings, five keyword slots, in/out limits and short points, rating, serial number,
 * user, video format and several TC values. LoadFromXml fills them from an XmlElement under a
 * parse mode, and an overload adds _onlyVarIdUmId. Both return parse problems as a list of
 * XMLReturnCode inside ReturnCodeGeneric.
 */
using System.Collections.Generic;
using System.Xml;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata
{
    internal interface ILogicXFileClipInfosNode
    {
        /// <summary>
        /// OffsetTC is a signed long?, unlike the unsigned in/out values below, so it can carry
        /// negative values.
        /// </summary>
        long? OffsetTC { get; set; }

        char? xfileCamera { get; set; }

        string xfileCameraLabel { get; set; }

        byte? xfileCameraPref { get; set; }

        string xfileClipIDSrc { get; set; }

        string xfileClipName { get; set; }

        string xfileFillAndKey { get; set; }

        CIPRemoteConstants.FillAndKeyType? xfileFillAndKeyType { get; set; }

        string xfileIPAddress1 { get; set; }

        string xfileIPAddress2 { get; set; }

        /// <summary>
        /// Keywords are five separate string slots rather than a list, so this node has room for at
        /// most five.
        /// </summary>
        string xfileKeyword1 { get; set; }

        string xfileKeyword2 { get; set; }

        string xfileKeyword3 { get; set; }

        string xfileKeyword4 { get; set; }

        string xfileKeyword5 { get; set; }

        uint? xfileLimitIn { get; set; }

        uint? xfileLimitOut { get; set; }

        short? xfileNumClip { get; set; }

        int? xfileRating { get; set; }

        uint? xfileSerialNumber { get; set; }

        // LyNx Variables
        ulong xfileShort_IN_LTCTC { get; set; }

        ulong xfileShort_IN_UserTC { get; set; }

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LoicXFileClipInfosNode.XfileShort_IN_UserTC_Type"]/*' />
        CIPRemoteConstants.TC_TYPE? XfileShort_IN_UserTC_Type { get; set; }

        uint? xfileShortIn { get; set; }

        uint? xfileShortOut { get; set; }

        string xfileUmID { get; set; }

        byte? xfileUserNb { get; set; }

        string xfileVarID { get; set; }

        CIPRemoteConstants.LSM_Video? xfileVideoFormat { get; set; }

        /// <summary>
        /// This is a non-nullable byte, unlike most fields here, so it always reads as some value
        /// and defaults to 0.
        /// </summary>
        byte xfileXT_Primary_TC { get; set; }

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="P:XfileClipInfosNodeTORBETOR.XfileXTMaterialID"]/*' />
        string XfileXTMaterialID { get; set; }

        ReturnCodeGeneric<List<XMLReturnCode>> LoadFromXml(XmlElement _xmlElem
                                                           , CIPRemoteConstants.TorbetorMetadataParseMode _parseMode);

        ReturnCodeGeneric<List<XMLReturnCode>> LoadFromXml(XmlElement _xmlElem
                                                          , CIPRemoteConstants.TorbetorMetadataParseMode _parseMode
                                                          , bool _onlyVarIdUmId);
    }
}
