namespace TORBETOR.IPDirector.Logic.LogicData
{
    using System;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    #region ILogicIpdBasedPlaylistTag
    /// <summary>   A tag - a commande sent to playlist. </summary>
    internal interface ILogicIpdBasedPlaylistTag : ICloneable
    {
        #region Properties
        
        /// <summary>
        /// TAG - advance delay
        /// </summary>
        DataPrimitif<Byte> AdvanceDelay { get; }

        /// <summary>
        /// TAG - advance delay duration
        /// </summary>
        DataPrimitif<UInt32> AdvanceDelayDuration { get; }

        /// <summary>
        /// TAG - command
        /// </summary>
        DataPrimitif<Byte> Command { get; }
        //LSM_ET_SCB6        =3 Subclip Begin by event
        //LSM_ET_SCB7        =5 Subclip Begin by event
        //LSM_ET_PREROLL     =17 Preroll Event
        //LSM_ET_PP          =18 Prepare Play Event
        //LSM_ET_FT          =19 Play when TORBETOR_FREEZE is On
        //LSM_ET_PC          =20 Prepare Clip Event
        //LSM_ET_CUE         =21 CUE Event
        //LSM_ET_FPC         =22 Freeze Clip and Update Mix
        //LSM_ET_FEU         =23 Feedback Event

        /// <summary>
        /// TAG - comment
        /// </summary>
        DataPrimitif<string> Comment { get; }

        /// <summary>
        /// TAG - guid
        /// </summary>
        DataPrimitif<Guid> Guid { get; }

        /// <summary>
        /// Id in DataBase
        /// </summary>
        DataPrimitif<Int32> ID { get; }
        //- LSM_LT_BEFORE_X          =1 link to the previous tag - Only a clip or before a Xtko
        //- LSM_LT_CLIP_END          =3 Link to the END of the clip - A Jog or a Xtko
        //- LSM_LT_CLIP_START          =4 Link to the start of the clip - A Jog or a Xtko
        //- LSM_LT_FRM_rEL_CLIP_START  =6 frame relative to the CLIP_START – A jog of Xtko!! A jog !!
        //- LSM_LT_TAG_END          =9 Link to the END of the Previous Tag – The previous tag will be a Jog only
        //- LSM_LO_CLIP_END          =13 lock at the end of the clip – A clip


        /// <summary>
        /// TAG - link
        /// </summary>
        DataPrimitif<Byte> LinkTo { get; }

        /// <summary>
        /// TAG - tag number
        /// </summary>
        DataPrimitif<Int32> LsmTagNum { get; }

        /// <summary>
        /// TAG - parameter
        /// </summary>
        DataPrimitif<string> Param { get; }

        /// <summary>
        /// TAG - Reference to playlistElem
        /// </summary>
        DataPrimitif<Int32> IpdBasedPlaylistElemID { get; }

        /// <summary>
        /// Status in database
        /// </summary>
        DataPrimitif<Byte> SQLStatus { get; }

        /// <summary>
        /// TAG - tag guid
        /// </summary>
        DataPrimitif<Guid> TagGuid { get; }

        /// <summary>
        /// TAG - timecode field
        /// </summary>
        DataPrimitif<UInt32> TcField { get; }
        #endregion

        /// <summary>
        /// Pending operation for the tag, using the same enum as the elements and items, and
        /// read-only through this contract.
        /// </summary>
        DataEnum<CIPRemoteConstants.PlsOperationType, byte> OperationType
        {
            get;
        }
    }
    #endregion
}
