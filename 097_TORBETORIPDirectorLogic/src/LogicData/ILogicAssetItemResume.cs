/*
 * Describes a sortable record, through IComparable, that holds a resume status and a resume type,
 * both settable. It can be written to and read back from a string.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicFilter;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicAssetItemResume : IComparable
    {
        LogicAssetItemResumeStatus AssetItemResumeStatus { get; set; }
        CIPRemoteConstants.ResumeAssetItem Type { get; set; }
        string Serialize();
        /// <summary>
        /// Returns nothing, so the parsed state must be stored in the instance it is called on, not
        /// in a new object.
        /// </summary>
        void UnSerialize(string _value);
    }
}
