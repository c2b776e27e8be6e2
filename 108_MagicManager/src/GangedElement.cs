using System;
using System.Collections.Generic;
using RenlaNix;

namespace MagicManager
{
    /// <summary>
    /// one ganged element - basicaly a root in the list 
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class GangedElement<T>
    {
        private int m_LogType = 126;

        public byte? MSListPos = null;

        //list of the fill keys 
        private List<FillKeyElement<T>> m_FillKeyElements = new List<FillKeyElement<T>>();

        public GangedElement(byte? _MSListPos)
        {
            MSListPos = _MSListPos;
        }

        public List<FillKeyElement<T>> FillKeyElements
        {
            get { return m_FillKeyElements; }
        }

        /// <summary>
        /// turs the fillKeyElements list into one list of elements ordered 
        /// </summary>
        /// <returns></returns>
        public List<Element<T>> GetElements()
        {
            List<Element<T>> _retVal = new List<Element<T>>();

            try
            {
                foreach (FillKeyElement<T> _fillKey in FillKeyElements)
                {
                    _retVal.AddRange(_fillKey.Elements);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return _retVal;
        }
    }

    public class FillKeyElement<T>
    {
        public int? FillKeyID = null;

        public byte? FillKeyPos = null;

        public byte FillKeyType;

        public List<Element<T>> Elements = new List<Element<T>>();

        /// <summary>
        /// Back reference used by Element.CompareWith to reach the ganged group's list position;
        /// must be set for every fill/key group that holds elements.
        /// </summary>
        public GangedElement<T> GangedParent;

        public FillKeyElement(int? _FillKeyID, byte? _FillKeyPos, byte _FillKeyType, GangedElement<T> _gangedParent)
        {
            FillKeyID = _FillKeyID;
            FillKeyPos = _FillKeyPos;
            FillKeyType = _FillKeyType;
            GangedParent = _gangedParent;
        }
    }

    /// <summary>
    /// one elemnetValue with extra info for it for sorting easy
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Element<T>
    {
        private byte m_Mode;
        public byte Mode
        {
            get { return m_Mode; }
        }

        private byte m_Role;
        public byte Role
        {
            get { return m_Role; }
        }

        /// <summary>
        /// a  reference to the parent 
        /// </summary>
        public FillKeyElement<T> FillKeyParent;

        public T Value = default(T);

        public Element(byte _Mode, byte _Role, T _player, FillKeyElement<T> _fillKey)
        {
            Value = _player;
            FillKeyParent = _fillKey;

            m_Mode = _Mode;
            m_Role = _Role;
        }

        static int m_LogType = 126;

        /// <summary>
        /// compares with a row in the database - needed for update in the list
        /// </summary>
        /// <param name="_MSListPos"></param>
        /// <param name="_FillKeyType"></param>
        /// <param name="_FillKeyPos"></param>
        /// <param name="_role"></param>
        /// <param name="_mode"></param>
        /// <returns>
        /// LessThen_0 --> _MSListPos > player.MSListPos
        /// 0(Zero) --> this == other
        /// GreaterThan_0 --> _MSListPos < player.MSListPos
        /// </returns>
        public int CompareWith(byte? _MSListPos, byte? _FillKeyType, byte? _FillKeyPos, byte _role, byte _mode)
        {
            int _retVal = 0;
           
            try
            {
                // Nullable equality: two null list positions count as equal, so items with no
                // MSListID are compared by fill/key fields.
                if (_MSListPos == FillKeyParent.GangedParent.MSListPos)
                {
                    // Comparing a byte with a byte? lifts to a nullable compare; a null
                    // _FillKeyType gives a positive result, so it sorts before this element.
                    _retVal = FillKeyParent.FillKeyType.CompareTo(_FillKeyType);
                    if (_retVal == 0)
                    {
                        if (_FillKeyPos == FillKeyParent.FillKeyPos)
                        {
                            // Role is compared before mode, following the query's order of role
                            // then mode. For example, role 1 against role 2 returns a negative
                            // value whatever the modes.
                            _retVal = m_Role.CompareTo(_role);
                            if (_retVal == 0)
                            {
                                _retVal = m_Mode.CompareTo(_mode);
                            }
                        }
                        else
                        {
                            // Same rule as above: a null fill/key position on only one side
                            // sorts before any value.
                            _retVal = Nullable.Compare(FillKeyParent.FillKeyPos, _FillKeyPos);
                        }
                    }
                }
                else
                {
                    // If only one side's list position is null, the null side sorts before
                    // any value.
                    _retVal = Nullable.Compare(FillKeyParent.GangedParent.MSListPos, _MSListPos);
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return _retVal;
        }
    }
}
