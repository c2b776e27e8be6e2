/*
 * Describes a read-only playlist held on an XT, with its LSM location, identifiers, regen
 * settings, deletion flag and list of elements, and supports cloning, comparison and equality.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAXTBasedPlaylist : IDADataObjectBase<IDAXTBasedPlaylist>, ICloneable, IComparable, IEquatable<IDAXTBasedPlaylist>, IComparable<IDAXTBasedPlaylist>
    {
        DataPrimitif<string> AuxTrackID { get; }

        DataPrimitif<short> ClipCount { get; }

        DataPrimitif<byte> ElemPlsIDType { get; }

        DataPrimitif<bool> HasSplitAudio { get; }

        DataPrimitif<bool> IsTimeLine { get; }

        DataPrimitif<short> LsmPlaylistNum { get; }

        DataPrimitif<uint> LsmSerialNum { get; }

        DataPrimitif<string> Name { get; }

        DataPrimitif<byte> RegenMode { get; }

        DataPrimitif<uint> RegenTC { get; }

        DataPrimitif<string> UmID { get; }

        DataPrimitif<string> VarID { get; }

        DataPrimitif<Guid> Guid { get; }

        /// <summary>
        /// XTBasedPlaylistElems is a plain List rather than a wrapped value, and it is the only
        /// member holding child objects.
        /// </summary>
        List<IDAXTBasedPlaylistElem> XTBasedPlaylistElems { get; }

        DataPrimitif<bool> IsDeleted { get; }

        /// <summary>
        /// CompareforXTPlayListStateMachine and SetDataforXTPlayListStateMachine each take another
        /// playlist, giving a compare step and a set step named for the XT playlist state machine.
        /// </summary>
        bool CompareforXTPlayListStateMachine(IDAXTBasedPlaylist _Obj);

        void SetDataforXTPlayListStateMachine(IDAXTBasedPlaylist _Obj);
    }
}
