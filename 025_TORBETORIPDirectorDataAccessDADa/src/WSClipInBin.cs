/*
 * Pairs a clip with an integer position; Clip starts null and Position zero.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {

    internal class WSClipInBin : IDAWSClipInBin {

        #region Properties

        public IDAWSClip Clip {
            get;
            set;
        }

        public int Position {
            get;
            set;
        }

        #endregion
    }
}
