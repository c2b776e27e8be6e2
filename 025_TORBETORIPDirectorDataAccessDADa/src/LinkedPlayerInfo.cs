/*
 * Holds a serializable description of a player that can be changed: a default name, plus MS list
 * and fill-key ID, type and position values. Each of these values is nullable, so a missing one is
 * null and not 0.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    internal class LinkedPlayerInfo : IDALinkedPlayerInfo
    {
        public string DefaultName
        {
            get;
            set;
        }
        public Int32? MSListID
        {
            get;
            set;
        }
        public Int32? FillKeyID
        {
            get;
            set;
        }
        public byte? MSListType
        {
            get;
            set;
        }
        public byte? FillKeyType
        {
            get;
            set;
        }
        public byte? MSListPos
        {
            get;
            set;
        }
        public byte? FillKeyPos
        {
            get;
            set;
        }
    }
}
