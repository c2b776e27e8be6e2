/*
 * A settable record describing a recorder. It holds the LSM serial number, source item and source
 * IDs, the recorder's number and name, the storage name, user counts, a mode byte and the
 * AccessOnlyViaSDTI flag.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicRecorderInfos
    {
        uint   LsmSerialNum             {get; set;}
        byte	SourceItemType          {get; set;}
        byte	Num                     {get; set;}
        string Name                    {get; set;}
        bool	AccessOnlyViaSDTI       {get; set;}
	    byte    NumUser                 {get; set;}
	    string StorageName              {get; set;}
        /// <summary>
        /// Mode is a raw byte here, not the DataEnum that ILogicPlayerItem uses, so no enum
        /// conversion happens on assignment.
        /// </summary>
        byte    Mode                    {get; set;} 
        int     SourceItemID            {get; set;}
        byte    StorageNumUser          {get; set;}
        int     SourceID                {get; set;}
    }  
}
