/*
 * Declares the event object that the LogicXTPlaylist handlers receive. It carries a family, a
 * one-byte command, untyped parameters, a decode-error flag and retry state, and every member has
 * a setter.
 */
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using TORBETOR.IPDirector.Logic.LogicXTPlaylist;
using TORBETOR.IPDirector.Logic.LogicVirtualElem;
using TORBETOR.IPDirector.Logic.LogicIpdp;

namespace TORBETOR.IPDirector.Logic.LogicXT
{
	#region Client Interface

    internal interface ILogicCAVSPEvent
    {
        LogicIpdpFamily Famille
        {
            get;
            set;
        }
        byte Commande
        {
            get;
            set;
        }
        bool DecodeError
        {
            get;
            set;
        }
        /// <summary>
        /// The elements are typed as object, so consumers must cast each one to the type they
        /// expect.
        /// </summary>
        object[] objParameters
        {
            get;
            set;
        }
        bool RetryMode
        {
            get;
            set;
        }
        /// <summary>
        /// A byte counter, so its values range from 0 to 255.
        /// </summary>
        byte RetryCounter
        {
            get;
            set;
        }
    }
    #endregion
}
