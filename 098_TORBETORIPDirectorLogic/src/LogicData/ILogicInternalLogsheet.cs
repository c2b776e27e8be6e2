/*
 * Describes a logsheet with its wrapped fields, keywords, child logsheets and two metadata
 * profiles. It also declares calls that reach beyond the object: fetching the parent, saving, and
 * listing logs or their IDs. Each of these returns a result code, and the fetches wrap the value
 * they produce. From, To, Clone and a typed Equals cover conversion and comparison.
 */
using System.Collections.Generic;
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What Logsheet offers through this interface.
    /// </summary>
    internal interface ILogicInternalLogsheet : ILogicLogsheet
    {
        DataPrimitif<int> ID { get; }
        /// <summary>
        /// The list itself cannot be replaced, but List&lt;T&gt; still lets callers add or remove
        /// keywords in place.
        /// </summary>
        List<ILogicKeyword> Keywords { get; }
        DataEnum<CIPRemoteConstants.EventType, byte> Type { get; }
        DataPrimitif<int> Num { get; }
        DataPrimitif<string> Description { get; }
        DataPrimitif<System.DateTime> Date { get; }
        DataPrimitif<string> ThirdParty_ID { get; }
        DataPrimitif<long> Offset { get; }
        DataPrimitif<System.Guid> Guid { get; }
        DataPrimitif<bool> AutomaticExport { get; }
        DataPrimitif<bool> Deactivated { get; }
        DataPrimitif<int> Version { get; }
        DataPrimitif<int> NbRelevantMedia { get; }
        DataEnum<CIPRemoteConstants.PMCoverage, byte> PMCoverageStatus { get; }
        DataPrimitif<string> MetaProfileName { get; }
        DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> PrimaryTCType { get; }
        DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> DisplayTCType { get; }
        DataPrimitif<bool> AutoAssociateClips { get; }
        DataPrimitif<bool> RecalculateClipLogAssociation { get; }
        DataPrimitif<bool> ShowDefaultMetadata { get; }
        DataPrimitif<string> Name { get; }
        DataPrimitif<int> PmIndex { get; }
        DataPrimitif<int> Left { get; }
        DataPrimitif<int> Right { get; }
        DataPrimitif<int> NParentID { get; }
        /// <summary>
        /// Level is a byte, holding 0 to 255.
        /// </summary>
        DataPrimitif<byte> Level { get; }
        DataPrimitif<string> Path { get; }
        DataPrimitif<System.Guid> DirectoryID { get; }
        /// <summary>
        /// As with Keywords, the child list is fixed but its contents can change.
        /// </summary>
        List<ILogicLogsheet> Childs { get; }
        ILogicMetaDataProfile ProfileUF { get; set; }
        ILogicMetaDataProfile ProfileAK { get; set; }
        bool IsSaved { get; }
        ReturnCodeGeneric<ILogicLogsheet> GetParentLogSheet();
        /// <summary>
        /// Save takes a flag and a user ID and returns a plain ReturnCode with no payload.
        /// </summary>
        ReturnCode Save(bool _resetWasChange, int _userId);
        ReturnCodeGeneric<List<int>> GetLogIds();
        ReturnCodeGeneric<List<ILogicLog>> GetLogs();
        void From(IDALogsheet _daObject);
        IDALogsheet To();
        object Clone();
        bool Equals(ILogicLogsheet other);
    }
}
