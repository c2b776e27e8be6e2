/*
 * Carries one clipboard entry as a text payload tagged with a data type and an action type; the
 * Serializable attribute lets its fields go through .NET serialization.
 */
#region Using Directives

using System;

using TORBETOR.IPDirector.Infrastructure;

#endregion

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    #region Enums


    #endregion

    [Serializable()]
    internal class ClipboardData : ICtrlClipboardData
    {

        #region Properties
        /// <summary>
        /// Label passed to the log when the constructor fails.
        /// </summary>
        protected string m_LogType = "ClipboardData";

        private string m_DataContent = String.Empty;

        /// <summary>
        /// Content of the clipboard data
        /// </summary>
        public string DataContent
        {
            get { return m_DataContent; }
            set { m_DataContent = value; }
        }

        private CtrlClipboardDataEnum m_DataType;
        public CtrlClipboardDataEnum DataType
        {
            get { return m_DataType; }
            set { m_DataType = value; }
        }

        private CtrlClipBoardActionType m_ActionType;
        public CtrlClipBoardActionType ActionType
        {
            get { return m_ActionType; }
            set { m_ActionType = value; }
        }

        /// <summary>
        /// Neither constructor sets this, so it stays null until assigned through the property.
        /// </summary>
        private ICtrlExchangeObjectsInternal m_ExchangeObjects;
        internal ICtrlExchangeObjectsInternal ExchangeObjects
        {
            get { return m_ExchangeObjects; }
            set { m_ExchangeObjects = value; }
        }

        #endregion

        #region CTORs

        public ClipboardData()
        {
        }

        /// <summary>
        /// Create a clipboard data item to be sent to SL
        /// </summary>
        /// <param name="_DataContent"></param>
        /// <param name="_DataType"></param>
        /// <param name="_actionType"></param>
        public ClipboardData(string _DataContent, CtrlClipboardDataEnum _DataType, CtrlClipBoardActionType _actionType)
            : this()
        {
            // The assignments are plain property stores; any exception is logged under the
            // ClipboardData label and not thrown.
            try
            {
                this.DataContent = _DataContent;
                this.DataType = _DataType;
                this.ActionType = _actionType;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
        #endregion

    }
}
