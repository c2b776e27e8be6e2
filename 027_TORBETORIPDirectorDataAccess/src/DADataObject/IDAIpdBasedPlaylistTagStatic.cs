/*
 * Reads the tags of one element by its ID, either as a count or as a full list. PhysicalDelete
 * takes no argument and returns an int inside ReturnCodeGeneric.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAIpdBasedPlaylistTagStatic
    {
        Int32 GetNbTag(int _elemId);
        List<IDAIpdBasedPlaylistTag> GetTagList(int _elemID);
        ReturnCodeGeneric<int> PhysicalDelete();
    }
}
