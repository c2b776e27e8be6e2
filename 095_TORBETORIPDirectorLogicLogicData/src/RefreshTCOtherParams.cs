/*
 * Data holder implementing ILogicRefreshTCOtherParams that pairs a time code with an integer
 * Index; neither value is validated here.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    class RefreshTCOtherParams : ILogicRefreshTCOtherParams
    {
        #region ILogicRefreshTCOtherParams Membri di

        public TimeCode Tc
        {
            get;
            set;
        }

        public int Index
        {
            get;
            set;
        }

        #endregion
    }
}
