/*
 * Holds the identifying values of one playlist element (an asset Guid, a clip ID, an index, an
 * element ID and a VarID), each in its own DataPrimitif wrapper, and moves them between the logic
 * layer and the data-access layer. From copies the five values in from a data-access object. To
 * builds a new data-access object from DAFactory and copies them out. Clone gets a fresh instance
 * from LogicFactory and copies into it. Each wrapper is created once in the constructor and only
 * filled through CopyFrom afterwards, since the setters are private.
 */
#region Using Directives
using System;


using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using static RenlaNix.CIPRemoteConstants;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;

using TORBETOR.IPDirector.Infrastructure;
#endregion Using Directives

namespace TORBETOR.IPDirector.Logic.LogicData
{
    class IdentifiantPlaylistElem : ILogicInternalIdentifiantPlaylistElem, System.ICloneable
    {
         #region Public Property
        #region Interface ILogicIdentifiantPlaylistElem

        public DataPrimitif<Guid> AssetGuid { get; private set; }

        public DataPrimitif<string> ClipLouthID { get; private set; }

        public DataPrimitif<int> Index { get; private set; }
        public DataPrimitif<int> PlaylistElemID { get; private set; }

        public DataPrimitif<string> VarID { get; private set; }

        #endregion Interface ILogicIdentifiantPlaylistElem

        #endregion Public Property

        #region Fields Protected

        /// <summary>
        /// Category passed to the exception log by Clone and To.
        /// </summary>
        protected string m_LogType = "LogicPlaylist";

        #endregion Fields Protected


        #region Constructors

        /// <summary>
        /// Creates empty wrappers for all five properties, so From, Clone and To can call CopyFrom
        /// on them without checking for null.
        /// </summary>
        public IdentifiantPlaylistElem()
        {
            ClipLouthID = new DataPrimitif<string>();

            Index = new DataPrimitif<int>();

            PlaylistElemID = new DataPrimitif<int>();

            AssetGuid = new DataPrimitif<Guid>();

            VarID = new DataPrimitif<string>();
        }
        #endregion Constructors


        #region Interface ICloneable

        public object Clone()
        {
            // The copy target is made by LogicFactory and viewed through the internal interface;
            // its existing wrappers are filled with CopyFrom rather than reassigned.
            ILogicInternalIdentifiantPlaylistElem idPI = LogicFactory.Instance.CreateILogicIdentifiantPlaylistElem("IdentifiantPlaylistElem- Clone") as ILogicInternalIdentifiantPlaylistElem;
            try
            {
                idPI.AssetGuid.CopyFrom(this.AssetGuid);

                idPI.ClipLouthID.CopyFrom(this.ClipLouthID);

                idPI.Index.CopyFrom(this.Index);
                idPI.PlaylistElemID.CopyFrom(this.PlaylistElemID);

                idPI.VarID.CopyFrom(this.VarID);
            }
            catch (Exception e)
            {
                // A failure is only logged: the clone is still returned, holding whatever values
                // were copied before the exception.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return idPI;
        }

        #endregion Interface ICloneable
        #region Interface IConvertible

        public void From(IDAIdentifiantPlaylistElem _obj)
        {
            // A null source leaves every value unchanged. There is no try block here, so an
            // exception from CopyFrom reaches the caller.
            if (null != _obj)
            {

                AssetGuid.CopyFrom(_obj.AssetGuid);

                ClipLouthID.CopyFrom(_obj.ClipLouthID);

                Index.CopyFrom(_obj.Index);
                PlaylistElemID.CopyFrom(_obj.PlaylistElemID);

                VarID.CopyFrom(_obj.VarID);
            }
        }

        public IDAIdentifiantPlaylistElem To()
        {
            // The target is a new data-access object from DAFactory, with its wrappers ready to
            // receive CopyFrom.
            IDAIdentifiantPlaylistElem conv = DAFactory.Instance.CreateIDAIdentifiantPlaylistElem("To");

            try
            {
                conv.AssetGuid.CopyFrom(this.AssetGuid);

                conv.ClipLouthID.CopyFrom(this.ClipLouthID);

                conv.Index.CopyFrom(this.Index);
                conv.PlaylistElemID.CopyFrom(this.PlaylistElemID);

                conv.VarID.CopyFrom(this.VarID);
            }

            catch (Exception e)
            {
                // As in Clone, the partly filled object is returned after a failure, so the caller
                // sees no error other than the log entry.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return conv;
        }

        #endregion Interface IConvertible
    }
}
