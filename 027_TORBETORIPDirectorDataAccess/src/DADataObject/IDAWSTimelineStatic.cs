/*
 * Declares timeline queries by ID, Guid, LSM numbers, VarID or bin; most take a user clause
 * string, while one bin query takes an IDAUserManager instead.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAWSTimelineStatic
    {
        ReturnCodeGeneric<List<IDAWSTimeline>> GetSmallTimelineList(String _UserClause);
        ReturnCodeGeneric<List<IDAWSTimeline>> GetSmallTimelineListInBin(Guid _BinGuid, String _UserClause);
        ReturnCodeGeneric<IDAWSTimeline> GetFullTimelineByGuid(Guid _Guid);
        ReturnCodeGeneric<IDAWSTimeline> GetSmallTimelineByID(Int32 _ID);
        ReturnCodeGeneric<IDAWSTimeline> GetSmallTimelineByGuid(Guid _Guid);
        /// <summary>
        /// The timeline number is an Int32 here, although IDAWSTimeline stores LsmTimelineNum as a
        /// String.
        /// </summary>
        ReturnCodeGeneric<IDAWSTimeline> GetSmallTimelineByNumAndLsmNum(Int32 _LsmSerialNum, Int32 _TimelineNum);
        ReturnCodeGeneric<List<IDAWSTimeline>> GetFullTimelineListByVarID(String _VarID, String _UserClause);
        /// <summary>
        /// Overloads GetSmallTimelineListInBin by parameter type: this version takes an
        /// IDAUserManager and returns IDAWSTimelineInBin entries rather than IDAWSTimeline.
        /// </summary>
        ReturnCodeGeneric<List<IDAWSTimelineInBin>> GetSmallTimelineListInBin(Guid _BinGuid,IDAUserManager _UserManager);
    }
}
