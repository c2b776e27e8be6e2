/*
 * Pairs one storage with the list of media that belong to it, as two freely settable properties
 * with no logic of their own.
 */
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class LoggerNetworkElem : ILogicLoggerNetworkElem
    {
        #region properties

        public ILogicStorage Storage
        {
            get;
            set;
        }

        public List<ILogicMedia> Medias
        {
            get;
            set;
        }
        #endregion
    }
}
