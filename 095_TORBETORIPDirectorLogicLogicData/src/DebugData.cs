/*
 * Carries four timing statistics (average, worst and the delta of each) copied from a data-access
 * debug record, and compares them field by field.
 */
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class DebugData : ILogicDebugData
    {
        #region Attributes

        public ushort Average { get; set; }

        public ushort DeltaAverage { get; set; }

        public ushort DeltaWorst { get; set; }

        public ushort Worst { get; set; }

        #endregion        

        protected string m_LogType = "LogicData";

        #region Constructors

        public DebugData()
        {
        }

        /// <summary>
        /// A null source leaves all four values at zero. Any exception during the copy is logged
        /// under m_LogType rather than thrown.
        /// </summary>
        public DebugData(IDADebugDatas _data)
            :this()
        {
            try
            {
                if (_data != null)
                {
                    Average = _data.Average;
                    DeltaAverage = _data.DeltaAverage;
                    DeltaWorst = _data.DeltaWorst;
                    Worst = _data.Worst;
                }
            }
            catch (System.Exception _e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        #endregion

        #region IComparable, IEquatable

        /// <summary>
        /// Returns 0 for every argument, so a sort treats all instances as equal.
        /// </summary>
        public int CompareTo(object obj)
        {
            return 0;
        }

        /// <summary>
        /// Two records are equal only when all four values match. other must not be null, since its
        /// properties are read directly.
        /// </summary>
        public bool Equals(ILogicDebugData other)
        {
            return (Average == other.Average &&
                    DeltaAverage == other.DeltaAverage &&
                    DeltaWorst == other.DeltaWorst &&
                    Worst == other.Worst);
        }

        #endregion
    }
}
