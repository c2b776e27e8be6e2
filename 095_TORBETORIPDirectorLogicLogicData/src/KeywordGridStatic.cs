//--
using TORBETOR.IPDirector.Logic.LogicFilter;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class KeywordGridStatic : ILogicKeywordGridStatic
    {
        #region Consts

        /// <summary>
        /// Fixed limits returned through the interface: 24 for grid names and 128 for descriptions.
        /// Nothing in this class checks values against them.
        /// </summary>
        public int KW_GRID_NAME_MAX_LENGTH { get { return 24; } }
        public int KW_GRID_DESCR_MAX_LENGTH { get { return 128; } }

        #endregion

        public KeywordGridStatic()
        {
        }

    }
}
