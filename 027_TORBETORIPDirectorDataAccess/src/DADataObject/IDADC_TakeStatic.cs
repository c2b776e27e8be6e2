/*
 * Declares the static take queries: asset IDs for a batch of takes keyed by take ID, cuts, pending
 * takes, scene takes and deletes by take ID.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDADC_TakeStatic
    {
        ReturnCodeGeneric<Dictionary<int, List<int>>> GetAssetIDsForDCTakeList(List<int> _DCTakeListID);

        ReturnCodeGeneric<List<IDADC_Cut>> GetCutsForTakeID(int _TakeID);

        ReturnCodeGeneric<List<IDADC_Take>> GetDCTakeNewOrRunningToTreat();
        /// <summary>
        /// The scene is identified by passing a whole take object, not a scene number.
        /// </summary>
        ReturnCodeGeneric<List<IDADC_Take>> GetDCTakesFromScene(IDADC_Take _SceneTake);

        ReturnCodeGeneric<bool> DeleteCutsFromTakeID(int _TakeID);
        ReturnCodeGeneric<bool> DeleteFromTakeID(int _TakeID);
    }
}
