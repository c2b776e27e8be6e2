/*
 * Declares the static queries and updates around productions. These cover child productions,
 * takes, cuts and source-by-take rows, take, scene and production names resolved from an asset
 * item ID, take and scene counters, and a station's last production. Several methods take an
 * IDADBTransaction so they can run inside a caller's unit of work. All four Delete methods take
 * one, and each is scoped by production ID.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DAUserManager;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{    
    interface IDADC_ProductionStatic
    {         
        // Recuperation du nb enfant supprimable d'une CSV
        ReturnCodeGeneric<int?> GetChildProductionsCountWithDeleteRights(IDADBTransaction _transaction, int _ProductionID, IDAUserManager _userManager);
        ReturnCodeGeneric<List<int>> GetChildProductions(IDADBTransaction _transaction, int _productionID);
        ReturnCodeGeneric<List<IDADC_Take>> GetTakes(int _productionID);
        ReturnCodeGeneric<IDADC_Production> GetProductionFromID(int _ProductionID);
        /// <summary>
        /// The take number comes back as a ushort, so it is bounded to 0..65535, and it is read
        /// within the caller's transaction.
        /// </summary>
        ReturnCodeGeneric<ushort> GetCurrentTakeNumber(IDADBTransaction _transaction, int _productionID);
        ReturnCodeGeneric<string> GetTakeNameFromSourceItem(int _assetItemID);
        ReturnCodeGeneric<string> GetProductionNameFromSourceItem(int _assetItemID);
        ReturnCodeGeneric<string> GetSceneNameFromSourceItem(int _assetItemID);
        ReturnCodeGeneric<string> GetSceneNameFromTakeID(int _takeID);
        ReturnCodeGeneric<List<IDADC_Cut>> GetCuts(int _productionID, int _takeID); 
        /// <summary>
        /// A source-by-take row is located by its production, a ushort input index and a timecode
        /// together.
        /// </summary>
        ReturnCodeGeneric<IDADC_SourceByTake> GetSourceByTake(int _productionID, ushort _inputIndex, TimeCode _tc);
        ReturnCodeGeneric<ushort> UpdateCurrentSceneNumber(IDADBTransaction _transaction, int _productionID);
        /// <summary>
        /// _tcOut gives the out timecode and _isBad carries the bad flag for the take being
        /// stopped.
        /// </summary>
        ReturnCode MarkTakeAsStopping(int _productionID, TimeCode _tcOut, bool _isBad);
        ReturnCode InsertCut(int _sourceByTakeID, TimeCode _tcCut);
        ReturnCode UpdateLastStationProduction(int _poductionID, Guid _stationID);
        ReturnCodeGeneric<IDADC_Production> GetLastProduction(Guid _stationID);
        ReturnCode DeleteCuts(IDADBTransaction _transaction, int _productionID);
        ReturnCode DeleteSourceByTakeAsset(IDADBTransaction _transaction, int _productionID);
        ReturnCode DeleteSourceByTake(IDADBTransaction _transaction, int _productionID);
        ReturnCode DeleteTake(IDADBTransaction _transaction, int _productionID);
    }
}
