/*
 * Declares the drag-and-drop logic contract. It converts exchange objects to and from XML strings
 * and resolves exchange objects into typed results. It checks selections and assets for trains,
 * maps between assets and asset items, and looks up default nearline, XT and page values plus
 * storage information, several of these with a WithCache variant. Every method except
 * IsIpDragDropStruc returns a ReturnCodeGeneric, which the caller checks before using the value.
 * ILogicIsTrainTrainName pairs a train flag with the train's name.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicDragDropManagement
{
    internal interface ILogicDragDropManagement
    {
        /// <summary>
        /// The two XML methods mirror each other: this one turns ILogicExchangeObjects into a
        /// string, and FromXmlToCExchangeObjects parses a string back.
        /// </summary>
        ReturnCodeGeneric<String> FromCExchangeObjectsToXml(ILogicExchangeObjects _exchangeObject);

        ReturnCodeGeneric<ILogicExchangeObjects> FromXmlToCExchangeObjects(String _value);

        /// <summary>
        /// Three overloads resolve an exchange object: by type and Guid, by type and Int32 ID, or
        /// from an ILogicExchangeObject. The class constraint limits T to reference types.
        /// </summary>
        ReturnCodeGeneric<T> GetExchangeObject<T>(LogicExchangeObjectType _type, Guid _guid) where T : class;
        ReturnCodeGeneric<T> GetExchangeObject<T>(LogicExchangeObjectType _type, Int32 _id) where T : class;
        ReturnCodeGeneric<T> GetExchangeObject<T>(ILogicExchangeObject _exchangeObject) where T : class;

        Boolean IsIpDragDropStruc(String _value);

        /// <summary>
        /// The selection check comes in a Guid-list form and an Int32-list form for the same
        /// exchange-object type.
        /// </summary>
        ReturnCodeGeneric<Boolean> SelectionContainsTrain(LogicExchangeObjectType _type, List<Guid> _guids);
        ReturnCodeGeneric<Boolean> SelectionContainsTrain(LogicExchangeObjectType _type, List<Int32> _ids);

        /// <summary>
        /// The asset and asset-item train checks each come in Guid and Int32 forms, and each
        /// returns both the flag and the train name.
        /// </summary>
        ReturnCodeGeneric<ILogicIsTrainTrainName> AssetIsATrain(Guid _elemGuid);
        ReturnCodeGeneric<ILogicIsTrainTrainName> AssetIsATrain(Int32 _elemID);
        ReturnCodeGeneric<ILogicIsTrainTrainName> AssetItemIsATrain(Guid _elemGuid);
        ReturnCodeGeneric<ILogicIsTrainTrainName> AssetItemIsATrain(Int32 _elemID);
        /// <summary>
        /// The mapping methods work on lists in both directions, from asset items to assets and
        /// from assets or asset-item IDs to asset items.
        /// </summary>
        ReturnCodeGeneric<List<ILogicAsset>> GetAssetFromAssetItemGuid(List<Guid> _assetItemsGuid);
        ReturnCodeGeneric<List<ILogicAsset>> GetAssetFromAssetItemID(List<Int32> _assetItemsID);
        ReturnCodeGeneric<List<ILogicAssetItem>> GetAssetItemsFromAssetID(List<Int32> _assetID);
        ReturnCodeGeneric<List<ILogicAssetItem>> GetAssetItemsFromAssetItemID(List<Int32> _assetItemID);

        ReturnCodeGeneric<Int32> GetDefaultNearline();  
        ReturnCodeGeneric<Int32> GetDefaultNearlineWithCache();


        /// <summary>
        /// Each default lookup has a plain form and a WithCache form. The XT pair takes an
        /// xtNetwork number and returns a UInt32.
        /// </summary>
        ReturnCodeGeneric<UInt32> GetDefaultXTWithCache(int xtNetwork);  
        ReturnCodeGeneric<UInt32> GetDefaultXT(int xtNetwork);  
        
        ReturnCodeGeneric<Byte> GetDefaultPage();  
        ReturnCodeGeneric<ILogicDirectory> GetDirectory(Int32 _directoryID);
        
        ReturnCodeGeneric<String> GetDisplayLsmKeyForModule(CIPRemoteConstants.VirtualLsmIDModule _module, ILogicAssetItem _assetItem);
        ReturnCodeGeneric<List<LogicCopyMoveAction>> GetAllowedAction(ILogicExchangeObjects _exch);
        /// <summary>
        /// The storage mode and machine-type lookups are keyed by a uint serial number.
        /// </summary>
        ReturnCodeGeneric<CIPRemoteConstants.Mode> GetStorageModeWithCache(uint _lsmSerialNum);
        ReturnCodeGeneric<CIPRemoteConstants.AssetItemTypeModeFilter> GetAssetCompositionWithCache(int _assetID);
        ReturnCodeGeneric<CIPRemoteConstants.TypeMachine> GetStorageTypeMachineWithCache(uint _lsmSerialNum);

        ReturnCodeGeneric<Int32> GetMediaItemNearlineIdWithCache(Int32 _mediaItemId);
    }

    internal interface ILogicIsTrainTrainName
    {
        Boolean IsTrain { get; set; }
        String TrainName { get; set; }
    }
}
