/*
 * Groups the transfer elems of a timeline in one data object that can be cloned, compared and
 * checked for equality.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDATimelines : IDADataObjectBase<IDATimelines> , ICloneable, IComparable, IEquatable<IDATimelines>, IComparable<IDATimelines>
    {
        /// <summary>
        /// list of elems of a timeline
        /// </summary>
        List<IDATimelineElemTransfert> TLElems { get;set;}
    }
}
