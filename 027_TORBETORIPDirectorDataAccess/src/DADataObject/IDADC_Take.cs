/*
 * Describes one take of a production: its index and scene number, in and out timecodes, a bad
 * flag, a name, an asset-gang Guid, user and MSList references, and six byte-backed status enums
 * for ingest, logic, cut association, source-by-take creation and visual state.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDADC_Take : IDADataObjectBase<IDADC_Take>
    {
        DataPrimitif<int> ID
        {
            get;
        }

        /// <summary>
        /// Index and SceneNumber are ushort, which limits each to 0..65535.
        /// </summary>
        DataPrimitif<ushort> Index
        {
            get;
        }

        DataPrimitif<int> ProductionID
        {
            get;
        }

        DataPrimitif<ushort> SceneNumber
        {
            get;
        }

        /// <summary>
        /// TCIn and TCOut are TimeCode objects wrapped in DataObject rather than DataPrimitif.
        /// </summary>
        DataObject<TimeCode> TCIn
        {
            get;
        }

        DataObject<TimeCode> TCOut
        {
            get;
        }

        DataPrimitif<bool> IsBad
        {
            get;
        }

        DataPrimitif<string> Name
        {
            get;
        }

        /// <summary>
        /// AssetGangGuid is a Guid, unlike the integer IDs used here for the production, user and
        /// MSList.
        /// </summary>
        DataPrimitif<Guid> AssetGangGuid
        {
            get;
        }

        DataPrimitif<int> MSListCpt
        {
            get;
        }
        DataPrimitif<int> UserID
        {
            get;
        }
        DataPrimitif<int> MSListID
        {
            get;
        }

        //Ingest status                
        DataEnum<DADCTakeStatus, byte> XTStatus
        {
            get;
        }
        
        //Ingest status                
        DataEnum<DADCTakeStatus, byte> StreamStatus
        {
            get;
        }

        //Logic status
        DataEnum<DADCTakeLogicStatus, byte> LogicStatus
        {
            get;
        }

        //Status de fusion Take/Cuts
        DataEnum<DADCCutAssociationStatus, byte> CutAssociationStatus
        {
            get;
        }

        //Status de creation des SbT    
        DataEnum<DADCSourceByTakeCreationStatus, byte> SourceByTakeCreationStatus
        {
            get;
        }
        //Used visual
        DataEnum<DADCTakeVisualStatus, byte> VisualStatus
        {
            get;
        }

    }
}
