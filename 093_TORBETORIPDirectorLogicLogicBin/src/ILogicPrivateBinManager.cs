/*
 * Declares the internal contracts behind bin (container) operations: action interfaces for moving
 * bins, moving, removing and reordering elements, creating and renaming bins and updating bin
 * rules, plus the private bin manager they are typed against. Each action interface closes
 * ILogicActionBase over its own params, check and execute types, IEmpty and
 * ILogicPrivateBinManager, and adds a CreateParams factory that returns its params wrapped in a
 * ReturnCodeGeneric. The manager combines the internal and public bin manager views with
 * IDisposable and adds position upkeep, deletion, post-processing and rule-queueing members. A
 * sub-ID lookup contract and an enum of treatment request kinds complete the file.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace TORBETOR.IPDirector.Logic.LogicBin
{
    /// <summary>
    /// MoveBinAction
    /// </summary>
    interface ILogicMoveBinAction : ILogicActionBase<ILogicMoveBinParams,
                                                    ILogicActionCheckBase<ILogicMoveBinParams, IEmpty>,
                                                    ILogicMoveBinExecute, IEmpty, ILogicPrivateBinManager>
    {
        /// <summary>
        /// Takes the destination parent first and the bin being moved second; the result wraps the
        /// params so a failure can be reported without throwing.
        /// </summary>
        ReturnCodeGeneric<ILogicMoveBinParams> CreateParams(ILogicBin _newParentBin, ILogicBin _bin);
    }

    /// <summary>
    /// MoveElemInBinsAction
    /// </summary>
    interface ILogicMoveElemInBinAction : ILogicActionBase<ILogicMoveElemInBinParams,
                                                    ILogicActionCheckBase<ILogicMoveElemInBinParams, IEmpty>,
                                                    ILogicMoveElemInBinExecute, IEmpty, ILogicPrivateBinManager>
    {
        /// <summary>
        /// Several elements of one bin share a single target position, so the elements are moved as
        /// a block rather than placed one by one.
        /// </summary>
        ReturnCodeGeneric<ILogicMoveElemInBinParams> CreateParams(ILogicBin _bin, ILogicBinElem[] _elems,
                                                                  Int32 _newPosition);
    }       

    interface ILogicNewBinAction : ILogicActionBase<ILogicNewBinParams,
                                                    ILogicActionCheckBase<ILogicNewBinParams, IEmpty>,
                                                    ILogicNewBinExecute, IEmpty, ILogicPrivateBinManager>
    {
        /// <summary>
        /// Carries a caller-supplied Guid for the new bin, a flag for whether the bin is inserted
        /// in memory, and an optional database transaction so the creation can join a wider unit of
        /// work.
        /// </summary>
        ReturnCodeGeneric<ILogicNewBinParams> CreateParams(ILogicBin _parent,
                                                           String _name, String _desc,
                                                           CIPRemoteConstants.BinType _type, Boolean _ignoreUserRights, 
                                                           Guid _binGuid, Boolean _insertInMemory, IDADBTransaction _transation);

        /// <summary>
        /// Same as the overload above, with an extra _forceSystemDirectory flag placed before the
        /// transaction.
        /// </summary>
        ReturnCodeGeneric<ILogicNewBinParams> CreateParams(ILogicBin _parent,
                                                           String _name, String _desc,
                                                           CIPRemoteConstants.BinType _type, Boolean _ignoreUserRights, 
                                                           Guid _binGuid, Boolean _insertInMemory, Boolean _forceSystemDirectory, IDADBTransaction _transation);

    }

    /// <summary>
    /// Adds a settable DBTransation to the public new-bin params, which gives the private view a
    /// place to hold the IDADBTransaction that CreateParams accepts.
    /// </summary>
    interface ILogicNewBinParamsPrivate : ILogicNewBinParams, ILogicActionParamsBase
    {
        IDADBTransaction DBTransation
        {
            get;
            set;
        }

    }

    /// <summary>
    /// Every action interface in this file names this type as its manager, so the members below are
    /// what action implementations can reach beyond the public bin manager.
    /// </summary>
    interface ILogicPrivateBinManager : ILogicInternalBinManager, ILogicBinManager, ILogicMngtActionBase, IDisposable
    {
        Logic.LogicUserManager.ILogicUserManagerInternal UserManager { get; }

        IDABinTree BinTree { get; }        

        /// <summary>
        /// The Boolean result reports success. The single out type describes the whole element
        /// array rather than one type per element.
        /// </summary>
        Boolean GetBinIDFromElems(ILogicBinElem[] _elems, out Int32[] _elemIDs, out CIPRemoteConstants.BinElemType _type);

        List<Int32> GetElement(Int32 _BinID, CIPRemoteConstants.BinElemType _Type, Boolean _IgnoreUserRights);

        /// <summary>
        /// Adds an _Ordered flag to the overload above. The result is a list of element IDs of the
        /// given type held by the bin.
        /// </summary>
        List<Int32> GetElement(Int32 _BinID, CIPRemoteConstants.BinElemType _Type, Boolean _IgnoreUserRights, Boolean _Ordered);

        /// <summary>
        /// Efface tous les lien fils d un parent et flag pour destruction
        /// </summary>
        /// <param name="_bin"></param>       : bin parent
        void FlagBinForDeletion(ILogicBin _bin);

        void LogTableBin();

        /// <summary>
        /// Retourne la dernière position utilisé dans une table de la base de données
        /// </summary>
        /// <param name="_BinID"></param>        : id du conteneur
        /// <param name="_Type"></param>         : type du conteneur
        /// <returns></returns>                 : Dernière position ou Int32.Minvalue si erreur
        Int32 GetLastPosition(Int32 _BinID, CIPRemoteConstants.BinElemType _Type);

        /// <summary>
        /// Décale les positions après suppression
        /// </summary>
        /// <param name="_BinID"></param>        : id du conteneur
        /// <param name="_Type"></param>         : type du conteneur
        /// <param name="_Start"></param>        : Position de départ en décalage
        /// <param name="_Nb"></param>           : Nombre a décaler
        void DecalPosition(Int32 _BinID, CIPRemoteConstants.BinElemType _Type, Int32 _Start, Int32 _Nb);

        /// <summary>
        /// Maps bin elements to their Guids, returned as an array.
        /// </summary>
        Guid[] GetListGuid(ILogicBinElem[] _elems);

        void PrivateDeleteRules(Int32 _BinID);

        /// <summary>
        /// _RemoveEntry lets the caller choose whether the bin's entry is removed as part of the
        /// post-processing.
        /// </summary>
        void PrivateDeletePostProcess(Int32 _BinID, Boolean _RemoveEntry);

        /// <summary>
        /// ApplyPostProcess and AutoPublishElem share the same inputs: a bin, one element type and
        /// the element IDs concerned.
        /// </summary>
        void ApplyPostProcess(Int32 _BinID, CIPRemoteConstants.BinElemType _Type, List<Int32> _ElemIDs);

        void AutoPublishElem(Int32 _BinID, CIPRemoteConstants.BinElemType _Type, List<Int32> _ElemIDs);

        /// <summary>
        /// Reordonne après effacement
        /// </summary>
        /// <param name="_BinID"></param>
        /// <param name="_Type"></param>
        void ReordonneAll(Int32 _BinID, CIPRemoteConstants.BinElemType _Type);

        /// <summary>
        /// Persists bin rules given through their internal view and reports the outcome as a
        /// ReturnCode.
        /// </summary>
        ReturnCode SaveData(ILogicInternalBinRules _logicBinRules);

        /// <summary>
        /// Queues work by request kind: the enum value selects the treatment, _ids lists the
        /// targets, and _args carries any extra values the chosen kind needs.
        /// </summary>
        void AddApplyBinRules(LogicBinTreatmentRequestType _type, List<Int32> _ids, params Object[] _args);

        /// <summary>
        /// Its parameters match the first ILogicNewBinAction.CreateParams overload, and it returns
        /// the same check type that action uses. There is no forced-system-directory variant here.
        /// </summary>
        ReturnCodeGeneric<ILogicActionCheckBase<ILogicNewBinParams, IEmpty>> CreateNewBinAction(ILogicBin _parent,
                                                                                                String _name, String _desc,
                                                                                                CIPRemoteConstants.BinType _type,
                                                                                                Boolean _ignoreUserRights, 
                                                                                                Guid _binGuid,
                                                                                                Boolean _insertInMemory, IDADBTransaction _transaction);

        /// <summary>
        /// Takes the same inputs as ILogicRemoveElemFromBinAction.CreateParams but returns a plain
        /// ReturnCode.
        /// </summary>
        ReturnCode RemoveElemFromBin(ILogicBin _bin, ILogicBinElem[] _elems, Int32 _assetItemIDFromImportXML);
    }

    interface ILogicRemoveElemFromBinAction : ILogicActionBase<ILogicRemoveElemFromBinParams,
                                                    ILogicActionCheckBase<ILogicRemoveElemFromBinParams, IEmpty>,
                                                    ILogicRemoveElemFromBinExecute, IEmpty, ILogicPrivateBinManager>
    {
        ReturnCodeGeneric<ILogicRemoveElemFromBinParams> CreateParams(ILogicBin _bin,
                                                          ILogicBinElem[] _elems, int _assetItemIDFromImportXML);
    }

    /// <summary>
    /// Unlike the other actions, this one uses its own ILogicRemoveElemFromBinsCheck type. Its
    /// params are built from an element type and element IDs, not from a bin.
    /// </summary>
    interface ILogicRemoveElemFromBinsAction : ILogicActionBase<ILogicRemoveElemFromBinsParams,
                                                    ILogicRemoveElemFromBinsCheck,
                                                    ILogicRemoveElemFromBinsExecute, IEmpty, ILogicPrivateBinManager>
    {
        ReturnCodeGeneric<ILogicRemoveElemFromBinsParams> CreateParams(CIPRemoteConstants.BinElemType _type, 
                                                                       List<Int32> _elemIDs);
    }

    interface ILogicRenameBinAction : ILogicActionBase<ILogicRenameBinParams,
                                                    ILogicActionCheckBase<ILogicRenameBinParams, IEmpty>,
                                                    ILogicRenameBinExecute, IEmpty, ILogicPrivateBinManager>
    {
        /// <summary>
        /// Only the bin and the user-rights flag are passed, so the new name is not given through
        /// this factory.
        /// </summary>
        ReturnCodeGeneric<ILogicRenameBinParams> CreateParams(ILogicBin _bin, Boolean _ignoreUserRights);
    }


    /// <summary>
    /// Pairs an asset ID with the sub-items recorded under it.
    /// </summary>
    interface ILogicSubIDItem
    {
        /// <summary>
        /// ID de l asset
        /// </summary>
        Int32 ID { get; }

        /// <summary>
        /// Each sub-item carries both a Guid and an ID.
        /// </summary>
        List<ILogicSubIDItemPrivateItem> ListSubItem { get; }
    }

    interface ILogicSubIDItemPrivateItem
    {
        /// <summary>
        /// Guid de l asset
        /// </summary>
        Guid Guid { get; }

        /// <summary>
        /// ID de l asset
        /// </summary>
        Int32 ID { get; }
    }

    /// <summary>
    /// Resolves sub-elements of an element, either as IDs or as Guids.
    /// </summary>
    interface ILogicSubIDManagement
    {
        /// <summary>
        /// Takes both the ID and the Guid of the element whose sub-element Guids are wanted.
        /// </summary>
        List<Guid> GetSubGuid(Int32 _id, Guid _elementGuid);

        List<Int32> GetSubID(Int32 _id);

        /// <summary>
        /// Receives a list of IDs together with the element type they belong to.
        /// </summary>
        void InitList(List<Int32> _listID, CIPRemoteConstants.BinElemType _Type);
    }

    interface ILogicUpdateBinRulesAction : ILogicActionBase<ILogicUpdateBinRulesParams,
                                                    ILogicActionCheckBase<ILogicUpdateBinRulesParams, IEmpty>,
                                                    ILogicUpdateBinRulesExecute, IEmpty, ILogicPrivateBinManager>
    {
        ReturnCodeGeneric<ILogicUpdateBinRulesParams> CreateParams(ILogicBinRules _binRules);
    }

    /// <summary>
    /// Request kinds accepted by AddApplyBinRules. They fall into three families: rule runs per
    /// element kind, rule application and post-processing or publishing, and full reordering per
    /// element kind.
    /// </summary>
    public enum LogicBinTreatmentRequestType
    {
        PerformBinRulesPlaylist,
        PerformBinRulesAsset,
        PerformBinRulesTimeLine,
        ApplyBinRules,
        ApplyAllBinRules,
        ApplyPostProcess,
        AutoPublishElem,
        /// <summary>
        /// The ReordonneAll kinds come in one value per element kind, namely asset, playlist,
        /// timeline and edit, whereas the manager's ReordonneAll method takes the type as a
        /// parameter.
        /// </summary>
        ReordonneAllAsset,
        ReordonneAllPlaylist,
        ReordonneAllTimeline,
        ReordonneAllEdit,
    }
}
