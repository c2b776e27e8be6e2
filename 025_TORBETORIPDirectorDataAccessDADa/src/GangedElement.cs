/*
 * A ganged element groups the fill/key elements found at one MS list position. GetElements joins
 * all their tree elements into a new list, keeping the order of the fill/key nodes and then of the
 * elements within each node.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using System;
    using System.Collections.Generic;
    using TORBETOR.IPDirector.Infrastructure;

    internal class GangedElement<T> : IDAGangedElement<T>
                                            where T : IDAGangable<T>
    {
        private string                            m_LogType = "DADataObject";

        public byte? MSListPos
        {
            get
            {
                return m_MSListPos;
            }
        }

        /// <summary>
        /// The public field and the read-only property share this value; it stays null when the
        /// element was created without a position.
        /// </summary>
        public byte?                              m_MSListPos = null;

        private List<IDALinkedTreeFillKeyElement<T>> m_FillKeyElements = new List<IDALinkedTreeFillKeyElement<T>>();

        public GangedElement(byte? _MSListPos)
        {
            m_MSListPos = _MSListPos;
        }

        public List<IDALinkedTreeFillKeyElement<T>> FillKeyElements
        {
            get
            {
                return m_FillKeyElements;
            }
        }

        /// <summary>
        /// The foreach casts each entry to LinkedTreeFillKeyElement&lt;T&gt;. An entry of another
        /// implementing type throws InvalidCastException, which is logged, and the elements
        /// gathered up to that point are returned.
        /// </summary>
        public List<IDALinkedTreeElement<T>>      GetElements ()
        {
            List<IDALinkedTreeElement<T>>         lRetVal = new List<IDALinkedTreeElement<T>>();

            try
            {

                foreach (LinkedTreeFillKeyElement<T> lFillKey in FillKeyElements)
                {
                    lRetVal.AddRange(lFillKey.Elements);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return lRetVal;
        }


    }
}
