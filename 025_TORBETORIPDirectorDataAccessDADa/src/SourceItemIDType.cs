/*
 * Pairs a source item's integer ID with its SourceItemType; both are set once in the constructor
 * and have protected setters, so only this class or a subclass can change them afterward.
 */
#region Usings
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    //*******************************************
    // Definition of the Class SourceItemIDType
    //*******************************************
    internal class SourceItemIDType : IDASourceItemIDType
    {
        #region Constructors
        public SourceItemIDType(int _id, CIPRemoteConstants.SourceItemType _type)
        {
            ID = _id;
            Type = _type;
        }
        #endregion

        #region Accessors
        public int ID
        {
            get;
            protected set;
        }
        public CIPRemoteConstants.SourceItemType Type
        {
            get;
            protected set;
        }
        #endregion
    }
}
