/*
 * Records which parts of a clip need updating: its ID, its timecode and its metadata. The
 * parameterless constructor leaves all three false; the other takes them in ID, timecode, metadata
 * order.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class ClipMAJOperation : ILogicClipMAJOperation
    {
        #region public properties

        public bool IDMustBeUpdated { get; private set; }

        public bool MetadataMustBeUpdated { get; private set; }

        public bool TCMustBeUpdated { get; private set; }

        #endregion




        #region constructor

        public ClipMAJOperation()
        {
        }

        public ClipMAJOperation(bool _IDMustBeUpdated, bool _TCMustBeUpdated, bool _MetadataMustBeUpdated)
        {
            IDMustBeUpdated = _IDMustBeUpdated;
            TCMustBeUpdated = _TCMustBeUpdated;
            MetadataMustBeUpdated = _MetadataMustBeUpdated;
        }

        #endregion
    }
}
