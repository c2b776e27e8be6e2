/*
 * Declares the internal contract for TORBETOR metadata, joining ILogicThirdPartyMetadata,
 * ILogicMngtActionBase and IDisposable. ImportXmlFileOnDisk takes the XML and AV files as paths or
 * FileInfo, plus a media item, storage ID and a flag to ignore the DB revision, and returns an
 * ILogicImportUpdateXmlFileInfo. UpdateXmlFileOnDisk needs only a media item ID.
 * DecodeTORBETORMetadata parses an XmlElement into a node plus errors through out parameters,
 * while the two Get methods pull out single values. ExportTORBETORMetadata and the
 * ExportIPDMetadata_V2 overloads build XmlElements, and Execute runs the generate and rescan
 * checks.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

#endregion

namespace TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata
{
    #region Class

    /// <summary>
    /// This class :
    /// -Get the method of ILogicThirdPartyMetadataExternal (same names)
    /// -Override methods (if needed) method of LogicActionBase
    /// -Find your specific actions to execute before, after a method (code ILogicThirdPartyMetadataExternal) OR
    /// before or after a Kernel method (code LogicActionBase);
    /// Import/Export Metadata
    /// </summary>
    /// <remarks></remarks>
    internal interface ILogicThirdPartyMetadataInternal : ILogicThirdPartyMetadata
        , ILogicMngtActionBase
        , IDisposable
    {
        #region Import

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicThirdPartyMetadataInternal.ImportXmlFileOnDisk(System.String,System.String,TORBETOR.IPDirector.DataAccess.DADataObject.IDAMediaItem,System.Int32,System.Boolean)"]/*' />
        ReturnCodeGeneric<ILogicImportUpdateXmlFileInfo> ImportXmlFileOnDisk(
            string _xmlFilename,
            string _avFileName,
            IDAMediaItem _mediaItem,
            int _storageID,
            bool _ignoreDBRevision);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicThirdPartyMetadataInternal.ImportXmlFileOnDisk(System.IO.FileInfo,System.IO.FileInfo,TORBETOR.IPDirector.DataAccess.DADataObject.IDAMediaItem,System.Int32,System.Boolean)"]/*' />
        /// <remarks>
        /// Cross Line
        /// </remarks>
        ReturnCodeGeneric<ILogicImportUpdateXmlFileInfo> ImportXmlFileOnDisk(
            FileInfo _xmlFile,
            FileInfo _avFile,
            IDAMediaItem _mediaItem,
            int _storageID,
            bool _ignoreDBRevision);
        
        #endregion

        #region Export

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicThirdPartyMetadataInternal.UpdateXmlFileOnDisk(System.Int32)"]/*' />
        ReturnCodeGeneric<ILogicImportUpdateXmlFileInfo> UpdateXmlFileOnDisk(int _mediaItemID);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicThirdPartyMetadataInternal.ExportTORBETORMetadata(TORBETOR.IPDirector.DataAccess.DADataObject.IDAStorage,TORBETOR.IPDirector.DataAccess.DADataObject.IDAMediaItem,System.Collections.Generic.List{TORBETOR.IPDirector.DataAccess.DADataObject.IDAAsset},TORBETOR.IPDirector.DataAccess.DADataObject.IDAAssetItem,System.Collections.Generic.List{TORBETOR.IPDirector.DataAccess.DADataObject.IDAAssetItem},System.Xml.XmlDocument,System.String,System.String,TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata.LogicExportMode,TORBETOR.IPDirector.DataAccess.DADataObject.IDAMetadataContext,System.Boolean)"]/*' />
        XmlElement ExportTORBETORMetadata(IDAStorage _storage,
                                     IDAMediaItem _mediaItem,
                                     List<IDAAsset> _assets,
                                     IDAAssetItem _masterAssetItem,
                                     List<IDAAssetItem> _assetItems,
                                     XmlDocument _xmlDoc,
                                     string _prefix,
                                     string _namespaceURI,
                                     LogicExportMode _exportMode,
                                     IDAMetadataContext _IDAMetadataContext,
                                     bool _ignoreLogsMetadata);

        #endregion

        #region Utils : International/PLM

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicThirdPartyMetadataInternal.GetTcSystemFromTORBETORMetadata(System.Xml.XmlElement)"]/*' />
        /// <remarks>
        /// Get TimeCode System from TORBETOR Metadata
        /// </remarks>
        ReturnCodeGeneric<CIPRemoteConstants.LSM_Video?> GetTcSystemFromTORBETORMetadata(XmlElement _jobDoc);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicThirdPartyMetadataInternal.GetUmIdVarIDFromTORBETORMetadata(System.Xml.XmlElement)"]/*' />
        ReturnCodeGeneric<ILogicUmIDVarID> GetUmIdVarIDFromTORBETORMetadata(XmlElement _jobDoc);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicThirdPartyMetadataInternal.DecodeTORBETORMetadata(System.Xml.XmlElement,TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.TorbetorMetadataParseMode,TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata.ILogicTORBETORMetadataNode@,System.Collections.Generic.List{TORBETOR.IPDirector.Infrastructure.InfraLibrary.XMLReturnCode}@)"]/*' />
        bool DecodeTORBETORMetadata(
            XmlElement _jobDoc
            , CIPRemoteConstants.TorbetorMetadataParseMode _parseMode
            , out ILogicTORBETORMetadataNode _torbetorMetadata
            , out List<XMLReturnCode> _errors);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicThirdPartyMetadataInternal.DecodeTORBETORMetadata(System.Xml.XmlElement,TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.TorbetorMetadataParseMode,TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata.ILogicTORBETORMetadataNode@,System.Collections.Generic.List{TORBETOR.IPDirector.Infrastructure.InfraLibrary.XMLReturnCode}@,System.Boolean)"]/*' />
        bool DecodeTORBETORMetadata(
            XmlElement _jobDoc
            , CIPRemoteConstants.TorbetorMetadataParseMode _parseMode
            , out ILogicTORBETORMetadataNode _torbetorMetadata
            , out List<XMLReturnCode> _errors, bool _ImportProfile);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicThirdPartyMetadataInternal.ImportMetadata(System.Xml.XmlElement,System.Boolean,System.Collections.Generic.List{TORBETOR.IPDirector.Infrastructure.InfraLibrary.XMLReturnCode}@)"]/*' />
        ReturnCodeGeneric<List<XMLReturnCode>> ImportMetadata(XmlElement _jobDoc, bool _dummy, out List<XMLReturnCode> _errors);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicThirdPartyMetadataInternal.ImportMetadata(System.Xml.XmlElement,TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.TorbetorMetadataParseMode,System.Collections.Generic.List{TORBETOR.IPDirector.Infrastructure.InfraLibrary.XMLReturnCode}@)"]/*' />
        ReturnCodeGeneric<List<XMLReturnCode>> ImportMetadata(XmlElement _jobDoc
                                                  , CIPRemoteConstants.TorbetorMetadataParseMode _parseMode
                                                  , out List<XMLReturnCode> _errors);

        #endregion

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicThirdPartyMetadataInternal.ExportIPDMetadata_V2(TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata.LogicElemType,System.Int32,System.Xml.XmlDocument,System.Xml.XmlElement@)"]/*' />
        bool ExportIPDMetadata_V2(LogicElemType _elemType
                                  , int _elementID
                                  , XmlDocument _jobDoc
                                  , out XmlElement _xmlNode);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicThirdPartyMetadataInternal.ExportIPDMetadata_V2(TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata.LogicElemType,System.Int32,System.Xml.XmlDocument,System.Guid,System.Xml.XmlElement@)"]/*' />
        bool ExportIPDMetadata_V2(LogicElemType _elemType
                                  , int _elementID
                                  , XmlDocument _jobDoc
                                  , Guid _NewAssetGuid
                                  , out XmlElement _xmlNode);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicThirdPartyMetadataInternal.ExportIPDMetadata_V2(TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata.LogicElemType,System.Int32,System.Xml.XmlDocument,System.Guid,System.Xml.XmlElement@,System.Boolean)"]/*' />
        bool ExportIPDMetadata_V2(LogicElemType _elemType
                                  , int _elementID
                                  , XmlDocument _jobDoc
                                  , Guid _NewAssetGuid
                                  , out XmlElement _xmlNode
                                  , bool _ExportUmIDInfo);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicThirdPartyMetadataInternal.ExportIPDMetadata_V2(TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata.LogicElemType,System.Int32,System.Xml.XmlDocument,System.Guid,System.Xml.XmlElement@,System.Boolean,System.Boolean)"]/*' />
        bool ExportIPDMetadata_V2(LogicElemType _elemType
                                  , int _elementID
                                  , XmlDocument _jobDoc
                                  , Guid _NewAssetGuid
                                  , out XmlElement _xmlNode
                                  , bool _ExportUmIDInfo
                                  , bool _ExportVarIDInfo);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicThirdPartyMetadataInternal.ExportIPDMetadata_V2(TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata.LogicElemType,System.Int32,System.Xml.XmlDocument,System.Guid,System.Xml.XmlElement@,System.Boolean,System.Boolean,System.Boolean,System.Guid)"]/*' />
        bool ExportIPDMetadata_V2(LogicElemType _elemType
                                  , int _elementID
                                  , XmlDocument _jobDoc
                                  , Guid _NewAssetGuid
                                  , out XmlElement _xmlNode
                                  , bool _ExportUmIDInfo
                                  , bool _ExportVarIDInfo
                                  , bool _ExportGangInfo
                                  , Guid _NewFKGuid);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicThirdPartyMetadataInternal.Execute(TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata.ILogicGenerateXMLMetadataCheck)"]/*' />
        ReturnCodeGeneric<ILogicGenerateXMLMetadataExecute> Execute(ILogicGenerateXMLMetadataCheck _checkParams);

        /// <include file='CodeComments.xml' path='CodeComments/Members/Member[@name="M:LogicThirdPartyMetadataInternal.Execute(TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata.ILogicRescanXMLMetadataCheck)"]/*' />
        ReturnCodeGeneric<ILogicRescanXMLMetadataExecute> Execute(ILogicRescanXMLMetadataCheck _checkParams);
    } // ILogicThirdPartyMetadataInternal {}

    /// <summary>
    /// This enum selects what ExportIPDMetadata_V2 exports: every overload takes a LogicElemType
    /// first and an int _elementID second, so the pair names both the kind and the record. The
    /// overloads form a chain, each adding to the previous one: _NewAssetGuid, then
    /// _ExportUmIDInfo, then _ExportVarIDInfo, then _ExportGangInfo together with _NewFKGuid. All
    /// of them return a bool and hand the element out through an out parameter, which C# requires
    /// to be assigned on every normal return, so the bool, not the element, tells whether the
    /// export worked.
    /// </summary>
    internal enum LogicElemType
    {
        /// <summary>
        /// Members carry explicit values, so reordering the lines keeps each number, but changing a
        /// value changes what any int cast to this enum maps to. AssetItem is 0 and therefore also
        /// default(LogicElemType), so an unassigned field of this type reads as AssetItem rather
        /// than as an error.
        /// </summary>
        AssetItem = 0
        , Playlist = 1
        , Timeline = 2
        , Edit = 3
    } // LogicElemType {}

    /// <summary>
    /// Chooses how ExportTORBETORMetadata shapes its output. The values are fixed numerically, so
    /// new modes should be appended rather than inserted. DBActiveX is the mode that drops specific
    /// nodes from the produced XML.
    /// </summary>
    internal enum LogicExportMode
    {
        /// <summary>
        /// Normal is 0, so default(LogicExportMode) and any unassigned field of this type mean
        /// Normal. The mode reaches ExportTORBETORMetadata as _exportMode, together with the
        /// storage, media item, asset list, master asset item and asset item list. That method also
        /// takes the target XmlDocument with a prefix and namespace URI for the new element, a
        /// metadata context and a flag to skip logs metadata.
        /// </summary>
        Normal = 0
        , Playlist = 1
        , OCX = 2
        , XmlUnitJob = 3
        , DBActiveX = 4
        // This value is used in the ExportTORBETORMetadata method for removing specific nodes in the XML file
        // produced by the DBActiveX (AddAssetItemExtInfo)
    } // LogicExportMode {}

    /// <summary>
    /// Pairs the two identity strings that GetUmIdVarIDFromTORBETORMetadata returns together, so a
    /// caller gets both from one parse of the metadata element.
    /// </summary>
    interface ILogicUmIDVarID
    {
        /// <summary>
        /// This is the same pair of names as xfileUmID and xfileVarID on ILogicXFileClipInfosNode,
        /// whose LoadFromXml overload takes an _onlyVarIdUmId flag. As a plain string with a
        /// setter, its content has no type-level limit and it may be null.
        /// </summary>
        string UmID { get; set; }

        /// <summary>
        /// The interface has no access modifier, so as a top-level type it is internal, like every
        /// other declaration in this namespace, and cannot be used outside the assembly. The second
        /// DecodeTORBETORMetadata overload adds _ImportProfile, the same flag name that
        /// ILogicIPDirectorClipInfosNode.LoadFromXml takes.
        /// </summary>
        string VarID { get; set; }
    } // LogicUmIDVarID {}

    #endregion
}
