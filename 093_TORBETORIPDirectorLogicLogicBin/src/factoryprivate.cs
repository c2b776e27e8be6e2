/*
 * Central point for creating the LogicBin objects behind their interfaces. Each method passes a
 * concrete type and its arguments, in the order given, to CreateInstance inherited from
 * FactoryPrivateBase, and returns the result as the interface. ListBinRules.Add uses the shared
 * Instance for treatment requests, and SubIDManagement.AddElement uses it for map entries. The
 * Execute builders take a checked params object, and the QueryParams builders take bin, asset and
 * asset item IDs.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    internal sealed class FactoryPrivate : FactoryPrivateBase
    {
        // *********************************************************************
        // Instance static
        // *********************************************************************
        public static FactoryPrivate Instance
        {
            get
            {
                // Returns the one object created by the static initializer; the constructor is
                // public, so separate instances can still be made.
                return s_Instance;
            }
        }
        // attributs privees
        private static FactoryPrivate s_Instance = new FactoryPrivate();

        // *********************************************************************
        // Constructeur
        // *********************************************************************
        public FactoryPrivate()
            : base("LogicBin")
        {
        }
        /// <summary>
        /// CreateILogicNewBinExecute
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <param name="_newBin"></param>
        /// <returns></returns>
        public ILogicNewBinExecute CreateILogicNewBinExecute(ILogicActionCheckBase<ILogicNewBinParams, IEmpty> _checkParams, ILogicBin _newBin)
        {
            // NewBinExecute gets the checked params and the new bin; it is the only Execute
            // builder here that takes a second argument.
            return CreateInstance<ILogicNewBinExecute>(typeof(NewBinExecute), _checkParams, _newBin);
        }
        /// <summary>
        /// CreateILogicMoveBinExecute
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        public ILogicMoveBinExecute CreateILogicMoveBinExecute(ILogicActionCheckBase<ILogicMoveBinParams, IEmpty> _checkParams)
        {
            // Pairs with ILogicMoveBinAction: its check type
            // ILogicActionCheckBase<ILogicMoveBinParams, IEmpty> matches that action's declared
            // check type.
            return CreateInstance<ILogicMoveBinExecute>(typeof(MoveBinExecute), _checkParams);
        }
        /// <summary>
        /// CreateILogicRenameBinExecute
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        public ILogicRenameBinExecute CreateILogicRenameBinExecute(ILogicActionCheckBase<ILogicRenameBinParams, IEmpty> _checkParams)
        {
            // Pairs with ILogicRenameBinAction, built from the checked rename params alone.
            return CreateInstance<ILogicRenameBinExecute>(typeof(RenameBinExecute), _checkParams);
        }
        /// <summary>
        /// CreateILogicDeleteBinExecute
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        public ILogicDeleteBinExecute CreateILogicDeleteBinExecute(ILogicActionCheckBase<ILogicDeleteBinParams, IEmpty> _checkParams)
        {
            // Pairs with ILogicDeleteBinAction, built from the checked delete params alone.
            return CreateInstance<ILogicDeleteBinExecute>(typeof(DeleteBinExecute), _checkParams);
        }
        /// <summary>
        /// CreateILogicDeleteBinRulesExecute
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        public ILogicDeleteBinRulesExecute CreateILogicDeleteBinRulesExecute(ILogicActionCheckBase<ILogicDeleteBinRulesParams, IEmpty> _checkParams)
        {
            // Pairs with ILogicDeleteBinRulesAction: the check type
            // ILogicActionCheckBase<ILogicDeleteBinRulesParams, IEmpty> matches that action's
            // declared check type.
            return CreateInstance<ILogicDeleteBinRulesExecute>(typeof(DeleteBinRulesExecute), _checkParams);
        }
        /// <summary>
        /// CreateILogicInsertElemInBinExecute
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        public ILogicInsertElemInBinExecute CreateILogicInsertElemInBinExecute(ILogicActionCheckBase<ILogicInsertElemInBinParams, IEmpty> _checkParams)
        {
            // Pairs with ILogicInsertElemInBinAction, whose params hold the bin ID, elements and
            // order value.
            return CreateInstance<ILogicInsertElemInBinExecute>(typeof(InsertElemInBinExecute), _checkParams);
        }
        /// <summary>
        /// CreateILogicMoveElemInBinExecute
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        public ILogicMoveElemInBinExecute CreateILogicMoveElemInBinExecute(ILogicActionCheckBase<ILogicMoveElemInBinParams, IEmpty> _checkParams)
        {
            // Pairs with ILogicMoveElemInBinAction, whose params hold the bin ID, elements and
            // _destOrder.
            return CreateInstance<ILogicMoveElemInBinExecute>(typeof(MoveElemInBinExecute), _checkParams);
        }
        /// <summary>
        /// CreateILogicRemoveElemFromBinExecute
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        public ILogicRemoveElemFromBinExecute CreateILogicRemoveElemFromBinExecute(ILogicActionCheckBase<ILogicRemoveElemFromBinParams, IEmpty> _checkParams)
        {
            // Pairs with ILogicRemoveElemFromBinAction, whose params hold the bin and its element
            // list.
            return CreateInstance<ILogicRemoveElemFromBinExecute>(typeof(RemoveElemFromBinExecute), _checkParams);
        }
        /// <summary>
        /// CreateILogicCreateBinRulesExecute
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        public ILogicCreateBinRulesExecute CreateILogicCreateBinRulesExecute(ILogicActionCheckBase<ILogicCreateBinRulesParams, IEmpty> _checkParams)
        {
            // Pairs with ILogicCreateBinRulesAction, whose params come from an ILogicBinRules
            // object.
            return CreateInstance<ILogicCreateBinRulesExecute>(typeof(CreateBinRulesExecute), _checkParams);
        }
        /// <summary>
        /// CreateILogicUpdateBinRulesExecute
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        public ILogicUpdateBinRulesExecute CreateILogicUpdateBinRulesExecute(ILogicActionCheckBase<ILogicUpdateBinRulesParams, IEmpty> _checkParams)
        {
            // Built from checked update-rules params, with the same shape as the create-rules
            // builder above.
            return CreateInstance<ILogicUpdateBinRulesExecute>(typeof(UpdateBinRulesExecute), _checkParams);
        }
        /// <summary>
        /// CreateILogicApplyBinRulesExecute
        /// </summary>
        /// <param name="_checkParams"></param>
        /// <returns></returns>
        public ILogicApplyBinRulesExecute CreateILogicApplyBinRulesExecute(ILogicActionCheckBase<ILogicApplyBinRulesParams, IEmpty> _checkParams)
        {
            // Pairs with ILogicApplyBinRulesAction, whose params hold a bin and a BinElemType.
            return CreateInstance<ILogicApplyBinRulesExecute>(typeof(ApplyBinRulesExecute), _checkParams);
        }
        /// <summary>
        /// CreateILogicBinRulesStatCollection
        /// </summary>
        /// <returns></returns>
        public ILogicBinRulesStatCollection CreateILogicBinRulesStatCollection()
        {
            // Takes no arguments, so BinRulesStatCollection is created with no input.
            return CreateInstance<ILogicBinRulesStatCollection>(typeof(BinRulesStatCollection));
        }
        /// <summary>
        /// CreateILogicBinRulesItem
        /// </summary>
        /// <param name="_ValidityFrom"></param>
        /// <param name="_ValidityTo"></param>
        /// <param name="_PostProcess"></param>
        /// <param name="_Filter"></param>
        /// <returns></returns>
        public ILogicBinRulesItem CreateILogicBinRulesItem(DateTime _ValidityFrom, DateTime _ValidityTo, LogicBinRulesFilter _PostProcess, LogicBinRulesFilter _Filter)
        {
            // The argument order is _ValidityFrom, _ValidityTo, _PostProcess, _Filter. Both
            // filters share the LogicBinRulesFilter type and both dates are DateTime, so a swap
            // compiles without error.
            return CreateInstance<ILogicBinRulesItem>(typeof(BinRulesItem), _ValidityFrom, _ValidityTo, _PostProcess, _Filter);
        }
        /// <summary>
        /// CreateILogicSubIDItemPrivateItem
        /// </summary>
        /// <param name="_id"></param>
        /// <returns></returns>
        public ILogicSubIDItemPrivateItem CreateILogicSubIDItemPrivateItem(Int32 _id, System.Guid _guid)
        {
            // Used by SubIDManagement.AddElement; ID then Guid, matching the SubIDItemPrivateItem
            // constructor.
            return CreateInstance<ILogicSubIDItemPrivateItem>(typeof(SubIDItemPrivateItem), _id, _guid);
        }
        /// <summary>
        /// CreateILogicSubIDItem
        /// </summary>
        /// <param name="_id"></param>
        /// <returns></returns>
        public ILogicSubIDItem CreateILogicSubIDItem(Int32 _id)
        {
            // Used by AddElement for the first row of an asset ID; SubIDItem starts with an empty
            // sub-item list.
            return CreateInstance<ILogicSubIDItem>(typeof(SubIDItem), _id);
        }
        /// <summary>
        /// CreateILogicSubIDManagement
        /// </summary>
        /// <returns></returns>
        public ILogicSubIDManagement CreateILogicSubIDManagement()
        {
            // SubIDManagement starts with an empty map, so lookups return nothing until InitList
            // has loaded data.
            return CreateInstance<ILogicSubIDManagement>(typeof(SubIDManagement));
        }
        /// <summary>
        /// CreateILogicBinTreatmentRequest
        /// </summary>
        /// <param name="_Type"></param>
        /// <param name="_ListIDs"></param>
        /// <param name="_Params"></param>
        /// <returns></returns>
        public ILogicBinTreatmentRequest CreateILogicBinTreatmentRequest(LogicBinTreatmentRequestType _Type, List<int> _ListIDs, object[] _Params)
        {
            // Called by ListBinRules.Add when no existing request can absorb the IDs; the ID list
            // and params array are passed on to the new request.
            return CreateInstance<ILogicBinTreatmentRequest>(typeof(BinTreatmentRequest), _Type, _ListIDs, _Params);
        }
        /// <summary>
        /// CreateILogicListBinRules
        /// </summary>
        /// <returns></returns>
        public ILogicListBinRules CreateILogicListBinRules()
        {
            // ListBinRules starts with an empty queue.
            return CreateInstance<ILogicListBinRules>(typeof(ListBinRules));
        }
        /// <summary>
        /// The three QueryParams builders share the order bin ID, asset ID, asset item ID; all
        /// three are Int32, so a swap compiles without error.
        /// </summary>
        public ILogicDeleteBinAndClipsQueryParams CreateILogicDeleteBinAndClipsQueryParams(Int32 _binID, Int32 _assetID, Int32 _assetItemID)
        {
            return CreateInstance<ILogicDeleteBinAndClipsQueryParams>(typeof(DeleteBinAndClipsQueryParams), _binID, _assetID, _assetItemID);
        }
        /// <summary>
        /// Builds the query params type that ILogicClearBinAction declares.
        /// </summary>
        public ILogicClearBinQueryParams CreateILogicClearBinQueryParams(Int32 _binID, Int32 _assetID, Int32 _assetItemID)
        {
            return CreateInstance<ILogicClearBinQueryParams>(typeof(ClearBinQueryParams), _binID, _assetID, _assetItemID);
        }
        /// <summary>
        /// Builds the query params type that ILogicDeleteOrRemoveBinElemAction declares, from the
        /// same three IDs.
        /// </summary>
        public ILogicDeleteOrRemoveBinElemQueryParams CreateILogicDeleteOrRemoveBinElemQueryParams(Int32 _binID, Int32 _assetID, Int32 _assetItemID)
        {
            return CreateInstance<ILogicDeleteOrRemoveBinElemQueryParams>(typeof(DeleteOrRemoveBinElemQueryParams), _binID, _assetID, _assetItemID);
        }

    }
}
